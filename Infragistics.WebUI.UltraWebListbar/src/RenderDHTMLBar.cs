/*
 * Renders a listbar control as nested HTML tables, CSS classes and a client script that registers
 * style and image names with the iglbar_* functions in an external script file. RenderGroups
 * drives a render: it calls RenderStyleSheet first, then emits every group header twice through
 * RenderGroup (once in the top section, once in the bottom), then every group's items through
 * RenderItems and RenderItem. Along the way, RenderStyleSheet, RenderItemStyleSheet and RenderItem
 * append iglbar_register calls to the shared js field. RenderClientScript writes that buffer out
 * last. The CSS class names and element IDs built in the style sheet methods must match those
 * built in the group and item methods, because the client script looks elements up by those IDs
 * and swaps in those class names.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebListbar 
{
	/// <summary>
	/// RenderDHTMLBar is used to generate the client-side code for the Listbar
	/// </summary>
	public class RenderDHTMLBar : LbarRendererBase
	{
		/// <summary>
		/// Buffer of client-side iglbar_register statements, filled while the style sheet, groups
		/// and items are rendered and written out by RenderClientScript. Nothing here clears it, so
		/// each render on the same instance appends to what is already there.
		/// </summary>
		string js = "";
		/// <summary>
		/// Constructs a RenderDHTMLBar  Object
		/// </summary>
		/// <param name="props">A reference to the properties of the Listbar</param>
		public RenderDHTMLBar(RenderProps props) : base(props)
		{}
		
		/// <summary>
		/// Generates client-side code for the Listbar
		/// </summary>
		public override string RenderGeneralJavaScript()
		{
			// Builds a single script tag whose src is the configured script file path, so the
			// iglbar_* functions called by the generated markup are loaded.
			StringBuilder strBuilder = new System.Text.StringBuilder();
			strBuilder.Append(" ");
			strBuilder.Append(this.newLine);
			strBuilder.Append("<script Language=\"javascript\" src=\"");
			strBuilder.Append(this.rp.jsFilePath + "\">");
			strBuilder.Append("</script>\r\n");
			return strBuilder.ToString(); 
		
		}
		
		/// <summary>
		/// Generates client-side code for the Listbar
		/// </summary>
		public override string RenderSpecificJavaScript()
		{
			string strScript = "";
			strScript += "<script Language=\"javascript\"> <!--" + this.newLine;
			
			// Declares a global variable named after the control ID that holds its UniqueID; for
			// an ID of "Bar1" this emits var Bar1UniqueID = "..." so client code can find the
			// server name of the control.
			strScript +=  "\tvar " + this.rp.UltraWebListbar.ID + "UniqueID = \"" + this.rp.UltraWebListbar.UniqueID +"\";" + this.newLine;
			
			strScript += "--> " + this.newLine + "</script>" + this.newLine;
			
			return strScript;
		}

		/// <summary>
		/// Generates the HTML code in which to layout the groups 
		/// </summary>
		protected override void RenderGroups()
		{
			this.br();
			// With view state on, a hidden field carries "selectedGroup,selectedItemIndex", for
			// example "2,3"; with no groups the item part is -1, so the selected group is not
			// indexed into an empty collection.
			if (this.rp.UltraWebListbar.EnableViewState == true)
				this.iw("<input type=\"hidden\" name=\"" +this.LBarID + "_hidden\" value=\"" + this.rp.UltraWebListbar.SelectedGroup +  "," + (this.rp.Groups.Count > 0 ? this.rp.Groups[this.rp.SelectedGroup].Items.IndexOfItem(this.rp.SelectedItem) : -1) + "\">");

			string pstr = "position:";
			if (this.rp.Position == "absolute")
			{
				// For example, Top "10px" and Left "20px" give
				// "position:absolute;top:10px;left:20px;"; any other position leaves the outer div
				// with no position style at all.
				pstr += "absolute;top:" + this.rp.Top + ";left:" + this.rp.Left + ";";
							
			}
			else
			{
				pstr = "";
			}
			// The style sheet must be written before the groups, because it also fills js with the
			// group button registrations and defines the class names the groups and items use.
			this.RenderStyleSheet();	
			// Registers the selected group's top header cell; the ID format LBarID_groupID_top
			// matches the td ID that RenderGroup writes. This is skipped with no groups because
			// SelectedGroup would index an empty collection.
			if(rp.Groups.Count > 0)
				this.js += "iglbar_register(\"SelectedGroup\",\"" + this.LBarID + "\",\"" + 
					this.LBarID + "_" + this.rp.Groups[this.rp.SelectedGroup].ID + "_top\");\n";
			
			iwl("<div style=\"" + pstr + "\" onselectstart='javascript:{return false;}'>");
			iwl("<table id=\""+ this.LBarID + "\" Cellpadding=0 CellSpacing=0 border=\"0\" width=\"" + this.rp.UltraWebListbar.Width.ToString() +
				"\" height=\"" + this.rp.UltraWebListbar.Height.ToString()	+ "\">");
			indent();
			
			iwl("<tr style=\"width:100%;height:100%;\">");
			indent();
			System.Web.UI.WebControls.Unit width = this.rp.UltraWebListbar.BarWidth;
			iwl("<td Cellpadding=0 CellSpacing=0 width='" + width + "' height='100%'>");
			indent();
			
			// Works on a copy of the bar style so forcing the size to 100% does not change the
			// control's own Style.
			Style barStyle = new Style();
			barStyle.CopyFrom(this.rp.Style);
			
			barStyle.Height	= new System.Web.UI.WebControls.Unit("100%");
			// Width takes the same 100% unit as the height, so the inner bar table fills the bar
			// cell in both directions.
			barStyle.Width	= barStyle.Height;

			this.iwl("<table style='" + RendererBase.writeStyles(barStyle,"") + "' cellpadding=0 cellspacing=0>");
			indent();

			iwl("<tr style=\"width:100%;height:100%\">");
			indent();
			iwl("<td style=\"width:100%;height:100%\">");
			indent();
			iwl("<table border=\"0\" width=\"100%\" height=\"100%\" cellspacing=0 cellpadding=0>");
			indent();
			iwl("<tr valign=\"top\">");
			indent();
			iwl("<td style=\"width:100%;\" valign=\"top\">");
			indent();
			iwl("<table border=\"0\" style=\"width:100%\" cellpadding=0 cellspacing=0>");
			indent();
			
			// Every group is written into the top section; RenderGroup hides those that come after
			// the selected group.
			for (int x = 0; x<this.rp.Groups.Count;x++)
			{
				RenderGroup("top",this.rp.Groups[x]);
			}
			
			outdent();
			iwl("</table>");
			outdent();
			iwl("</td>");
			outdent();
			iwl("");
			
			// At design time with no groups, a placeholder caption is shown so the empty control
			// is still visible on the design surface.
			if (this.rp.UltraWebListbar.Site!=null && this.rp.UltraWebListbar.Site.DesignMode && this.rp.Groups.Count <= 0)
				iwl("<div style='font-size:10' align='center'>Infragistics <br> UltraWebListbar</div>");
			
			iwl("<tr valign=\"top\" >");
			
			indent();
			
			// The item area height comes from the selected group's GroupStyle and falls back to
			// DefaultGroupStyle when that height is empty, including when there are no groups.
			System.Web.UI.WebControls.Unit height = (this.rp.Groups.Count > 0) ? this.rp.UltraWebListbar.Groups[this.rp.UltraWebListbar.SelectedGroup].GroupStyle.Height : System.Web.UI.WebControls.Unit.Empty;
			if (height == System.Web.UI.WebControls.Unit.Empty)
				height = this.rp.UltraWebListbar.DefaultGroupStyle.Height;
			iwl("<td height=\"" + height.ToString() + "\">");
			indent();
			iwl("<table style=\"height:100%; width:100%\" cellspacing=0 cellpadding=0>");
			indent();
			iwl("<tr style=\"height:100%\" valign=\"top\">");
			indent();
			iwl("<td style=\"height:100%\" >");
			indent();
			// The class LBarID + selectedIndex + "grp" refers to the per-group "grp" rule that
			// RenderStyleSheet always writes, using either the group's own style or
			// DefaultGroupStyle.
			iwl("<table id='" + this.LBarID + "_Items' class=" + this.LBarID + this.rp.SelectedGroup + "grp" + " style=\"");
			if (this.rp.UltraWebListbar.Site!=null && this.rp.UltraWebListbar.Site.DesignMode && this.rp.Groups.Count <= 0)
			{
				Style gs = (this.rp.Groups[this.rp.SelectedGroup]==null)?null:this.rp.Groups[this.rp.SelectedGroup].GroupStyle;
				if (gs == null || RendererBase.writeStyles(gs,"") == "")
					gs = this.rp.DefaultGroupStyle;	
				if (this.rp.Groups.Count > 0)
					iwl(RendererBase.writeStyles(gs,"\n"));
			}
			iwl(" height:100%;width:100%;\" cellspacing=0 cellpadding=0>");
			indent();
			iwl("<tr style=\"height:100%\" valign=\"top\">");
			indent();
			iwl("<td style=\"height:100%\">");
			indent();
			// All groups' item panels are emitted here; RenderItems hides every panel except the
			// selected group's.
			for (int x = 0; x<this.rp.Groups.Count;x++)
			{
				RenderItems(this.rp.Groups[x]);				
			}
			outdent();
			iwl("</td>");
			outdent();
			iwl("</tr>");
			outdent();
			iwl("</table>");
			outdent();
			iwl("</td>");
			outdent();
			iwl("</tr>");
			outdent();
			iwl("</table>");
			outdent();
			iwl("");
			outdent();
			iwl("");

			// The bottom section is hidden when there are no groups or when the selected group is
			// the last one. With 3 groups and group 2 selected, 2 + 1 == 3 gives "none"; with
			// group 0 selected it is shown.
			string botoffstr = "none";
			if (this.rp.Groups.Count > 0)
				botoffstr = (this.rp.UltraWebListbar.SelectedGroup + 1 == this.rp.Groups.Count)? "none": "''";

			iwl("<tr id=\"" + this.LBarID + "_BotGroup\" style=\"display:" + botoffstr + "\" valign=\"bottom\">");
			indent();
			iwl("<td style=\"width:100%\" valign=\"bottom\">");
			indent();	
			iwl("<table border=\"0\" style=\"width:100%;\" cellpadding=0 cellspacing=0>");
			indent();
			// Every group is written again for the bottom section; RenderGroup shows only those
			// after the selected group here, so each header is visible in exactly one section.
			for (int x = 0; x<this.rp.Groups.Count;x++)
				RenderGroup("bottom",this.rp.Groups[x]);
			iwl("</table>");
			outdent();
			iwl("</td>");
			outdent();
			iwl("</tr>");
			outdent();
			iwl("</table>");
			outdent();
			iwl("</td>");
			outdent();
			iwl("</tr>");
			outdent();
			iwl("</table>");
			outdent();
			iwl("</td>");

			// When the bar does not take the full width, a second cell holds an inline frame that
			// item clicks can target. Its ID LBarID_InnerFrame is the default target that
			// RenderItem uses.
			if (this.rp.BarWidth != new System.Web.UI.WebControls.Unit("100%"))
			{
				iwl("<td valign=top style=\"width:100%;height:400px\">");
				indent();
				string innerHref = "";
				if (this.rp.SelectedItem != null)
				{
					string target = this.rp.SelectedItem.TargetFrame;
					// The frame starts on the selected item's URL only when that item targets the
					// default frame; an item with a named target leaves the frame src empty.
					if ( target == null || target == "" || target == "default")
					{
						innerHref = this.rp.UltraWebListbar.SelectedItem.TargetUrl;
					}
				}
				iwl("<iframe id=\"" + this.LBarID + "_InnerFrame\" src='" + EncodeAttribute(innerHref) + "' width=\"100%\" height=\"" + this.rp.UltraWebListbar.Height + "\"></IFRAME>");
				outdent();
				iwl("</td>");
			}
			
			iwl("");
			outdent();
			iwl("</table>");
			iwl("</div>");

			// The client script goes after all markup so the registered element IDs already exist
			// in the document, and after RenderGroup and RenderItem have finished adding to js.
			this.RenderClientScript();
		}		

		/// <summary>
		/// HTML-escapes a value for use inside an attribute, with null becoming an empty string.
		/// The ampersand is replaced first so the entities added by later replacements are not
		/// escaped again; for example a"b&amp;c becomes a&amp;quot;b&amp;amp;c.
		/// </summary>
		private static string EncodeAttribute(string value)
		{
			if (value == null)
				return "";
			return value.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		/// <summary>
		/// Escapes a value for a JavaScript string literal, with null becoming an empty string. The
		/// backslash is doubled first so the escapes added after it stay intact; for example it's
		/// becomes it\'s and a newline becomes \n.
		/// </summary>
		private static string EncodeScriptString(string value)
		{
			if (value == null)
				return "";
			return value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		internal void RenderClientScript()
		{
			wl("<script language=\"javascript\">");
			wl(this.js);
			wl("</script>");
		}

		/// <summary>
		/// Renders a style sheet for a listbar
		/// </summary>
		internal void RenderStyleSheet()
		{
			wl();
			wl("<style type=\"text/css\">");

			// Six bar-wide classes are written under the names LBarID + defItem, selItem, hovItem,
			// defGroup, selGroup and hovGroup. These are the last fallback in every chain that
			// picks a class name for a group or an item.
			wl("." + this.LBarID + "defItem");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultItemStyle,"\n"));
			wl("}");
			
			wl("." + this.LBarID + "selItem");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultItemSelectedStyle,"\n"));
			wl("}");
			
			wl("." + this.LBarID + "hovItem");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultItemHoverStyle,"\n"));
			wl("}");
			
			wl("." + this.LBarID + "defGroup");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultGroupButtonStyle,"\n"));
			wl("}");

			wl("." + this.LBarID + "selGroup");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultGroupButtonSelectedStyle,"\n"));
			wl("}");
			
			wl("." + this.LBarID + "hovGroup");
			wl("{" + RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultGroupButtonHoverStyle,"\n"));
			wl("}");



			// Per-group classes are named LBarID + groupIndex + suffix and are written only when
			// the group's style produces CSS text; for a bar "LB", group 1's default item rule is
			// .LB1defItem.
			for (int x = 0; x<this.rp.Groups.Count;x++)
			{
				Group g = this.rp.Groups[x];
				Style s = g.DefaultItemStyle;
				
				if (RendererBase.writeStyles(s,"") != "")
				{
					wl("." + this.LBarID + x + "defItem");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");
				}		
				
				s = g.DefaultItemHoverStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					wl("." + this.LBarID + x + "hovItem");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");
				}
										

				s = g.DefaultItemSelectedStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					wl("." + this.LBarID + x + "selItem");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");
				}
				
				
				string cname;
				s = g.ButtonStyle;
				// A group button counts as styled when it produces CSS text or names a CssClass,
				// and a named CssClass replaces the generated class. Both the top and bottom
				// header cells of the group are registered, because each header is rendered in
				// both sections.
				if (s != null && (RendererBase.writeStyles(s,"") != "" || (s.CssClass != null && s.CssClass.Length>0)))
				{
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+x+"def";
					this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
					wl("." + this.LBarID + x + "def");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");					
				}
				else
				{
					// An unstyled group button registers the bar-wide default class (or its
					// CssClass) and writes no per-group rule.
					s = this.rp.UltraWebListbar.DefaultGroupButtonStyle;
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+"defGroup";

					this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
				}
				
				// The "grp" rule is written for every group, falling back to DefaultGroupStyle,
				// because the item table's class in RenderGroups always refers to it.
				s = g.GroupStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					wl("." + this.LBarID + x + "grp");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");					
				}
				else
				{
					wl("." + this.LBarID + x + "grp");
					wl("{" + RendererBase.writeStyles(this.rp.DefaultGroupStyle,"\n"));
					wl("}");					
				}
				
				
				// Unlike the default button style, the hover style is treated as set only when it
				// produces CSS text; a CssClass alone falls through to the bar-wide hover class.
				s = g.ButtonHoverStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+x+"hov";
					this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
					wl("." + this.LBarID + x + "hov");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");					
				}
				else
				{
					s = this.rp.UltraWebListbar.DefaultGroupButtonHoverStyle;
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+"hovGroup";
					this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
				}

				// The selected button style follows the same rule as hover: only when it produces
				// CSS text is its CssClass or the per-group sel class used.
				s = this.rp.Groups[x].ButtonSelectedStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+x+"sel";
					this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
					wl("." + this.LBarID + x + "sel");
					wl("{" + RendererBase.writeStyles(s,"\n"));
					wl("}");
				}
				else
				{
					s = this.rp.UltraWebListbar.DefaultGroupButtonSelectedStyle;
					cname = (s.CssClass != null && s.CssClass.Length>0)?s.CssClass:this.LBarID+"selGroup";
					this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + g.ID +"_top\",\"" + cname + "\");\n";
					this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + g.ID +"_bottom\",\"" + cname + "\");\n";
				}
				
				this.RenderItemStyleSheet(x);
			}
			wl("</style>");		
		}
		
		/// <summary>
		/// Renders a style sheet for an item on the listbar
		/// </summary>
		/// <param name="x">Index specifying the group the item is in</param>
		private void RenderItemStyleSheet(int x)
		{
			// Each item gets a class prefix of LBarID + groupIndex + itemIndex, so group 0 item 3
			// of bar "LB" gives LB03def, LB03hov and LB03sel. Registrations target the item div ID
			// LBarID_groupIndex_itemID written by RenderItem.
			for (int y=0; y < this.rp.Groups[x].Items.Count; y++)
			{
				Style s = this.rp.Groups[x].Items[y].DefaultStyle;
				string ename = this.LBarID + x + y;
				
				if (RendererBase.writeStyles(s,"") != "")
				{
					this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + ename + "def\");\n";					
					wl("." + ename + "def");
					wl("{" + RendererBase.writeStyles(s,""));
					wl("}");										
				}
				else 
				{
					// Without an item style, the item is registered with the group's defItem class
					// if the group defines one, otherwise with the bar-wide defItem class; hover
					// and selected use the same three-level fallback.
					if (RendererBase.writeStyles(this.rp.Groups[x].DefaultItemStyle,"") != "")
					{
						this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+x+"defItem\");\n";
					}
					else
					{
						this.js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+"defItem\");\n";
					}
				}

				s = this.rp.Groups[x].Items[y].HoverStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + ename + "hov\");\n";										
					wl("." + ename + "hov");
					wl("{" + RendererBase.writeStyles(s,""));
					wl("}");										
				}	
				else 
				{
					if (RendererBase.writeStyles(this.rp.Groups[x].DefaultItemHoverStyle,"") != "")
					{
						this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+x+"hovItem\");\n";
					}
					else
					{
						this.js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+"hovItem\");\n";
					}
				}
				
				s = this.rp.Groups[x].Items[y].SelectedStyle;
				if (RendererBase.writeStyles(s,"") != "")
				{
					this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + ename + "sel\");\n";															
					wl("." + ename + "sel");
					wl("{" + RendererBase.writeStyles(s,""));
					wl("}");										
				}
				else 
				{
					if (RendererBase.writeStyles(this.rp.Groups[x].DefaultItemSelectedStyle,"") != "")
					{
						this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+x+"selItem\");\n";
					}
					else
					{
						this.js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + x + "_" + this.rp.Groups[x].Items[y].ID + "\",\"" + this.LBarID+"selItem\");\n";
					}
				}
			}
		}

		/// <summary>
		/// Renders the specified group
		/// </summary>
		protected override void RenderGroup(string pos, Group group)
		{
			// The group's position in the collection decides its visibility, its class names and
			// the index passed to the click handler.
			int ind = this.rp.Groups.IndexOfGroup(group);
			bool dstyle = false;
			string dstr = "display: none;";
			Style s;
			string bstyle = "";
			string state = "def";

			// Groups up to the selected one show at the top, the rest at the bottom
			if (ind <= this.rp.UltraWebListbar.SelectedGroup)
			{
				if (pos == "top")
					dstr = "display: \"\";";
			}
			else if (pos == "bottom")
			{
				dstr = "display: \"\";";
			}

			this.indent();

			// The selected group uses its selected button style and the "sel" state; every other
			// group uses its normal button style and "def".
			if (this.rp.UltraWebListbar.SelectedGroup != ind)
			{
				s = group.ButtonStyle;
				state = "def";
			}
			else
			{
				s = group.ButtonSelectedStyle;
				state = "sel";
			}
			
			// These names must match the rules RenderStyleSheet writes: LBarID + index + state
			// when the group's own style has CSS text, otherwise the bar-wide LBarID + state +
			// "Group".
			if (RendererBase.writeStyles(s,"") != "")
			{
				bstyle = this.LBarID + ind + state;
				dstyle = true;				
			}
			else
			{
				bstyle = this.LBarID + state + "Group";
			}

			// A non-empty CssClass on the group's style takes precedence over the generated name.
			// When that style is null, the matching bar default is used instead, and its CssClass,
			// if any, is applied.
			if (s != null)
			{
				if (s.CssClass != null && s.CssClass.Length>0)
					bstyle = s.CssClass;
			}
			else 
			{
				if (this.rp.UltraWebListbar.SelectedGroup != ind)
				{
					s = this.rp.UltraWebListbar.DefaultGroupButtonStyle;
				}
				else
				{
					s = this.rp.DefaultGroupButtonSelectedStyle;
				}
			
				if (s != null && s.CssClass != null && s.CssClass.Length>0)
				{
					bstyle = s.CssClass;
				}
			}

			this.iwl("<tr style='" + dstr + "' id=\"" + this.LBarID + "_" + pos + "_" + group.ID +"\"");

			// A click passes the bar ID, the group index, the group count and the postBackGroup
			// flag in lowercase JavaScript form to the client handler that switches groups.
			this.iwl(" onClick='javascript:iglbar_adjust(\"" + this.LBarID + "\"," + this.rp.Groups.IndexOfGroup(group) + "," + this.rp.Groups.Count + "," + this.postBackGroup.ToString().ToLower() + ")'>");

			// The cell ID puts the group ID before the position (LBarID_groupID_top), matching the
			// registrations from RenderStyleSheet, while the row ID above puts the position first.
			this.iwl("<td style=\"height:" + s.Height + ";width:100%\" id=\"" + this.LBarID + "_" + group.ID +"_" + pos + "\"");
			
			// At design time the style is inlined on the cell as well as set through the class.
			if (this.rp.UltraWebListbar.Site != null && this.rp.UltraWebListbar.Site.DesignMode)
			{
				this.iwl("style=\"" + (dstyle ? RendererBase.writeStyles(group.ButtonStyle,"") : RendererBase.writeStyles(this.rp.UltraWebListbar.DefaultGroupButtonStyle,"")) + "\"");
			}
			
			this.iwl(" class=" + bstyle + 
				" onmouseover='javascript:iglbar_hoverStyle(this,\"" + this.LBarID+"_"+group.ID+"\")'");
			this.iwl(" onmouseout='javascript:iglbar_defStyle(this)' align=" + group.TextAlign + ">");
			
			this.iwl("<div " + (this.rp.UltraWebListbar.NoWrap?"nowrap":"") + ">");
			// Group text is HTML-encoded so markup characters in it appear as text.
			this.iwl(HttpUtility.HtmlEncode(group.Text));
			this.iwl("</div>");
			this.iwl("");
			this.outdent();
		}
	
		/// <summary>
		/// Renders the items in a given group
		/// </summary>
		protected override void RenderItems(Group group)
		{
			Items items = group.Items;
			
			int ind = this.rp.Groups.IndexOfGroup(group);
			string dstr = "display:none;";
			// Only the selected group's item panel is visible; the others are rendered hidden with
			// the ID LBarID_Items_groupIndex.
			if (this.rp.UltraWebListbar.SelectedGroup == ind)
				dstr = "display: \"\";";
			this.iwl("<div style='overflow:auto;width:100%;height:100%;Padding:2px;" + dstr + "'" + " id=\"" + this.LBarID + "_Items_" + this.rp.Groups.IndexOfGroup(group) + "\">");
			this.indent();
			for(int y=0;y<items.Count;y++)
			{
				this.RenderItem(ind,items[y]);
			}
			this.outdent();
			this.iwl("</div>");
		}

		/// <summary>
		/// Renders an item
		/// </summary>
		protected override void RenderItem(int ind,Item item)
		{
			bool iconstyle,  itemstyle;
			bool s = false;
			string target = "";
			string sstr = "";
			target = item.TargetFrame;
			// itemstyle is false only when the selection style resolves to DefinedInGroup; the
			// group's setting wins unless it is NotSet, in which case the bar's setting applies.
			// When false, item styles go on the image rather than on the item div.
			if (rp.Groups[ind].ItemSelectionStyle == ItemSelectionStyle.NotSet)
				itemstyle = (this.rp.UltraWebListbar.ItemSelectionStyle == ItemSelectionStyle.DefinedInGroup?false:true);
			else // is set
				itemstyle = (rp.Groups[ind].ItemSelectionStyle == ItemSelectionStyle.DefinedInGroup?false:true);
			
			// Get the size of the icons
			if (this.rp.Groups[ind].ItemIconStyle == ItemIconStyle.NotSet)
				iconstyle = (this.rp.UltraWebListbar.ItemIconStyle == ItemIconStyle.Small)?true:false;
			else
				iconstyle = (this.rp.Groups[ind].ItemIconStyle == ItemIconStyle.Small)?true:false;
					
			// Class names use the same LBarID + groupIndex + itemIndex prefix as
			// RenderItemStyleSheet, so both methods must keep the same format.
			string defstr = this.LBarID + ind + this.rp.Groups[ind].Items.IndexOfItem(item) + "def";
			
			sstr = String.Copy(defstr);

			// The selected item is registered under its div ID when styles go on the item, or
			// under its image ID when they go on the image. Its class falls back from the item's
			// own sel rule to the group's selItem and then to the bar's selItem.
			if (item == this.rp.UltraWebListbar.SelectedItem)
			{
				s = true;
				if (itemstyle == true)
					this.js += "iglbar_register(\"SelectedItem\",\"" + this.LBarID + "\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "\");\n";
				else 
					this.js += "iglbar_register(\"SelectedItem\",\"" + this.LBarID + "\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\");\n";
				sstr = this.LBarID + ind + this.rp.Groups[ind].Items.IndexOfItem(item) + "sel";
				if (RendererBase.writeStyles(item.SelectedStyle,"") == "")
				{
					sstr = this.LBarID+ind+"selItem";
					if (RendererBase.writeStyles(rp.Groups[ind].DefaultItemSelectedStyle,"") == "")
					{
						sstr = this.LBarID+"selItem";
					}
				}
			}			
			// When the item has no default style, the class falls back to the group's defItem and
			// then to the bar's defItem.
			if (RendererBase.writeStyles(item.DefaultStyle,"") == "")
			{
				defstr = this.LBarID + ind + "defItem";
				if (RendererBase.writeStyles(rp.Groups[ind].DefaultItemStyle,"") == "")
				{
					defstr = this.LBarID + "defItem";
				}
			}
			// An empty or "default" target sends navigation to the bar's inline frame.
			if ( target == null || target=="" || target=="default")
				target = this.LBarID + "_InnerFrame";
			
			// The selected class is used on the div only when the item is selected and styles are
			// applied to the item div; otherwise the default class is used.
			iwl("<div class=" + ((s && itemstyle!=false)?sstr:defstr));
			iwl(" onmouseover='javascript:iglbar_hoverImage(this," + itemstyle.ToString().ToLower() + ")'");
			iwl(" onmouseout='javascript:iglbar_defImage(this," + itemstyle.ToString().ToLower() + ")'");
			// The URL and target are escaped for a JavaScript string first and then for the
			// single-quoted HTML attribute, because the value sits in a string literal inside the
			// onmousedown attribute.
			iwl(" onmousedown='javascript:iglbar_selImage(this," + itemstyle.ToString().ToLower() + "," + postBackItem.ToString().ToLower() + "),iglbar_navigate(this,\"" + EncodeAttribute(EncodeScriptString(item.TargetUrl))  + "\",\"" + EncodeAttribute(EncodeScriptString(target)) + "\"," + itemstyle.ToString().ToLower() + "," + this.postBackItem.ToString().ToLower() + ")'");
			iwl(" align=\"" + item.Align + "\" id=\"" + this.LBarID + "_" + ind + "_" + item.ID + "\"");
			
			if (this.rp.UltraWebListbar.NoWrap)
				this.w(" nowrap ");
			
			this.iwl(">");
			
			this.indent();
			
			string imname = this.rp.ImageDirectory + item.Image;
			// The selected image path is registered so the client can swap it in; the selected
			// item also starts with that image.
			if (item.SelectedImage != "" && item.SelectedImage != null && item.SelectedImage.Length>0)
			{				
				js += "iglbar_register(\"SelectedImage\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\",\"" + this.rp.ImageDirectory + item.SelectedImage + "\");\n";
				if (this.rp.SelectedItem == item)
					imname = item.SelectedImage;
			}
			// The image tag is emitted only when a name follows the image directory, so an item
			// with no Image and no selected image renders no img element.
			if (imname != null && imname.Length > 0 && imname !="" && imname != this.rp.ImageDirectory)
			{
				js += "iglbar_register(\"Image\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\",\"" + this.rp.ImageDirectory + item.Image + "\");\n";
				this.iwl("<img");
				if (itemstyle == false)
					this.iwl("class=" + (s?sstr:defstr));
				iwl(" id=\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\" " + this.writeItemImage(item));
				js += "iglbar_register(\"DefaultStyle\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\",\"" + defstr + "\");\n";
				
				// When styles go on the image, the image also gets its own hover and selected
				// registrations, using the same three-level fallback as the item classes.
				if (itemstyle == false)
				{
					string hov = this.LBarID + ind + rp.Groups[ind].Items.IndexOfItem(item) + "hov";					
					if (RendererBase.writeStyles(item.HoverStyle,"") == "")
					{
						hov =  this.LBarID + ind + "hovItem";
						if (RendererBase.writeStyles(this.rp.Groups[ind].DefaultItemHoverStyle,"") == "")
						{
							hov =  this.LBarID + "hovItem";
						}
					}
					
					js += "iglbar_register(\"HoverStyle\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\",\"" + hov + "\");\n";
					
					sstr = this.LBarID + ind + rp.Groups[ind].Items.IndexOfItem(item) + "sel";
					if (RendererBase.writeStyles(item.SelectedStyle,"") == "")
					{
						sstr = this.LBarID+ind+"selItem";
						if (RendererBase.writeStyles(this.rp.Groups[ind].DefaultItemSelectedStyle,"") == "")
						{
							sstr = this.LBarID+"selItem";
						}
					}
					
					js += "iglbar_register(\"SelectedStyle\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "_img\",\"" + sstr + "\");\n";
				}
				
				
				this.iwl(" align=\"" + this.rp.UltraWebListbar.AlignToString(this.rp.UltraWebListbar.ImageTextAlign) + "\">");
			}

			// If "Small" and no image then strech empty space

				if (iconstyle == false)
					iwl("<br>");
			
			// With anchors enabled and a non-empty URL, the text is wrapped in a real link whose
			// click also notifies the client handler with the bar ID, the item ID and the
			// postBackItem flag.
			if (this.rp.UltraWebListbar.RenderAnchors && item.TargetUrl != "")
			{
				iwl("<a href=\"" + EncodeAttribute(item.TargetUrl) + "\" target=\"" + EncodeAttribute(item.TargetFrame) + "\" onclick='javascript:iglbar_itemClicked(\"" + this.LBarID + "\",\"" + this.LBarID + "_" + ind + "_" + item.ID + "\"," + this.postBackItem.ToString().ToLower() + ")'>");
			}
			
			// Item text is HTML-encoded so markup characters in it appear as text.
			iwl(HttpUtility.HtmlEncode(item.Text));

			if (this.rp.UltraWebListbar.RenderAnchors && item.TargetUrl != "")
				iwl("</a>");

			this.outdent();
			this.iwl("</div>");
		}
	}
}
