namespace Infragistics.WebUI.UltraWebNavigator
{
	public enum WebTreeTarget
	{
		HierarchicalTree = 0,
		ClassicTree = 1
	};

	public enum WebMenuTarget
	{
		HorizontalMenu,
		VerticalMenu,
		PopupMenu
	};
}
