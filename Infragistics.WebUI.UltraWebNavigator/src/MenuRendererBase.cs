using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// This class extends the NavRendererBase class.  It adds default
	/// funcatlity common to all Menu rendering.
	/// </summary>
	public abstract class MenuRendererBase : NavRendererBase
	{
		
		/// <summary>
		/// This function's main purpose is to provide an abstract level to write all the 
		/// specific nodes of a given  menu graph.  It must be overridden and 
		/// is done so by the DHTML and Classic versions of the menu.
		/// </summary>
		public abstract override void RenderNodes();

		/// <summary>
		/// This function's main purpose is to provide an abstract level to write all the 
		/// general javascript for a given  menu graph.  It must be overridden and 
		/// is done so by the DHTML and Classic versions of the menu.
		/// </summary>
		/// <returns>JavaScript string that only needs to be written once.</returns>
		public abstract override string RenderGeneralJavaScript();
		
		/// <summary>
		/// This function's main purpose is to provide an abstract level to write the 
		/// specific javascript for each menu.  It must be overridden and 
		/// is done so by the DHTML and Classic versions of the menu.
		/// </summary>
		/// <returns>JavaScript string with the variables of the individual menu.</returns>
		public abstract override string RenderSpecificJavaScript();

		/// <summary>
		/// This base constructor just calls the constructor in Render.  It allows ability to 
		/// override the constructor in the future to support added functionality.
		/// Of course we always call the base class constructor explicitly.
		/// </summary>
		/// <param name="props">The RendererProps object containg the RenderBase with the node linking to be rendered.</param>
		public MenuRendererBase ( RenderProps props ) : base(props) {}
		
		
		/// <summary>
		/// Function that creates the hrefs for each menu item.
		/// </summary>
		/// <param name="node">Node in the tree being rendered.</param>
		/// <returns>HTML content for the menu node.</returns>
		protected virtual string writeMenuNodeLink( Item node )
		{
			// Returns the onclick attribute text for the item, or "" when none is needed.
			string strText = "";

			if ( !this.rp.RenderAnchors )		// does this renderer support hrefs (anchors)?
			{	// no...

				if ( node.TargetUrl != null && node.TargetUrl.Length > 0 )
				{
					// StartsWith is case-sensitive, so only a lower-case "javascript:" URL is
					// written into onclick as it is. Any other URL goes through igmenu_linkTo.
					if ( node.TargetUrl.StartsWith( "javascript:" ) )
						strText += "onclick=\"" + node.TargetUrl + "\"";
					else
					{
						// For example, with "a.aspx" and "main" passed through scriptAttribute
						// unchanged, this gives onclick="javascript:igmenu_linkTo('a.aspx','main'
						// )".
						strText += "onclick=\"javascript:igmenu_linkTo('" + scriptAttribute(node.TargetUrl) + "'";

						if ( node.TargetFrame != null && node.TargetFrame.Length > 0 )
						{
							strText += ",'";
							strText += scriptAttribute(node.TargetFrame);
							strText += "' ";
						}

						strText += ")\"";
					}
				}
				else if ( this.rp.AutoPostBack || this.rp.FireMenuItemClickedEvent )
					strText += "onclick=\"javascript:igmenu_itemClick('" + this.rp.Name + "','" + this.rp.Name + this.getItemId( node ) + "');\"";

			}
			else 
			{
				// With anchors on, an item with a TargetUrl gets no onclick from this method.
				if ( node.TargetUrl == null || node.TargetUrl.Length == 0 )
				{
					if ( this.rp.AutoPostBack || this.rp.FireMenuItemClickedEvent )
						strText += "onclick=\"javascript:igmenu_itemClick('" + this.rp.Name + "','" + this.rp.Name + this.getItemId( node ) + "');\"";
				}
			}

			return( strText );
		}
	}
}
