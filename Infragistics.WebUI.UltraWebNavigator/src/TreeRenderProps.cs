namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Infragistics.WebUI.Shared;
	using System.Web.UI;
	using System.Drawing.Design;

	/// <summary>
	/// This class holds all of the tree render properties which are ignored when targetted for a menu.
	/// </summary>
	public class TreeRenderProps
	{
		internal const string	DefaultTreeScript	= "/ig_scripts/ig_webtree.js";

		/// <summary>
		/// Starts as the root-relative tree script, separate from the menu script default in
		/// MenuRenderProps.
		/// </summary>
		public string	javaScriptFileName		= DefaultTreeScript;
	}
}
