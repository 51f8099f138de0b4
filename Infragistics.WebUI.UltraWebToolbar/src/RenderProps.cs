using System;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// What the toolbar's renderer reads: the toolbar, its items, its position and the script file.
	/// </summary>
	public class RenderProps
	{
		public UltraWebToolbar Toolbar;
		public Items Items;
		public bool OnBottom;
		public bool Movable;
		public string Position;
		public string Top;
		public string Left;
		public string MovableImage;
		/// <summary>
		/// Emitted verbatim as the src of the client script tag. The default is root-relative, so
		/// it resolves from the site root.
		/// </summary>
		public string ClientFileName = "/ig_scripts/ig_webtoolbar.js";
	}
}
