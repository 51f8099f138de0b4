/*
 * Tree and menu layout choices; in each enum, Default shares value 0 with the first layout.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	public enum WebTreeTarget
	{
		Default = 0,
		HierarchicalTree = 0,
		ClassicTree = 1
	};

	public enum WebMenuTarget
	{
		Default = 0,
		HorizontalMenu = 0,
		VerticalMenu,
		PopupMenu
	};
}
