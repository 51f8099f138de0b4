/*
 * Declares the handler signatures raised for tree nodes and menu items; tree node handlers take a
 * WebTreeNodeEventArgs, menu item handlers take a WebMenuItemEventArgs, and each receives the
 * raising object as sender.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	// delegate void declarations
	public delegate void NodeBoundEventHandler(object sender, WebTreeNodeEventArgs e);
	public delegate void NodeExpandedEventHandler(object sender, WebTreeNodeEventArgs e);
	public delegate void NodeCollapsedEventHandler(object sender, WebTreeNodeEventArgs e);
	public delegate void NodeClickedEventHandler(object sender, WebTreeNodeEventArgs e);
	public delegate void NodeChangedEventHandler(object sender, WebTreeNodeEventArgs e);

	public delegate void MenuItemBoundEventHandler(object sender, WebMenuItemEventArgs e);
	public delegate void MenuItemClickedEventHandler(object sender, WebMenuItemEventArgs e);

}
