/*
 * Declares the menu control and the data of its click event. Each menu property reads and writes
 * the RenderProps held by NavigatorControl, and WebMenuTarget is turned into the ProjectProps
 * component target. Rendering always goes through RenderDHTMLMenu. A click posts back an item ID,
 * which RaisePostBackEvent resolves with FindLeaf before raising MenuItemClicked.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>The item of a menu event.</summary>
	public class WebMenuItemEventArgs : EventArgs
	{
		private Item item;

		public WebMenuItemEventArgs(Item item)
		{
			this.item = item;
		}

		public Item Item
		{
			get { return this.item; }
		}
	}

	/// <summary>
	/// The menu: horizontal, vertical or popup, its submenus opening on hover.
	/// Its properties are the values of its RenderPropsMenu.
	/// </summary>
	[Designer(typeof(UltraTreeDesigner))]
	[ParseChildren(true), PersistChildren(false)]
	[ToolboxData("<{0}:UltraWebMenu runat=server></{0}:UltraWebMenu>")]
	public class UltraWebMenu : NavigatorControl
	{
		private WebMenuTarget webMenuTarget = WebMenuTarget.HorizontalMenu;

		public event MenuItemClickedEventHandler MenuItemClicked;

		public UltraWebMenu() : base(ComponentTarget.HorizontalMenu)
		{
			// The Items property hands out this collection and never creates one, so it must exist
			// before markup parsing fills it.
			this.renderProps.Items = new Items();
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderProps RenderPropsMenu
		{
			get { return this.renderProps; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Items Items
		{
			get { return this.renderProps.Items; }
		}

		[DefaultValue(WebMenuTarget.HorizontalMenu)]
		public WebMenuTarget WebMenuTarget
		{
			get { return this.webMenuTarget; }
			set
			{
				this.webMenuTarget = value;
				// VerticalMenu and PopupMenu map to their own targets; any other value,
				// HorizontalMenu included, maps to HorizontalMenu.
				this.renderProps.ProjectProps.componentTarget = (value == WebMenuTarget.VerticalMenu) ? ComponentTarget.VerticalMenu
					: (value == WebMenuTarget.PopupMenu) ? ComponentTarget.PopupMenu : ComponentTarget.HorizontalMenu;
			}
		}

		public string DefaultIslandClass
		{
			get { return this.renderProps.DefaultIslandClass; }
			set { this.renderProps.DefaultIslandClass = value; }
		}

		public string DefaultItemClass
		{
			get { return this.renderProps.DefaultItemClass; }
			set { this.renderProps.DefaultItemClass = value; }
		}

		internal override NavRendererBase CreateRenderer()
		{
			// The flag is recorded at render time from whether any handler is attached, so the
			// renderer sees the subscriptions as they stand when the page renders.
			this.renderProps.FireMenuItemClickedEvent = this.MenuItemClicked != null;
			return new RenderDHTMLMenu(this.renderProps);
		}

		/// <summary>"{Name}_i_j", posted by igmenu_itemClick: raises MenuItemClicked with that item.</summary>
		public override void RaisePostBackEvent(string eventArgument)
		{
			// Unlike the tree's argument, this one carries no verb suffix. An ID that matches no
			// item yields null and nothing is raised; the same holds when no handler is attached.
			Item item = (Item)FindLeaf(this.Items, eventArgument, this.ClientID);
			if (item != null && this.MenuItemClicked != null)
				this.MenuItemClicked(this, new WebMenuItemEventArgs(item));
		}
	}

	/// <summary>
	/// The menu's component editor, as UltraWebTreeEditor is the tree's.
	/// </summary>
	internal class UltraWebMenuEditor : ComponentEditor
	{
		internal UltraWebMenuEditor()
		{
		}

		public override bool EditComponent(ITypeDescriptorContext desc, object o)
		{
			// The cast throws for an object of another type; for a menu the method only reports
			// true and edits nothing.
			UltraWebMenu menu = (UltraWebMenu)o;
			return menu != null;
		}
	}
}
