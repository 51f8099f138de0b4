using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Text;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// This is the DHTML Tree Rendering class.  It inherits from TreeRendererBase.  
	/// </summary>
	public partial class RenderDHTMLTree : TreeRendererBase
	{
		public RenderDHTMLTree( RenderProps props ) : base( props )
		{
		}

		/// <summary>
		/// This function writes the general javascript needed by the tree.  This javascript 
		/// is only writtent ONCE per iframe.  It calls out to a javascript file on the web server 
		/// that is common to all trees and contains all the event handlers and HTML object 
		/// creation.  If you have multiple trees on a page, this javascript file is only loaded 
		/// once and thereafter reused for each tree.
		/// </summary>
		/// <returns>Returns javascript needed by the tree.</returns>
		public override string RenderGeneralJavaScript()
		{
			StringBuilder strBuilder = new StringBuilder();		


			strBuilder.Append(" ");
			strBuilder.Append(newLine);

			strBuilder.Append("<script Language=\"javascript\" src=\"");
			strBuilder.Append(this.rp.TreeProps.javaScriptFileName + "\"></script>\r\n");

			if (this.rp.stateFlag && RenderBase.bk)
			{
				strBuilder.Append("<script Language=\"javascript\">\r\n");
				strBuilder.Append("	alert(\"UltraWebNavigator Trial Version.  Copyright 2002, Infragistics, Inc.  All rights reserved.\");");
				strBuilder.Append("</script>\r\n");
				
			}

			return (strBuilder.ToString()); 
		}


		/// <summary>
		/// This function writes the specific javascript needed by each tree. This is just 
		/// a bunch of variables that the javascript files needs context to and that this generated 
		/// by the tree.  All trees run by the page run off the same javascript file and the variables 
		/// in this function are used to support the individual trees.<br> 
		/// Specifically HiliteClass defines the current selected class for the tree, HoverClass 
		/// defines the class used to support mouse-hovers, and UniqueId defines the ID of the form 
		/// the tree and text area are on.  This is used to do autopost-backs in certain circumstances,
		///  especially when using frames.
		/// </summary>
		/// <returns>Returns string containing specific javascript needed by the tree.</returns>
		public override string RenderSpecificJavaScript()
		{
			string strScript;
			Style style;

			// Assigning rp.HiliteClass changes the shared props, so later renders of the same
			// props find the class already set.
			if( this.rp.Selectable ) 
			{
				if ( this.rp.HiliteClass == null || this.rp.HiliteClass.Length == 0 )
				{
					// if it doesn't already exist, add it
					if (this.rp.styles.Lookup(this.rp.Name + "HiliteClass") == null)
					{
						style = new Style();
						style.CssClass = "HiliteClass";
						style.BackColor = Color.DarkBlue;
						style.ForeColor = Color.White;
						this.rp.Styles.Add("HiliteClass", style);
					}

					this.rp.HiliteClass = "HiliteClass";		// default if no hilite class is set
				}
			}
	
			strScript = "";
			strScript += "<script Language=\"javascript\"> <!--" + this.newLine;

			// This check only guards the four optional variables. UniqueId is always written.
			if (this.rp.HiliteClass != null && this.rp.HiliteClass.Length > 0 ||
				this.rp.HoverClass != null && this.rp.HoverClass.Length > 0 ||
				this.rp.ExpandImage != null && this.rp.ExpandImage.Length > 0 ||
				this.rp.CollapseImage != null && this.rp.CollapseImage.Length > 0 )
			{
				if (this.rp.HiliteClass != null && this.rp.HiliteClass.Length > 0)
					strScript += "\t\tvar " + this.rp.Name + "HiliteClass = \"" + this.rp.HiliteClass + "\";" + this.newLine;

				if (this.rp.HoverClass != null && this.rp.HoverClass.Length > 0)
					strScript += "\t\tvar " + this.rp.Name + "HoverClass = \"" + this.rp.HoverClass + "\";" + this.newLine;

				if (this.rp.ExpandImage != null && this.rp.ExpandImage.Length > 0)
					strScript += "\t\tvar " + this.rp.Name + "ExpandImage = \"" + this.calcImageUrl(this.rp.ExpandImage) + "\";" + this.newLine;

				if (this.rp.CollapseImage != null && this.rp.CollapseImage.Length > 0)
					strScript += "\t\tvar " + this.rp.Name + "CollapseImage = \"" + this.calcImageUrl(this.rp.CollapseImage) + "\";" + this.newLine;
			}

			strScript += "\tvar " + this.rp.Name + "UniqueId = \"" + this.rp.UniqueID + "\";" + this.newLine;
		

			strScript += "--> " + this.newLine + "</script>" + this.newLine;

			return (strScript);
		}


		/// <summary>
		/// Function used to write the node-click javascript for each node in the tree.  Will either 
		/// post-back to the server on each click or do a javascript in-place call.
		/// </summary>
		/// <param name="node">Tree node that javascript is being written for.</param>
		protected void writeNodeClickScript(Node node)
		{
			// A selectable node posts back when NodeClicked is handled and it has no url.
			// Otherwise it runs the client click and then its link script. A non-selectable node
			// gets onclick only when a link script exists.
			if ( this.rp.Selectable ) 
			{
				if (this.rp.FireNodeClickedEvent && (node.TargetUrl == null || node.TargetUrl.Length == 0))
					this.w("onclick=\"javascript:igtree_postNodeClick('" + this.rp.Name + "','" + this.rp.Name + this.getNodeId(node) + ":Clicked', event)\"");
				else
				{
					this.w("onclick=\"igtree_nodeclick(this");

					if ( node.HiliteClass != null && node.HiliteClass.Length > 0 )
						this.w(", '" + node.HiliteClass + "'");
					else if ( this.rp.Levels[node.Level].LevelHiliteClass != null && this.rp.Levels[node.Level].LevelHiliteClass.Length > 0) 
						this.w(", '" + this.rp.Levels[node.Level].LevelHiliteClass + "'");

					this.w(");");
					this.w(this.writeTreeNodeLink(node));
					this.w("\"");
				}
			}
			else
			{
				string strWriteLink;
				
				strWriteLink = this.writeTreeNodeLink(node);
				if (strWriteLink.Length > 0)
					this.w("onclick=\"" + strWriteLink + "\"");
			}

			if ( this.rp.Editable )
				this.w(" ondblclick=\"javascript:igtree_dblclick(this);\"");

			// Hover handlers are written when a tree, node or level hover class is set. When only
			// the tree's class is set, no class argument is passed.
			if ( ( this.rp.HoverClass != null && this.rp.HoverClass.Length > 0
				|| node.HoverClass != null && node.HoverClass.Length > 0 
				|| this.rp.Levels[node.Level].LevelHoverClass != null 
				&& this.rp.Levels[node.Level].LevelHoverClass.Length > 0 ) ) 
			{				
				this.w(" onmouseover=\"jscript:igtree_mouseover(this");
				if ( node.HoverClass != null && node.HoverClass.Length > 0 )
					this.w(", '" + node.HoverClass + "'");
				else if ( this.rp.Levels[node.Level].LevelHoverClass != null && this.rp.Levels[node.Level].LevelHoverClass.Length > 0) 
					this.w(", '" + this.rp.Levels[node.Level].LevelHoverClass + "'");
				this.w(");\" onmouseout=\"jscript:igtree_mouseout(this);\"");
			}
		}

		/// <summary>
		/// This function is the central function of all rendering.  It controls the rendering each level
		/// of the tree and creates the JavaScript <div> tag that all content is written inside.  It calls RenderNode
		/// for each node that it writes and calls out to several other functions that write content for special cases (lines, plus-minus images, etc.).
		/// It also contains much of the DHTML specific rendering for the tree, creating javascript to handle events.
		/// </summary>
		public override void RenderNodes()
		{
			int i;
			
			for ( i=0; i<this.levelIndex.Length; i++ ) 
				this.levelIndex[i] = 0;

			// The first node is read before the visibility check. For an empty tree it is null,
			// and the div is still written with no nodes in it.
			Node node = this.rp.Nodes[0];		// get the root node

			// An invisible tree writes nothing, not even the init script.
			if ( !this.rp.Visible )
				return;

			bool done = false;
			
			this.w(this.newLine);
			this.br();

			// Create Javascript <div> tag
			
			this.iw("<div ");

			// Tag is named by concatenating "T_" with the name of the tree.  This allows easy
			// reference to the tag when doing dyanmic manipulations from client-side JavaScript.

			this.w("id=\"T_" + this.rp.Name + "\"");

			// Add Cascading Style Sheet class if specified

			if (this.rp.CssClass != null && this.rp.CssClass.Length > 0)
				this.w(" class=\"" + this.rp.CssClass + "\"");

			// Add in onselectstart event....

			this.w(" onselectstart=\"javascript:igtree_selectStart();\"");

			// Add CSS syles to tag

			this.w(" Style=\"overflow:auto; ");
					
			// Position must equal "absolute" exactly. Left and Top are written as given, so they
			// must carry their own units.
			if ( this.rp.Position == "absolute" )
			{
				this.w("position:absolute;");
				this.w("left:" + this.rp.Left + "; top:" + this.rp.Top + ";");
			}
			this.w( this.writeStyles( this.rp.Style, "", this.rp.ImageDirectory ) );	
		
			this.w("\"");		// Close off <div> tag
			
			// If the tree is editable, add editable attribute.
			if (this.rp.Editable)
				this.w(" Editable='1'");
			
			// Add event handlers for scrolling and key down to tree.

			this.w(" onscroll=\"jscript:igtree_onScroll('" + this.rp.Name + "');\" " 
				+ "onkeydown=\"jscript:igt_onKeyDown(event, '" + this.rp.Name + "');\" "
				+  "onclick=\"jscript:igt_clickEndEdit();\"");

			// Mark the tree as ClassicTree if it is desired.  This disables a lot of DHTML stuff.

			if (rp.ProjectProps.componentTarget == ComponentTarget.ClassicTree )
				this.w(" ClassicTree='1'");
			this.w(">");

			this.w("<nobr>");				// <nobr> tag required to prevent line-wrapping.
		
			this.wl();			
			
			done = true;

			// loop through all nodes in the tree and call the 
			//  render function to write each one
			while (node != null)
			{

				// The counter is raised before RenderNode, so the node being rendered is included
				// in the count.
				this.levelIndex[0]++;
				this.RenderNode( node );

				node = node.NextNode;	//next node;
			}

			if ( done )
			{
				this.iwl("</nobr>");				// close off <nobr> created above
				
				// If the tree is editable write out the edit text box that is used
				// for editing tree values on the client when the user triple clicks on
				// a node...
				if ( this.rp.Editable )
					this.iwl("<input type=text id=\"" + this.rp.Name + "_tb\" style=\"overflow:hidden;position:absolute;left:0px;top:0px;cursor:text;border:indent;border-width:1;display:none;\" onfocusout=\"igtree_endedit(true);\" value=\"\" onkeypress=\"igtree_editKeyDown(event, this);\" ondblclick=\"igt_editClickHandler();\" onclick=\"igt_editClickHandler();\">"); 

				this.w("</div>");
				this.wl();
			
			}

			this.iwl("<script language='javascript'> <!--");
				

			// This runs after the div is closed, so the element with id T_ plus the name already
			// exists.
			this.iwl("\tvar igtree_" + this.rp.Name + " = igtree_initTree('" + this.rp.Name + "');");

			// The scroll position is restored only when it is positive.
			if ( this.rp.ScrollTop > 0 )
			{
				this.iwl("\tigtree_getElementById('T_" + this.rp.Name + "').scrollTop=" + this.rp.ScrollTop.ToString() + ";");
				this.iwl("\tdocument.all['T_" + this.rp.Name + "'].scrollTop=" + this.rp.ScrollTop.ToString() + ";");
			}

			// this is for the selected node
			if ( this.rp.Selectable && this.rp.SelectedNode != null )
			{
				// The id has the same "_i_j" form as getLeafId but follows Parent. For example,
				// Index 1 under a root with Index 0 gives "_1_2".
				string id = "";
				Node n = this.rp.SelectedNode;
				do 
				{
					int intId = n.Index + 1;
					id = id.Insert( 0, intId.ToString() );
					id = id.Insert( 0, "_" );
					n = n.Parent;
				} while ( n != null );
				this.iwl("igtree_setCurrentNode('" + this.rp.Name + id + "');");
			}
				
			this.iwl("--> </script>");
				
		}



	}


	/// <summary>
	/// This class is the DHTML Classic Tree Rendering class.  It keeps much of the functionality from the 
	/// Tree class but doesn't do any of the DHTML on the client.  It inherits off the Render DHTMLTree class.
	/// </summary>
	public partial class RenderDHTMLClassicTree : RenderDHTMLTree
	{

		public RenderDHTMLClassicTree( RenderProps props ) : base( props )
		{
			// make sure the plus-minus images are non-null (they are used to calc the width of the lines)
			if ( this.rp.ExpandImage == null )
				this.rp.ExpandImage = "plus.gif";
			if ( this.rp.CollapseImage == null )
				this.rp.CollapseImage = "minus.gif";
			
		}
	
	
		/// <summary>
		/// Overriding RenderGerenalJavaScript.  For the classic version 
		/// only the script file is referenced, and the trial version 
		/// still puts up the evaluation alert.
		/// </summary>
		public override string RenderGeneralJavaScript()
		{

			StringBuilder strBuilder = new StringBuilder();		

			strBuilder.Append(" ");
			strBuilder.Append(newLine);

			strBuilder.Append("<script Language=\"javascript\" src=\"");
			strBuilder.Append(this.rp.TreeProps.javaScriptFileName + "\"></script>\r\n");

			if (this.rp.stateFlag && RenderBase.bk)
			{
				strBuilder.Append("<script Language=\"javascript\">\r\n");
				strBuilder.Append("	alert(\"UltraWebNavigator Trial Version.  Copyright 2002, Infragistics, Inc.  All rights reserved.\");");
				strBuilder.Append("</script>\r\n");
				
			}
		
			return (strBuilder.ToString()); 
		}

		public override string RenderSpecificJavaScript()
		{
			string strScript;
			Style style;
			
			// Unlike the DHTML tree, only a null HiliteClass gets the default here. An empty
			// string is left alone.
			if ( this.rp.Selectable && this.rp.HiliteClass == null) 
			{
				// if it doesn't already exist, add it
				if ( this.rp.styles.Lookup( this.rp.Name + "HiliteClass" ) == null )
				{
					style = new Style();
					style.CssClass = "HiliteClass";
					style.BackColor = Color.DarkBlue;
					style.ForeColor = Color.White;

					this.rp.Styles.Add("HiliteClass", style );
				}

				this.rp.HiliteClass = "HiliteClass";		// default if no hilite class is set
			}
	
			strScript = "";
			strScript += "<script Language=\"javascript\">" + this.newLine;

			if ( ( this.rp.HiliteClass != null && this.rp.HiliteClass.Length > 0 )
				|| ( this.rp.HoverClass != null && this.rp.HoverClass.Length > 0 ) )
			{
				if ( this.rp.HoverClass!=null && this.rp.HoverClass.Length > 0 )
					strScript += "var " + this.rp.Name + "HoverClass = \"" + this.rp.HoverClass + "\";" + this.newLine;
				if ( this.rp.HiliteClass != null && this.rp.HiliteClass.Length > 0 ) 
					strScript += "var " + this.rp.Name + "HiliteClass = \"" + this.rp.HiliteClass + "\";" + this.newLine;
			}
			strScript += "var " + this.rp.Name + "UniqueId = \"" + this.rp.UniqueID + "\";" + this.newLine;
			strScript += "</script>" + this.newLine;

			return( strScript );
		}

		protected void writeLineLevelImage( Node node, int level )
		{
			// draw lines!
			ArrayList parents = new ArrayList();
			// This writes one image per ancestor, outermost first. Each is a vertical line if that
			// ancestor has a next sibling, and a blank otherwise. A node two levels deep gets two
			// images.
			Node t = node.Parent;
			while ( t != null )
			{
				parents.Add( t );
				t = t.Parent;
			}
			for ( int i = parents.Count-1; i>=0; i-- )
			{
				t = (Node) parents[i];
				this.w("<img style=\"vertical-align:middle;\" ");
				this.w("src='");
				if ( t.NextNode != null )
					this.w(this.calcImageUrl("I.gif"));
				else
					this.w(this.calcImageUrl("white.gif"));
				this.w("'>");
			}
		}

		protected string writeCollapseImage( Node node )
		{
			string strText = "";

			strText += "<img style=\"vertical-align:middle;\" src='";

			// The first-sibling check comes first, so an only child gets the "f" image, not the
			// "l" one.
			if ( node.PrevNode == null )
				strText += this.calcImageUrl("fminus.gif");
			else if ( node.NextNode == null )
				strText += this.calcImageUrl("lminus.gif");
			else 	
				strText += this.calcImageUrl("mminus.gif");

			strText += "'>";

			return( strText );
		}

		protected string writeExpandImage( Node node )
		{
			string strText = "";

			strText += "<img style=\"vertical-align:middle;\" src='";

			if ( node.PrevNode == null )
				strText += this.calcImageUrl("fplus.gif");
			else if ( node.NextNode == null ) 
				strText += this.calcImageUrl("lplus.gif");
			else 
				strText += this.calcImageUrl("mplus.gif");
			
			strText += "'>";

			return( strText );
		}

		protected void writeJoinerImage( Node node )
		{

			string strText = "";
			strText += "<img style=\"vertical-align:middle;\" src='";

			// A first top-level node gets "f" even when it is also the last one. A last node at
			// any other position gets "l".
			if ( node.Parent==null && node.PrevNode==null )
				strText += this.calcImageUrl("f.gif");
			else if ( node.NextNode == null )
				strText += this.calcImageUrl("l.gif");
			else if ( node.PrevNode == null )
				strText += this.calcImageUrl("t.gif");
			else
				strText += this.calcImageUrl("t.gif");
			
			strText += "'>";

			this.w( strText );
		}

		/// <summary>
		/// This overload writes the image itself and returns an empty string, so a caller that also
		/// writes the result adds nothing. The open folder appears only for an expanded node with
		/// children.
		/// </summary>
		protected string writeNodeImage( Node node, int level )
		{
			string strText = "";
			
			if ( node.FirstNode != null && node.Expanded )
			{
				strText += "<img style=\"vertical-align:middle;margin-right:5px;\" src='";
				strText += this.calcImageUrl("folderopen.gif") + "'>";
			}
			else 
			{
				strText += "<img style=\"vertical-align:middle;margin-right:5px;\" src='";
				strText += this.calcImageUrl("folder.gif") + "'>";
			}

			this.w( strText );
			
			return "";
		}
	}
}
