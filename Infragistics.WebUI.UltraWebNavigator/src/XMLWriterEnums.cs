namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// Summary description for XmlTypes.
	/// </summary>
	public enum BrowserTarget
	{
		/// <summary>
		/// Zero, so a BrowserTarget that is never set means Auto.
		/// </summary>
		Auto = 0,
		/// <summary>
		/// HTML 3.2 - doesn't run on NC3, but runs on everything else
		/// </summary>
		DownLevel = 1,
		/// <summary>
		/// HTML 4.0 - runs only on IE4 and higher
		/// </summary>
		UpLevel = 2
	}

	public enum ComponentTarget
	{
		/// <summary>
		/// Zero, so an unset ComponentTarget means HierarchicalTree.
		/// </summary>
		HierarchicalTree = 0,
		ClassicTree = 1,
		HorizontalMenu = 2,
		VerticalMenu = 3,
		PopupMenu = 4
	}

	/// <summary>
	/// Values are exclusive choices, not bit flags: StylesAndItems is 2, not StylesOnly |
	/// ItemsOnly.
	/// </summary>
	public enum FileFlags
	{
		/// <summary>
		/// Only overwrite styles in the file, not the leafs
		/// </summary>
		StylesOnly = 0,
		/// <summary>
		/// only overwrite leafs in the file, not the styles
		/// </summary>
		ItemsOnly = 1,
		/// <summary>
		/// Overwrite levels and leafs
		/// </summary>
		StylesAndItems =2
	};

}
