namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Infragistics.WebUI.Shared;
	using System.Web.UI;
	using System.Drawing.Design;

	/// <summary>
	/// This class holds all of the menu render properties which are ignored when targetted for a tree.
	/// </summary>
	public class MenuRenderProps
	{
		/// <summary>
		/// Root-relative path, so it resolves from the site root whatever folder the page is in.
		/// </summary>
		internal const string	DefaultMenuScript	= "/ig_scripts/ig_webmenu.js";

		/// <summary>
		/// Menu JavaScript file that will be used when menu is enader.
		/// This property is only valid when the component target is set to a menu, and is ignored otherwise. 
		/// </summary>
		public string	javaScriptFileName = DefaultMenuScript;

		/// <summary>
		/// Menu JavaScript Arrays that will be used when menu is enader.
		/// This property is only valid when the component target is set to a menu, and is ignored otherwise. 
		/// </summary>
		public string	javaArraysFileName = null;
		
		/// <summary>
		/// Both default to 20 and accept any int; nothing here checks the range.
		/// </summary>
		public int		Left			= 20;
		public int		Top				= 20;
	}
}
