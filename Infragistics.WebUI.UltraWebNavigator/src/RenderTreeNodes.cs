using System;
using System.Web;

namespace Infragistics.WebUI.UltraWebNavigator
{
	// The node halves of the tree renderers: each writes a node and, nested inside it, its children.
	public partial class RenderDHTMLTree
	{
		/// <summary>
		/// Writes the node's row (expand/collapse image, node image, text with its click script)
		/// and a block with its children, hidden unless the node is Expanded.
		/// </summary>
		protected virtual void RenderNode(Node node)
		{
			// The tree name plus the node id forms one id; the toggle gets id + "_x" and the
			// children block gets id + "_c", so client script finds all three from it.
			string id = this.rp.Name + this.getNodeId(node);
			this.iw("<div>");
			// Only nodes with children get a toggle, so a leaf's row starts with its node image.
			if (node.HasNodes)
				this.w(this.writeToggle(id, node.Expanded ? this.rp.CollapseImage : this.rp.ExpandImage, node.Expanded ? "-" : "+"));
			this.w(this.writeNodeImage(node, node.Level));
			this.writeNodeSpan(id, node);
			this.wl("</div>");
			// The margin is relative to the parent's block, so the indent adds up with depth: with
			// Indentation 20, a grandchild sits 40px in from its root.
			this.RenderChildren(id, node, "margin-left:" + this.rp.Indentation + "px;");
		}

		// the expand/collapse image, or a sign when the tree has no such image
		protected string writeToggle(string id, string image, string sign)
		{
			string click = " id=\"" + id + "_x\" onclick=\"igtree_toggle('" + id + "')\" style=\"vertical-align:middle;cursor:pointer;\"";
			// With no image set, the "+" or "-" sign is written as clickable text.
			if (image == null || image.Length == 0)
				return "<span" + click + ">" + sign + "</span> ";
			return "<img" + click + " src=\"" + this.calcImageUrl(image) + "\">";
		}

		// the node's text element: the one that is selected, hilited and clicked
		protected void writeNodeSpan(string id, Node node)
		{
			string cssClass = this.getLeafClass(node);
			this.w("<span igtxt=\"1\" id=\"" + id + "\"");
			if (cssClass != null && cssClass.Length > 0)
				this.w(" class=\"" + cssClass + "\"");
			string style = this.writeStyles(node.Style, "", this.rp.ImageDirectory);
			if (style.Length > 0)
				this.w(" style=\"" + style + "\"");
			// This space keeps the click script's attribute apart from the one before it.
			this.w(" ");
			this.writeNodeClickScript(node);
			this.w(">" + this.writeNodeText(node) + "</span>");
		}

		protected void RenderChildren(string id, Node node, string style)
		{
			// Leaves write no children block, so no "_c" element exists for them.
			if (!node.HasNodes)
				return;
			// Collapsed nodes still write all their children, only hidden, so expanding needs no
			// round trip to the server.
			this.iwl("<div id=\"" + id + "_c\" style=\"" + style + (node.Expanded ? "" : "display:none;") + "\">");
			this.indent();
			for (Node child = node.FirstNode; child != null; child = child.NextNode)
				this.RenderNode(child);
			this.outdent();
			this.iwl("</div>");
		}
	}

	public partial class RenderDHTMLClassicTree
	{
		/// <summary>
		/// Writes the node's lines, plus/minus or joiner image, folder image and text;
		/// its children follow in a block hidden unless the node is Expanded.
		/// </summary>
		protected override void RenderNode(Node node)
		{
			string id = this.rp.Name + this.getNodeId(node);
			this.iw("<div>");
			this.writeLineLevelImage(node, node.Level);
			if (node.HasNodes)
				this.w("<span id=\"" + id + "_x\" onclick=\"igtree_toggle('" + id + "')\">" + (node.Expanded ? this.writeCollapseImage(node) : this.writeExpandImage(node)) + "</span>");
			else
				this.writeJoinerImage(node);
			this.writeNodeImage(node, node.Level);
			this.writeNodeSpan(id, node);
			this.wl("</div>");
			// The classic tree indents with its line images, so its children block gets no margin.
			this.RenderChildren(id, node, "");
		}
	}

