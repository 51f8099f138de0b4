/*
 * Base for listbar renderers: subclasses supply the group, item and script output, while this
 * class sets up the shared writer, copies the control's style and postback flags into the render
 * state, and then starts the walk with RenderGroups. The virtual helpers build encoded attribute
 * and text fragments that subclass markup can embed for items.
 */
using System.Text;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar {
	/// <summary>
	/// We use a visitor pattern for rendering 
	/// </summary>
	public abstract class LbarRendererBase : RendererBase {
		#region fields
		/// <summary>
		/// Copied from the control's ID when the renderer is constructed.
		/// </summary>
		protected string LBarID;
		#endregion
		#region abstract methods
		protected abstract void RenderGroups();
		protected abstract void RenderGroup(string pos, Group group);
		protected abstract void RenderItems(Group group);
		protected abstract void RenderItem(int index, Item item);
		public abstract string RenderGeneralJavaScript();
		public abstract string RenderSpecificJavaScript();
		#endregion

		#region Fields
		/// <summary>
		/// Source of the control, its style, indentation and image directory; Render and
		/// VisitObjects stop early when it is null.
		/// </summary>
		protected RenderProps rp = null;
		protected bool postBackGroup = false;
		protected bool postBackItem = false;
		#endregion
		
		#region ctor
		/// <summary>
		/// Reads the indentation step and ID from rp straight away, so rp and its UltraWebListbar
		/// must already be set.
		/// </summary>
		public LbarRendererBase(RenderProps rp) {
			this.rp = rp;
			this.Indentation = rp.Indentation;
			this.LBarID = rp.UltraWebListbar.ID;
		}
		#endregion

		#region public render
		/// <summary>
		/// base.Render must run first because every write helper uses the writer it stores. The
		/// postback flags are refreshed on each call, before RenderGroups, so subclasses see the
		/// control's current settings.
		/// </summary>
		public void Render(HtmlTextWriter output) {
			base.Render(output);
			if (this.rp == null) return;
			this.rp.Style.CopyFrom(this.rp.UltraWebListbar.ControlStyle);
			this.postBackGroup = rp.UltraWebListbar.PostBackGroup;
			this.postBackItem = rp.UltraWebListbar.PostBackItem;
			RenderGroups();
		}

		/// <summary>
		/// Unlike Render, this leaves rp.Style and the postback flags untouched, so the flags keep
		/// their earlier values, or false.
		/// </summary>
		public override void VisitObjects(HtmlTextWriter output) {
			base.Render(output);
			if (this.rp == null) return;
			RenderGroups();
		}
		#endregion

		#region virtual helpers
		/// <summary>
		/// Returns an onclick attribute fragment, or an empty string when there is no URL. The URL
		/// is escaped so it can sit in a single-quoted script string inside a double-quoted
		/// attribute.
		/// </summary>
		protected virtual string writeItemLink(Item item) {
			string link = "";
			if (item.TargetUrl != null && item.TargetUrl.Length > 0) {
				link = link + "onclick=\"iglbar_linkTo('" + jsStringEncode(item.TargetUrl) + "')\"";
			}
			return link;
		}

		/// <summary>
		/// Both the URL and the text are HTML-encoded; without a URL only the encoded text is
		/// returned.
		/// </summary>
		protected virtual string writeItemText(Item item) {
			System.Text.StringBuilder sb = new StringBuilder();
			if (item.TargetUrl != null && item.TargetUrl.Length > 0) {
				sb.Append("<a href=\"" );sb.Append(HttpUtility.HtmlAttributeEncode(item.TargetUrl));sb.Append("\">");sb.Append(HttpUtility.HtmlEncode(item.Text));sb.Append("</A>");
			} else {
				sb.Append(HttpUtility.HtmlEncode(item.Text));
			}
			return sb.ToString();
		}

		protected virtual string writeItemImage(Item item) {
			string img = "";
			if (item != null && item.Image != null) {
				// The image name is appended to ImageDirectory with no separator added between
				// them.
				img = img + "src=\"" + HttpUtility.HtmlAttributeEncode(this.rp.ImageDirectory+item.Image)+"\"";
			}
			return img;
		}

		private static string jsStringEncode(string s) {
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s) {
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "/:.?=_-~+%,#!*()[]@$ ".IndexOf(c) >= 0) {
					sb.Append(c);
				} else {
					sb.Append("\\u");sb.Append(((int)c).ToString("x4"));
				}
			}
			return sb.ToString();
		}
		#endregion

		internal void br() {
		}
	}
}
