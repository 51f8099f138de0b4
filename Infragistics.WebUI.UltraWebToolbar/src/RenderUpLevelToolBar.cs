/*
 * Builds the uplevel HTML for one toolbar. Toolbar drives the output in this order: the base
 * stylesheet, then an optional hidden field holding the selection indices, then this class's own
 * stylesheet. After those it writes a positioned DIV wrapping a TABLE, a drag handle, one cell
 * group per item chosen by its runtime type, and finally a script block of igtbar_register calls
 * built by CreateRegistration and RegisterObject. All output goes through the shared writer
 * helpers (iw, iwl, w, wl, indent, outdent), and every method reads toolbar and item data from the
 * shared props. Client elements are identified as toolbar ID + "_" + item ID, so the markup ids
 * and the registration keys must stay in step.
 */
using System;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Shared;
namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// ToolBar uplevel renderer.
	/// </summary>
	public class RenderUpLevelToolBar : ToolBarRendererBase
	{
		/// <summary>
		/// Raised through OnChange; OnBoundChange forwards any EventHandler-shaped notification to
		/// it.
		/// </summary>
		public event System.EventHandler Change;

		/// <summary>
		/// Checks for null so that raising the event with no subscribers does not throw.
		/// </summary>
		protected void OnChange( EventArgs e )
		{
			if ( Change != null )
				Change( this, e );
		}

		/// <summary>
		/// Ignores the sender and its arguments and re-raises Change with EventArgs.Empty, so
		/// subscribers always see this renderer as the sender.
		/// </summary>
		private void OnBoundChange( System.Object sender, EventArgs e )
		{
			// raise the OnChange event, to allow for event handling
			OnChange( EventArgs.Empty );
		}
		
		/// <summary>
		/// Attribute added to the TD and DIV tags of buttons, labels, separators and groups;
		/// returning false from onselectstart stops the browser from selecting their text when the
		/// user drags over them.
		/// </summary>
		private string mDisable = "onselectstart='javascript:{return false;}'";

		public RenderUpLevelToolBar()
		{

		}

		/// <summary>
		/// Keeps the props passed in, because every render method dereferences props for the
		/// toolbar, its items and its position.
		/// </summary>
		public RenderUpLevelToolBar( RenderProps props ) : base(props)
		{
			this.props = props;
		}


		// Method that creates stylesheet for Toolbar and all its items
		internal override string RenderStyleSheet() 
		{
			// Get StringBuilder
			StringBuilder sb = new StringBuilder();

			// Render all styles
			sb.Append( "\n" );
			// Emits the opening tag as <style type = text/css>, with the attribute value unquoted.
			sb.Append( "<style " + "type " + "= " + "text/css>\n" );

			// Render ToolBar default style
			sb.Append( "." + props.Toolbar.DefaultStyleName + "\n" );
			sb.Append( "{\n" );
			// writeStyles joins the style's properties with the given separator; "\n" puts one per
			// line here, while Toolbar passes "" to get a single inline style attribute.
			sb.Append( RenderUpLevelToolBar.writeStyles( props.Toolbar.DefaultStyle, "\n" ) );
			sb.Append( "}\n" );
			sb.Append( "\n" );

			// Render ToolBar Selected style
			sb.Append( "." + props.Toolbar.SelectedStyleName + "\n" );
			sb.Append( "{\n" );
			sb.Append( RenderUpLevelToolBar.writeStyles( props.Toolbar.SelectedStyle, "\n" ) );
			sb.Append( "}\n" );
			sb.Append( "\n" );

			// Render ToolBar Hover style
			sb.Append( "." + props.Toolbar.HoverStyleName + "\n" );
			sb.Append( "{\n" );
			sb.Append( RenderUpLevelToolBar.writeStyles( props.Toolbar.HoverStyle, "\n" ) );
			sb.Append( "}\n" );

			// Render ToolBar item styles
			for ( int i=0; i < props.Items.Count; i++ )
			{
				// Items that are not TBObject add no rules; each TBObject writes its own CSS rules
				// through CreateStyleSheet.
				object obj = props.Items[i];

				if ( obj is TBObject )
				{
					sb.Append( ((TBObject)obj).CreateStyleSheet("\n")  );
				}
			}

			sb.Append("</style>\n");

			// Return StringBuilder contents as a string
			return sb.ToString();

		}

		// Method that creates registration script for Toolbar and all its items
		private string CreateRegistration()
		{

			StringBuilder sb = new StringBuilder();
            int i;

			// Register Toolbar properties
			sb.Append("igtbar_register(\"OnTop\",\"" + props.Toolbar.ID + "\"," + props.OnBottom.ToString().ToLower() + ");\n" );
			sb.Append("igtbar_register(\"PostBackButton\",\"" + props.Toolbar.ID + "\"," + props.Toolbar.PostBackButton.ToString().ToLower()+ ");\n" );
			sb.Append("igtbar_register(\"PostBackGroup\",\"" + props.Toolbar.ID + "\"," + props.Toolbar.PostBackGroupButton.ToString().ToLower()+ ");\n" );		

			// Iterate over the ToolBar's Items collection and render all properties
			for(i=0; i< props.Toolbar.Items.Count; i++)
			{
				object obj = props.Toolbar.Items[i];
				// RegisterObject returns an empty string for items that are not TBObject, so such
				// items add nothing to the script.
				sb.Append( RegisterObject(obj));			
			}

			return sb.ToString();
		}

		// Method that registers all the ToolBar's properties.
		private string RegisterObject(object obj)
		{

			// Registration script, to be returned
			string Registrationsb = "";

			// If it's not a TBObject, bail out
			if( !(obj is TBObject) )
				return Registrationsb;

			// Grab local copy
			TBObject tbo = (TBObject)obj;

			// If it's a TBButtonGroup, call RegisterObject on all of it's Buttons
			if(tbo is TBButtonGroup )
			{
				// Recurses into each button of the group first, so every button's own Selected,
				// style and image registrations come before the group's SelectedButton entry.
				int i;
				for(i=0; i<((TBButtonGroup)obj).Buttons.Count; i++)
				{
					Registrationsb += RegisterObject( ((TBButtonGroup)obj).Buttons[i] );				
				}	
						
				
				TBarButton VisibleButton = ((TBButtonGroup)obj).SelectedButton;
                if (VisibleButton != null)
                {
                    // Example: toolbar "tb", group "g1", selected button "b2" yields
                    // igtbar_register("SelectedButton","tb_g1","tb_b2"); and then
                    // igtbar_register("Selected","tb_b2",true);. With no selected button, nothing
                    // is registered for the group itself.
                    Registrationsb += "igtbar_register(\"SelectedButton\",\"" + props.Toolbar.ID + "_" + tbo.ID + "\",\"" +
                        props.Toolbar.ID + "_" + (((TBButtonGroup)obj).SelectedButton != null
                        ? ((TBButtonGroup)obj).SelectedButton.ID
                        : "null")
                        + "\");\n";
                    Registrationsb += "igtbar_register(\"Selected\",\"" + props.Toolbar.ID + "_" + VisibleButton.ID + "\",true);\n";
                }
			}
			else
			{
				// If it's a TBarButton and it's selected, Register Selected.
				if( tbo is TBarButton && ((TBarButton)tbo).Selected == true )
				{
					// The key toolbar ID + "_" + item ID matches the id attribute that
					// RenderButton writes on the button's div, which links the script entries to
					// the elements.
					Registrationsb += "igtbar_register(\"Selected\",\"" + props.Toolbar.ID + "_" + ((TBarButton)tbo).ID + "\",true);\n";
				}

				// Register the Style
				if( ValidateStyle(tbo.GetDefaultCssClassName()) )
				{
					// Style entries are skipped when ValidateStyle rejects the class name (null,
					// empty or "none" in any case).
					Registrationsb += "igtbar_register(\"DefaultStyle\",\"" + props.Toolbar.ID + "_" + tbo.ID + "\",\"" + tbo.GetDefaultCssClassName() + "\");\n";
				}

				// Register the HoverStyle
				if( ValidateStyle(tbo.GetHoverCssClassName()) )
				{
					Registrationsb += "igtbar_register(\"HoverStyle\",\"" + props.Toolbar.ID + "_" + tbo.ID + "\",\"" + tbo.GetHoverCssClassName() + "\");\n";
				}
		
				// Register the SelectedStyle
				if( ValidateStyle(tbo.GetSelectedCssClassName()) )
				{
					Registrationsb += "igtbar_register(\"SelectedStyle\",\"" + props.Toolbar.ID + "_" + tbo.ID + "\",\"" + tbo.GetSelectedCssClassName() + "\");\n";
				}

				// Register the DefaultImage
				if( tbo.HasDefaultImage )
				{
					// The image directory and the file name are joined with no separator added, so
					// a directory of "images/" and an image "open.gif" give "images/open.gif".
					Registrationsb += "igtbar_register(\"DefaultImage\",\"" 
						+ props.Toolbar.ID + "_" + tbo.ID + "\",\"" 
						+ props.Toolbar.ImageDirectory  + tbo.GetDefaultImage() + "\");\n";
				}
		
				// Register the Selected Image
				if( tbo.HasSelectedImage )
				{
					Registrationsb += "igtbar_register(\"SelectedImage\",\""
						+ props.Toolbar.ID + "_" + tbo.ID + "\",\"" 
						+ props.Toolbar.ImageDirectory 
					+ tbo.GetSelectedImage()
						+ "\");\n";
				}

				// Register the Hover Image
				if( tbo.HasHoverImage )
				{
					Registrationsb += "igtbar_register(\"HoverImage\",\""
						+ props.Toolbar.ID + "_" + tbo.ID + "\",\"" 
						+ props.Toolbar.ImageDirectory  
						+tbo.GetHoverImage() 
						+ "\");\n";
				}
			}

			// Return the registration script for output
			return Registrationsb;

		}
		
		/// <summary>
		/// Returns false for null, an empty string or "none" in any letter case, and true for
		/// everything else. This is the only style check here that also rejects null and empty; the
		/// "NONE" checks in the render methods use String.Compare alone.
		/// </summary>
		private bool ValidateStyle( string sstyle ) 
		{
			// Compare to "none", ignoring case
			if( sstyle == null || sstyle.Length == 0 || String.Compare( sstyle, "none", true ) == 0)
				return false;

			return true;
		}
		
		public override string RenderGeneralJavaScript()
		{
			StringBuilder sb = new StringBuilder();
			// Writes a script include pointing at props.ClientFileName; the igtbar_ functions
			// called from the markup are expected to be defined by that file.
			sb.Append( "<script Language=\"JavaScript\" src=\"" + props.ClientFileName + "\"></script>\r\n" );

            return sb.ToString();
		}
		

        public override string RenderSpecificJavaScript()
        {
            string s = "";
            s += "<script Language=\"javascript\"> <!--" + newLine;
            // Declares a page-global variable named after the toolbar ID, e.g. var tb1UniqueID =
            // "...", that holds the control's UniqueID.
            s += "\tvar " + props.Toolbar.ID + "UniqueID = \"" +  props.Toolbar.UniqueID + "\";" + newLine;
            s += "--> " + newLine + "</script>" + newLine;
            return s;
        }

		// This method renders the items of one particular toolbar
		public override void RenderItems()
		{
			// Renders only the top-level props.Items; group buttons are reached through
			// RenderCheckButton.
			Toolbar(props.Items);
		}


		/// <summary>
		/// Writes one TD containing a padded DIV with either a TEXTAREA (MultiLine) or an INPUT
		/// (SingleLine, Password).
		/// </summary>
		internal void RenderTextBox( Items items,int ind )
		{
			TBTextBox tbt = 
				(TBTextBox) items[ind];

			string style = tbt.GetCssClassName();

			iwl("<TD>");
			indent();
			iwl("<DIV style=\"padding:2px\">");		
			indent();

			switch(tbt.TextMode)
			{
				case(TextBoxMode.MultiLine):
					// We need to write off a separate textarea tag
					iw("<TEXTAREA");
					// Columns and Rows are written only when positive, so zero leaves the browser
					// defaults in place.
					if( tbt.Columns > 0 )
						w(" cols=\"" + tbt.Columns + "\"");
					if( tbt.Rows > 0 )
						w(" rows=\"" + tbt.Rows + "\"");				
					break;
				case(TextBoxMode.SingleLine):
				case(TextBoxMode.Password):
					// The type attribute is the enum name as text, e.g. "Password"; maxlength and
					// size follow only when positive.
					iw("<INPUT type =\"" + tbt.TextMode.ToString() + "\"");
					if( tbt.MaxLength > 0 )
						w(" maxlength = \""	+ tbt.MaxLength + "\"");			
					if( tbt.Columns > 0 )
						w(" size=\"" + tbt.Columns + "\"");
					break;
				default:
					break;
			}

			// ID and NAME are both toolbar ID + "_" + box ID, so the posted form field carries the
			// same name the client uses to find the element.
			w(" OnBlur=\"igtbar_textBoxChange(this)\"");
			w(" ID=\"" + props.Toolbar.ID + "_" + tbt.ID + "\" ");
			w(" NAME=\"" + props.Toolbar.ID + "_" + tbt.ID + "\" ");
			// The class attribute is left out when the class name equals "NONE" in any letter
			// case.
			if( String.Compare(style, "NONE", true) != 0 )
                w(" class= \"" + style + "\" ");							
			if( tbt.toolTip != null )
			{
				w(" TITLE = \"");
				w(tbt.toolTip);
				w("\" ");
			}
			
			// Only single-line and password boxes get a value attribute; multiline text is written
			// between the TEXTAREA tags below.
			if( tbt.text != null && tbt.TextMode != TextBoxMode.MultiLine ) 
			{
				w(" value= \"");
				w(HttpUtility.HtmlEncode(tbt.text));			
				w("\"");
			}
			
			w(">");

			// This is just to write off the multiline textbox tag
			if( tbt.TextMode == TextBoxMode.MultiLine )
				wl(HttpUtility.HtmlEncode(tbt.text) + "</TEXTAREA>");			
			wl("");
		
			outdent();
			iwl("</DIV>");
			
			outdent();
			iwl("</TD>");
		}


		/// <summary>
		/// Uses the default class unless the button is enabled, selected and has a selected class
		/// other than "NONE"; a disabled selected button keeps the default class.
		/// </summary>
		internal void RenderButton( TBarButton tbb, int ind )
		{
			string bstyle = tbb.GetDefaultCssClassName() ;
			
			if( tbb.Enabled && tbb.Selected && String.Compare(tbb.GetSelectedCssClassName(), "NONE", true) != 0 )
			{
				bstyle = tbb.GetSelectedCssClassName();
			}

			// Group membership, taken from Parent, decides which set of mouse handlers the div
			// gets.
			bool isPartOfGroup = tbb.Parent is TBButtonGroup;

			iwl("<td " + mDisable + ">");			
			indent();


			iwl("<div id=\"" + props.Toolbar.ID + "_" + tbb.ID + "\" ");

			// Without anchors, clicks navigate through igtbar_navigate on the div; with
			// RenderAnchors the navigation comes from the <a> tags written further down instead.
			if( !props.Toolbar.RenderAnchors )
			{
				iwl("onclick='javascript:igtbar_navigate(\"" + tbb.TargetFrame + "\",\"" + tbb.TargetURL + "\")' ");
			}
			iwl("onmouseover='igtbar_mouseOver(this," + tbb.Enabled.ToString().ToLower() + ")' ");

			// A standalone button gets mousedown and mouseout handlers, plus a mouseup handler
			// only when it is not a toggle button.
			if( !isPartOfGroup )
			{
				iwl("onmousedown='javascript:igtbar_ButtonDown(this," + tbb.Enabled.ToString().ToLower() + "," + tbb.ToggleButton.ToString().ToLower() + ")'");

				if ( !tbb.ToggleButton )
					iwl("onmouseup='javascript:igtbar_ButtonUp(this," + tbb.Enabled.ToString().ToLower() + ")'");

				iwl("onmouseout='javascript:igtbar_mouseOut(this," + tbb.Enabled.ToString().ToLower() + "," + tbb.ToggleButton.ToString().ToLower() + ")'");
			}
			else
			{	// if it is part of a group then call the routine which checks if 
				// the button is part of a group as well		
				iwl("onmouseout='javascript:igtbar_mouseOut(this," + tbb.Enabled.ToString().ToLower() + "," + tbb.ToggleButton.ToString().ToLower()+")' ");
				// A group button passes its group's client id (toolbar ID + "_" + group ID), which
				// is the id RenderCheckButton writes on the group's wrapper div.
				iwl("onmousedown='javascript:igtbar_groupButtonDown(this," + tbb.Enabled.ToString().ToLower() + ",\"" + props.Toolbar.ID + "_" + ((TBButtonGroup)tbb.Parent).ID + "\"," +tbb.ToggleButton.ToString().ToLower()+")'");
			}

			iw("style=\"padding:2px;\"");
            if( String.Compare(bstyle, "NONE", true) != 0 )
                w("class=\"" + bstyle + "\" ");

			if(	tbb.ToolTip != null && tbb.ToolTip.Length > 0 )
				w(" TITLE=\"" + tbb.ToolTip + "\" ");

			wl(">");

			indent();

			iwl("<div NOWRAP align = \"center\" style=\"padding:2px\">");		
			indent();

			// An image-only button opens its anchor here, before the image. A button with text
			// opens it before the span instead, and the close below runs whenever TargetURL is
			// set, so exactly one <a> is opened and closed.
			if ( props.Toolbar.RenderAnchors )
			{
				if( tbb.Text == null || tbb.Text.Length == 0  )
				{
					if( tbb.TargetURL !=null && tbb.TargetURL.Length > 0 )
					{
						iw("<a href='" + tbb.TargetURL  + "' target='" + tbb.targetFrame + "'");
						wl(" onclick='javascript:igtbar_ItemClicked(\"" + tbb.ID + "\")'>");						
					}
				}
			}

			// && binds tighter than ||, so this reads (Enabled && HasDefaultImage) || (Selected &&
			// HasSelectedImage). A selected image wins whenever the button is selected and has
			// one: a disabled, selected button with a selected image shows that image, not its
			// disabled image.
			if( tbb.Enabled && tbb.HasDefaultImage || tbb.Selected && tbb.HasSelectedImage )
			{
				iw("<img src=\"" + props.Toolbar.ImageDirectory + ((tbb.Selected && tbb.HasSelectedImage) ? tbb.SelectedImage : tbb.Image) + "\" ");
				wl("align=\"" + tbb.ImageAlign + "\" id=\"" + props.Toolbar.ID + "_" + tbb.ID + "_img\" >");
			}
			else if( !tbb.Enabled && tbb.DisabledImage != null && tbb.DisabledImage.Length > 0 )
			{
				iw("<img src=\"" + props.Toolbar.ImageDirectory +  tbb.DisabledImage + "\" ");
				wl("align=\"" + tbb.ImageAlign + "\" id=\"" + props.Toolbar.ID + "_" + tbb.ID + "_img\" >");
			}

			if( tbb.Text != null && tbb.Text.Length > 0 )
			{
				if ( props.Toolbar.RenderAnchors )
				{
					if( tbb.TargetURL !=null && tbb.TargetURL.Length > 0 )
					{
						iw("<a href='" + tbb.TargetURL + "' target='" + tbb.targetFrame + "'");
						wl(" onclick='javascript:igtbar_ItemClicked(\"" + tbb.ID + "\")'>");
					}
				}
				iwl("<span align=\"center\">");
				indent();
				iwl( tbb.Text );
				outdent();
				iwl("</span>");
			}

			if ( props.Toolbar.RenderAnchors && tbb.TargetURL !=null && tbb.TargetURL.Length > 0)
				iwl("</a>");
		
			outdent();
			iwl("</div>");
		
			outdent();
			iwl("</div>");
		
			outdent();
			iwl("</td>");
		}


		internal void RenderDragSource()
		{
			// Writes a drag handle cell only for movable toolbars: an image handle when
			// MovableImage is set, otherwise a small table of 1px bordered spans drawn as a grip.
			if( props.Movable )
			{
				// Set up image based movement...
				if( props.MovableImage != null )
				{
					// The image handle passes the toolbar ID to igtbar_pickUp, while the grip
					// variant sets ToolbarSource to the toolbar element and then calls
					// igtbar_pickUp with no arguments.
					iw("<TD style=\"\" onmouseup=\"javascript:igtbar_drop()\">");
					iw("<IMAGE ondragstart='javascript:return(false);' " 
						+ "onmousedown=\"javascript:igtbar_pickUp('");
					w( props.Toolbar.ID );
					wl("');\" onmouseup=\"javascript:igtbar_drop()\"");
					w(" SRC= \"" + props.Toolbar.MovableImage + "\">");
					wl("</TD>");
				}
				// Just use a div like bar for the drag bar.
				else
				{
					iw("<TD onmousedown=\"javascript:ToolbarSource=igtbar_getElementById(");				
					w( "'" + props.Toolbar.ID + "'" );
					wl(");igtbar_pickUp();\" style=\"cursor:default;\">");

					iwl("<TABLE cellpadding=0 cellspacing=0>");
					iwl("<TR>");
					iwl("<TD><span style=\"padding:0,1;\"></span></TD>");
					iwl("<TD><SPAN STYLE=\"BORDER-COLOR:#FFFFFF;BORDER-TOP-COLOR:#FFFFFF;BORDER-BOTTOM-COLOR:#848284; WIDTH: 1px;BORDER-STYLE:SOLID;BORDER-TOP-WIDTH:1px;BORDER-BOTTOM-WIDTH:1px;BORDER-WIDTH:1px;WIDTH: 1px;BORDER-RIGHT-WIDTH:0px\"></SPAN></TD>");
					iwl("<TD><SPAN STYLE=\" BORDER-COLOR: #C8D0D4;BORDER-TOP-COLOR:#FFFFFF; BORDER-BOTTOM-COLOR: #848284; BORDER-STYLE:SOLID; BORDER-TOP-WIDTH:1px;BORDER-BOTTOM-WIDTH:1px;BORDER-WIDTH:1px;WIDTH: 1px;BORDER-RIGHT-WIDTH:0px\"></SPAN></TD>");
					iwl("<TD><SPAN STYLE=\"BORDER-COLOR:#848284;WIDTH:1px;BORDER-BOTTOM-COLOR: #848284; BORDER-STYLE:SOLID;BORDER-BOTTOM-WIDTH:1px;BORDER-RIGHT-WIDTH:1px;BORDER-WIDTH:1px;BORDER-TOP-WIDTH:1px;BORDER-LEFT-WIDTH:0px\"></SPAN></TD>");
					iwl("</TR>");
					iwl("</TABLE>");
					iwl("</TD>");
				}
			}
		}

		internal void RenderCustomItem( Items items, int ind )
		{
			TBCustom tbc = (TBCustom)items[ind];
			// A custom item with no child controls writes no cell at all, so it takes no space in
			// the row.
			if( tbc.Children == null || tbc.Children.Count == 0 )
			{
				return;
			}
			
			iwl("<TD>");
			indent();
			iwl("<DIV style=\"padding:2px\">");
			indent();
			// The custom control renders itself through the same writer, between the indented DIV
			// tags.
			tbc.RenderControl( writer );
			iwl("");

			outdent();
			iwl("</DIV>");
			outdent();
			iwl("</TD>");
		
		}


		// Render the Separator Item
		internal void RenderSeparator( Items items, int ind )
		{

			TBSeparator  tbs=(TBSeparator)items[ind];
		
			// if the customized image is null or blank then just draw 
			// the separators

			if(  tbs.Image == null || tbs.Image == ""  )
			{
				iwl("<TD>");
				indent();
				iwl("<DIV STYLE=\"WIDTH:2px;\"></DIV>");
				
				outdent();
				iwl("</TD>");
			
				iwl("<TD>");
				indent();
				iwl("<DIV STYLE=\"BACKGROUND-COLOR: #848284;WIDTH: 1px\"></DIV>");
				
				outdent();
				iwl("</TD>");

				iwl("<TD>");
				indent();
				iwl("<DIV STYLE=\"BACKGROUND-COLOR: #FFFFFF; WIDTH: 1px\"></DIV>");
				
				outdent();
				iwl("</TD>");

				iwl("<TD>");
				indent();
				iwl("<DIV STYLE=\"WIDTH:2px\"></DIV>");
				
				outdent();
				iwl("</TD>");
			

			}
			else
			{
				// With an image the separator is a single cell, whose id and whose image id
				// (ending in "_img") follow the same toolbar ID + "_" + item ID pattern.
				iwl("<TD ID=\"" + props.Toolbar.ID + "_" + tbs.ID + "\" " + mDisable + ">"); 			
				iw("<IMAGE SRC= \"" + props.Toolbar.ImageDirectory); // 1 x 1 pixel image
				w( tbs.Image );
				wl("\" ID=\"" + props.Toolbar.ID + "_" + tbs.ID + "_img \">"); 
				iwl("</TD>");		
			}
		}

		// Render the Label Item
		internal void RenderLabel( Items items, int ind )
		{

			TBLabel tb = 
				(TBLabel) items[ind];
			string labelStyle = tb.GetCssClassName();

			iwl("<TD " + mDisable + ">");
			indent();

			// The class is written as returned by GetCssClassName with no "NONE" check, unlike
			// text boxes and buttons.
			iw("<DIV style=\"padding:2px\" class =\"");
			w(labelStyle);
			w("\" id=\"" + props.Toolbar.ID + "_" + tb.ID + "\" ");


			// Either branch ends the opening DIV tag with ">", so the markup stays balanced
			// whether or not a tooltip exists.
			if( tb.toolTip != null )
			{
				w(" TITLE = \"");
				w(tb.toolTip);
				wl("\"> ");
			}
			
			else
				wl(">");
			indent();

			iwl("<DIV  style=\"padding:2px\" align=\"center\" NOWRAP>");

			indent();

			if( tb.Image != null && tb.Image.Length > 0 )
			{
				// The src value is written without quotes; ALIGN is added only when ImageAlign is
				// set.
				iw("<IMG src = ");
				w(props.Toolbar.ImageDirectory);
				w(tb.Image);
				if( tb.ImageAlign != ImageAlign.NotSet )
				{
					w(" ALIGN = ");
					w(tb.ImageAlign.ToString());
				}
				wl(" id=\"" + props.Toolbar.ID + "_" + tb.ID + "_img\"> ");
			}

			iwl("<DIV ALIGN=\"CENTER\">");
			indent();
			// Label text is written as is, without HTML encoding, so markup in it reaches the page
			// as markup.
			if( tb.Text != null )
				iwl( tb.Text );
			outdent();
			iwl("</DIV>");
			outdent();
			iwl("</DIV>");

			outdent();
			iwl("</DIV>");
			outdent();
			iwl("</TD>");
		}

		// Render a Check Button
		public void RenderCheckButton( Items bt, int index ) 
		{
			
			TBButtonGroup tbb = (TBButtonGroup)bt[index];
			
			// The wrapper div carries the group's client id, which group buttons pass to
			// igtbar_groupButtonDown and which the SelectedButton registration uses.
			iwl("<div id=\"" + props.Toolbar.ID + "_" + tbb.ID + "\" " + mDisable + " >");		

			// Loop over check buttons
			for(int i=0; i < tbb.Buttons.Count; i++)
			{
				// RenderButton sees each button's Parent as this group and writes the group mouse
				// handlers for it.
				RenderButton( tbb.Buttons[i], i );
			}
			
			iwl("</div>");
		}

		// This method renders out all the items in the toolbar
		private void Toolbar( Items items )
		{
			// Open style sheet for controls
			base.RenderStyleSheet();
			
			string indexString = "";

			int i;
            // Builds the selection state: a selected top-level button adds "i;", and a group with
            // a selection adds "i,j;" with j its index in the group. For example, a selected
            // button at 0 and a group at 2 with its third button selected give "0;2,2;".
            for (i = 0; i < props.Items.Count; i++)
            {
                if (props.Items[i] is TBarButton && ((TBarButton)props.Items[i]).Selected)
                {
                    indexString += i.ToString() + ";";
                }

                if (props.Items[i] is TBButtonGroup)
                {
                    TBButtonGroup group = (TBButtonGroup)props.Items[i];
                    if (group.SelectedButton != null)
                    {
                        indexString += i.ToString() + "," + group.Buttons.Index(group.SelectedButton) + ";";
                    }
                }
            }
			
			// The hidden field toolbar ID + "_hidden" is written only when view state is enabled.
			if ( props.Toolbar.EnableViewState )
				iw("<input type=\"hidden\" name=\"" + props.Toolbar.ID + "_hidden\" value=\"" + indexString + "\">");
			
			iwl(this.RenderStyleSheet());

			string style;
			style = "position:";
			// Absolute positioning gives e.g. "position:absolute;top:10px;left:20px;"; any other
			// position gives an empty string, discarding the initial "position:".
			if( props.Position == "absolute" )
			{
				style += "absolute;" + "top:" + props.Top + ";" + "left:" +props.Left + ";";
			}
			else

				style = "";

		    Style controlStyle;

			// This is not really for the toolbar to be absolute/relative positioned, but 
			// the toolbar panel that it can be dragged around in.  It looks more like the 
			// toolbar because it has a border.
			iw("<DIV ID=\"" + props.Toolbar.ID + "\" ");
			// OnTop picks z-index 100 rather than 1, so the toolbar panel stacks above sibling
			// content that uses lower values.
			if( props.Toolbar.OnTop )
			{
				w("STYLE =\" Z-INDEX:100; POSITION:relative; ");
			}
			else
			{
				w("STYLE =  \"Z-INDEX:1;POSITION:relative; ");
			}

			// Copies the control style into a fresh Style so writeStyles can emit it inline on the
			// TABLE without touching the control's own style.
			controlStyle = new Style();
			controlStyle.CopyFrom( props.Toolbar.ControlStyle );

			// With absolute positioning the result reads e.g. Z-INDEX:100; POSITION:relative;
			// position:absolute;top:10px;left:20px;; and the later absolute declaration overrides
			// relative.
			w(style +	";\" ");
			// Render out the control's ToolTip
			if( props.Toolbar.ToolTip != null && props.Toolbar.ToolTip.Length > 0 )
				w( "Title=\"" + props.Toolbar.ToolTip + "\" ");

			wl(">");

			// Movable toolbars hook document.onmousemove to igtbar_moveMe, replacing any handler
			// already assigned there.
			if( props.Toolbar.Movable )
			{		
				indent();
				iwl("<script language=javascript>");
				indent();
				iwl("document.onmousemove=igtbar_moveMe;");
				outdent();
				iwl("</script>");
				outdent();
			}
	
			indent();
			// Properly inherit border styles for entire toolbar
			iw("<TABLE width=" + props.Toolbar.Width + " height=" + props.Toolbar.Height + " border=\"0\" cellpadding=\"0px\" cellspacing=\"0\" ");
            w("style=\"");
            w(writeStyles(controlStyle, ""));
            w("\"");
            wl(">");
            indent();
			iwl("<td>" );

			RenderDragSource();
			// Dispatches on runtime type with separate if statements; an item matching none of
			// these types writes nothing.
			for( i=0; i<= items.Count-1; i++ )
			{
				if( items[i] is TBarButton )
				{
					RenderButton( (TBarButton)items[i], i );
				}
				if( items[i] is TBTextBox )
				{
					RenderTextBox( items, i );
				}

				if( items[i] is TBCustom )
				{
					RenderCustomItem( items, i );
				}

				if( items[i] is TBButtonGroup )
				{
					RenderCheckButton(  items, i );
				}
				
				if( items[i] is TBSeparator )
				{
					RenderSeparator(items, i );
				}

				if( items[i] is TBLabel )
				{
					RenderLabel( items, i );
				}
			}

			outdent();
			iwl("");
			
			outdent();
			iwl("</TABLE>");

			outdent();
			iwl("</DIV>");

			// The registration script comes after the markup, so the elements it refers to are
			// already parsed when the inline script runs.
			iwl("<script language=javascript>");
			iwl( CreateRegistration( ) );
			iwl("</script>");

		}
	}
}
