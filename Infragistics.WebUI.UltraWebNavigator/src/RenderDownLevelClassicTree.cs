using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Text;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary> 
	/// This is the Down-Level Classic Tree Rendering class. It is really the same as the DHTMLClassicTree Rendering 
	/// except that it disables any javascript.  It inherits off the DHTML Classic Tree.
	/// </summary>
	public partial class RenderDownLevelClassicTree : RenderDHTMLClassicTree
	{
		/// <summary>
		/// Checks to see if <strong>ExpandImaeg</strong> or <strong>CollapseImage</strong> is
		/// set and if not will set <strong>ExpandImage</strong> to <em>plus.gif</em> and <strong>CollapseImage</strong> to <em>minus.gif</em>.
		/// </summary>
		/// <param name="rp">The RendererProps object containg the RenderBase with the node linking to be rendered.</param>
		public RenderDownLevelClassicTree ( RenderProps rp ) : base( rp )
		{
			// make sure the plus-minus images are non-null (they are used to calc the width of the lines)
			if ( this.rp.ExpandImage == null )
				this.rp.ExpandImage = "plus.gif";
			if ( this.rp.CollapseImage == null )
				this.rp.CollapseImage = "minus.gif";
		}

		/// <summary>
		/// This function only writes the reference to the tree's javascript file.
		/// </summary>
		/// <returns>The script tag that references the javascript file.</returns>
		public override string RenderGeneralJavaScript()
		{
			StringBuilder strBuilder = new StringBuilder();

			strBuilder.Append(" ");
			strBuilder.Append(newLine);

			strBuilder.Append("<script Language=\"javascript\" src=\"");
			// The file name goes into src as stored; the down-level tree emits no other script.
			strBuilder.Append(this.rp.TreeProps.javaScriptFileName + "\"></script>\r\n");

			return (strBuilder.ToString()); 
		}

		/// <summary>
		/// This function returns the empty string as Classic Mode does not require any client-side javascript.
		/// </summary>
		/// <returns>Will always return the empty string.</returns>
		public override string RenderSpecificJavaScript()
		{
			return( "" );
		}


		/// <summary>
		/// Much the same as RenderDHTMLTree, this function is the central function of all rendering for the 
		/// Classic version of thee tree.  It controls the rendering each level of the tree and creates a <div> 
		/// tag that all content is written inside.  It calls RenderNode for each node that it writes and calls 
		/// out to several other functions that write content for special cases (lines, plus-minus images, etc.) 
		/// </summary>
		public override void RenderNodes()
		{
			int i;
			
			// Reset on every render so counts from an earlier pass do not carry over.
			for ( i=0; i<this.levelIndex.Length; i++ ) 
				this.levelIndex[i] = 0;

			Node node = this.rp.Nodes[0];		// get the root node

			if ( !this.rp.Visible )
				return;
			bool done = false;
		
			this.w(this.newLine);
			this.iw("<div ");

			this.w("name=\"T_" + this.rp.Name + "\"");	

			// writing style in the "style" attribute
			// this way the tree gets correctly positioned by IE & Mozilla
			this.w(" style=\"");
			// Add CSS syles to tag

			if ( this.rp.Position == "absolute" )
			{
				// Applies only when Position is exactly "absolute". Left and Top are written
				// verbatim, so they must carry a unit such as "10px".
				this.w("position:absolute;");
				this.w("left:" + this.rp.Left + "; top:" + this.rp.Top + ";");
			}
			if ( !this.rp.Style.Height.IsEmpty )
				this.w("height:" + this.rp.Style.Height + ";");
			this.w("\"");
		
			this.wl(">");
			
			this.w("<table cellspacing='0' cellpadding='0' border='0'");

			// write the CSS class if one exists
			if ( this.rp.CssClass != null && this.rp.CssClass.Length > 0)
				this.w(" class=\"" + this.rp.CssClass + "\"");

			
			this.w(" style=\"");
			// The height is not written to the table, as the containing div already has it;
			// writing it to the table as well lets a long list of nodes run outside the div.
			System.Web.UI.WebControls.Unit height = this.rp.Style.Height;
			this.rp.Style.Height = System.Web.UI.WebControls.Unit.Empty;	
			this.w( this.writeStyles( this.rp.Style, "", this.rp.ImageDirectory ) );	
			// Restores the caller's height so that the div and later renders still see it.
			this.rp.Style.Height = height;
			
			this.wl("\">");

			done = true;
			while (node != null)
			{
				// Counts top-level siblings and is incremented before RenderNode, so the first
				// node renders with 1.
				this.levelIndex[0]++;
				this.RenderNode( node );

				node = node.NextNode;	//next node;
			}

			if ( done )
			{
				this.wl("</table>" );
				
				this.w("</div>");
				this.wl();
			
			}

		}

		protected void writeNodeStyles(Node node, int level)
		{
			// Precedence runs: selected node white, then the node's own ForeColor, then the
			// tree's, then black. With RenderAnchors on, the colour is empty and no colour
			// attribute or style is written. The fixed colours are bare hex digits without a '#'.
			string foreColor = this.getNodeTextColor( node, level );
			string backgroundColor = this.getNodeBackColor( node, level );
			
			// Leaves the font tag open for the node text that follows.
			this.w("<font");
			if ( foreColor.Length > 0 ) 
				this.w(" color='" + foreColor + "'");

			this.w(" size='2' ");
			
			this.w(" style=\"");
			
			if ( foreColor.Length > 0 )
				this.w("color:" + foreColor + "; ");
			if ( backgroundColor.Length > 0 )
				this.w("background-color:" + backgroundColor + "; ");
			
			this.w(" display:inline;font-size:10pt;font-face:Times;text-decoration:none;cursor:hand;overflow:hidden;\">");
		}

		/// <summary>
		/// Returns the text color for a node based on its level and if it is selected.  If no node in the tree is 
		/// selected and none of the nodes at this level have a style, returns the default foreground color.
		/// </summary>
		/// <param name="node">Node in question</param>
		/// <param name="level">Level of that node</param>
		/// <returns>Text color of the node</returns>
		protected string getNodeTextColor( Node node, int level )
		{
			// white text is selected
			if ( this.rp.SelectedNode == node )
				return("FFFFFF");

			// default object color
			if ( node.HasStyle )
				if ( node.Style.ForeColor != Color.Empty )
					return( this.tohex( node.Style.ForeColor.ToArgb() ) );

			// default tree color
			if ( this.rp.Style.ForeColor != Color.Empty )
				return( this.tohex( this.rp.Style.ForeColor.ToArgb() ) );

			// color in "HTML colors" 
			if ( !this.rp.RenderAnchors )
				return("000000");
			else 
				return("");

		}


		/// <summary>
		/// Returns the background color for a node based on its level and if it is selected.  If no node in the tree is 
		/// selected and none of the nodes at this level have a style, returns the default background color.
		/// </summary>
		/// <param name="node">Node in question</param>
		/// <param name="level">Level of that node</param>
		/// <returns>Background color of the node</returns>
		protected string getNodeBackColor( Node node, int level )
		{
			// Together with the white text, the selected node shows white on dark blue. Every
			// other node gets no background.
			if ( this.rp.SelectedNode == node )
				return("000088");
			return( "" );
		}

		/// <summary>
		/// This function writes the vertical and horizontal lines that illustrate the tree visually.  What images 
		/// are written depends on the properies of a particular node.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="level"></param>
		protected void writeLineLevelImage( Node node, int level )
		{
			// draw lines!
			ArrayList parents = new ArrayList();
			// Ancestors are gathered innermost first and emitted outermost first, one image per
			// ancestor. An ancestor with a later sibling gets I.gif, because its branch line
			// continues below; otherwise it gets white.gif. A node at depth 2 gets two images.
			Node t = node.Parent;
			while ( t != null )
			{
				parents.Add( t );
				t = t.Parent;
			}
			for ( int i = parents.Count-1; i>=0; i-- )
			{
				t = (Node) parents[i];
				this.w("<img  align='top' border='0' src='");
				if ( t.NextNode != null )
				{
					this.w(this.calcImageUrl("I.gif"));
				}
				else
				{
					this.w(this.calcImageUrl("white.gif"));
				}
				this.w("'>");
			}
		}

		protected string writeCollapseImage(Node node)
		{
			string strText = "";

			// The postback target is UniqueID and the argument is Name, the node id and
			// ":Collapse". The expand link differs only in its suffix.
			strText += "<a href=\"javascript:__doPostBack('" + this.rp.UniqueID + "','"; 
			strText +=  this.rp.Name + this.getNodeId( node ) + ":Collapse')\">";

			strText += "<img align='top' border='0' src='";

			// PrevNode is tested first, so an only child gets fminus.gif. writeJoinerImage tests
			// NextNode first and gives the same node l.gif.
			if (node.PrevNode == null)
				strText += this.calcImageUrl("fminus.gif");
			else if (node.NextNode == null)
				strText += this.calcImageUrl("lminus.gif");
			else 	
				strText += this.calcImageUrl("mminus.gif");

			strText += "'></a>";

			return(strText);
		}

		protected string writeExpandImage(Node node)
		{
			string strText = "";
			
			strText += "<a href=\"javascript:__doPostBack('" +this.rp.UniqueID + "','";
			strText +=  this.rp.Name + this.getNodeId( node ) + ":Expand')\">";
			strText += "<img align='top' border='0' src='";

			if (node.PrevNode == null)
				strText += this.calcImageUrl("fplus.gif");
			else if (node.NextNode == null)
				strText += this.calcImageUrl("lplus.gif");
			else 	
				strText += this.calcImageUrl("mplus.gif");

			strText += "'></a>";

			return( strText );
		}

		protected void writeJoinerImage(Node node)
		{

			string strText = "";
			strText += "<img align='top' border='0' src=\"";

			// Because NextNode is checked first, every last sibling, an only child included, gets
			// l.gif. First and middle siblings share t.gif.
			if (node.NextNode == null)
				strText += this.calcImageUrl("l.gif");			// bottom image
			else if ( node.PrevNode == null )
				strText += this.calcImageUrl("t.gif");			// top image
			else
				strText += this.calcImageUrl("t.gif");			// a middle image
			
			strText += "\">";

			this.w( strText );
		}


		protected string writeNodeImage(Node node, int level)
		{
			string strText = "";
			
			// The open folder shows only for an expanded node with children; an expanded leaf
			// still gets folder.gif.
			if ( node.FirstNode != null && node.Expanded )
			{
				strText += "<img align='top' border='0' src='";
				strText += this.calcImageUrl("folderopen.gif") + "'>";
			}
			else 
			{
				strText += "<img align='top' border='0' src='";
				strText += this.calcImageUrl("folder.gif") + "'>";
			}

			// Writes the tag directly and returns an empty string, so a caller that concatenates
			// the result adds nothing.
			this.w( strText );
			return "";
		}

	}
}