	public partial class RenderDownLevelClassicTree
	{
		/// <summary>
		/// Writes the node as a table row without script: lines, plus/minus links that post back,
		/// folder image and text; its children follow only when it is Expanded.
		/// </summary>
		protected override void RenderNode(Node node)
		{
			this.iw("<tr><td nowrap>");
			this.writeLineLevelImage(node, node.Level);
			if (node.HasNodes)
				this.w(node.Expanded ? this.writeCollapseImage(node) : this.writeExpandImage(node));
			else
				this.writeJoinerImage(node);
			this.writeNodeImage(node, node.Level);
			this.writeNodeStyles(node, node.Level);
			this.w(this.writeDownLevelText(node));
			this.wl("</font></td></tr>");
			// Collapsed subtrees are left out of the output, so expanding one takes a postback.
			if (node.Expanded)
			{
				for (Node child = node.FirstNode; child != null; child = child.NextNode)
					this.RenderNode(child);
			}
		}
	}

	/// <summary>
	/// The hierarchical tree for browsers without script: nested, indented nodes; the plus/minus
	/// links and the clicks post back, and only expanded nodes show their children.
	/// </summary>
	public class RenderDownLevelTree : TreeRendererBase
	{
		public RenderDownLevelTree(RenderProps rp) : base(rp)
		{
		}

		/// <summary>
		/// Down-level browsers get no script.
		/// </summary>
		public override string RenderGeneralJavaScript()
		{
			return "";
		}

		public override string RenderSpecificJavaScript()
		{
			return "";
		}

		public override void RenderNodes()
		{
			// An invisible tree writes nothing, not even its outer div.
			if (!this.rp.Visible)
				return;
			string cssClass = (this.rp.CssClass != null && this.rp.CssClass.Length > 0) ? " class=\"" + this.rp.CssClass + "\"" : "";
			this.wl("<div id=\"T_" + this.rp.Name + "\"" + cssClass + " style=\"" + this.writeStyles(this.rp.Style, "", this.rp.ImageDirectory) + "\">");
			// Roots are walked as one sibling chain that starts at the first node.
			for (Node node = this.rp.Nodes[0]; node != null; node = node.NextNode)
				this.RenderNode(node);
			this.wl("</div>");
		}

		protected void RenderNode(Node node)
		{
			// The divs are not nested here, so the margin is absolute: Level 2 with Indentation 20
			// gives 40px.
			this.iw("<div style=\"margin-left:" + (node.Level * this.rp.Indentation) + "px\">");
			if (node.HasNodes)
			{
				string verb = node.Expanded ? ":Collapse" : ":Expand";
				string image = node.Expanded ? this.rp.CollapseImage : this.rp.ExpandImage;
				// The postback argument is the tree name, the node id and ":Expand" or
				// ":Collapse", so the server side must split off that suffix.
				this.w("<a href=\"javascript:__doPostBack('" + this.rp.UniqueID + "','" + this.rp.Name + this.getNodeId(node) + verb + "')\">");
				// With no image set, the link shows "+" or "-" as text.
				this.w((image != null && image.Length > 0) ? "<img border=\"0\" src=\"" + this.calcImageUrl(image) + "\">" : (node.Expanded ? "-" : "+"));
				this.w("</a> ");
			}
			this.w(this.writeNodeImage(node, node.Level));
			this.w(this.writeDownLevelText(node));
			this.wl("</div>");
			if (node.Expanded)
			{
				for (Node child = node.FirstNode; child != null; child = child.NextNode)
					this.RenderNode(child);
			}
		}
	}
}
