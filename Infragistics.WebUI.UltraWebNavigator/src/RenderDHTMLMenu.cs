using System;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Web.UI.WebControls;
using System.Text;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// This part of the server-side rendering contains the DHTML version of the rendering 
	/// code for the menu.  This class handles all the DHTML rendering for the menu.
	/// It inherits off MenuRendererBase, which in turn inherits off the NavRendererBase, which in turn inherits off the base RenderBase.
	/// </summary>
	public partial class RenderDHTMLMenu : MenuRendererBase
	{
		public RenderDHTMLMenu ( RenderProps props ) : base(props)
		{
		}

		/// <summary>
		/// This function writes the general javascript needed by the menu.  This javascript 
		/// is only writtent ONCE per iframe.  It calls out to a javascript file on the web server 
		/// that is common to all menus and contains all the event handlers and HTML object 
		/// creation.  
		/// </summary>
		/// <returns>Returns javascript needed by the menu.</returns>
		public override string RenderGeneralJavaScript()
		{
			StringBuilder strBuilder = new StringBuilder();		


			strBuilder.Append(" ");
			strBuilder.Append(newLine);

			strBuilder.Append("<script Language=\"javascript\" src=\"");
			strBuilder.Append(this.rp.MenuProps.javaScriptFileName + "\"></script>\r\n");

			// The alert is written only when both stateFlag and bk are true.
			if (this.rp.stateFlag && RenderBase.bk)
			{
				strBuilder.Append("<script Language=\"javascript\">\r\n");
				strBuilder.Append("	alert(\"UltraWebNavigator Trial Version.  Copyright 2002, Infragistics, Inc.  All rights reserved.\");");
				strBuilder.Append("</script>\r\n");
				
			}

			return (strBuilder.ToString()); 
		}

		
		/// <summary>
		/// This function writes the specific javascript needed by each menu. This is just 
		/// a bunch of variables that the javascript files needs context to and that this generated 
		/// by the menu.  All menus run by the page run off the same javascript file and the variables 
		/// in this function are used to support the individual menu.<br> 
		/// Specifically HoverClass defines the class used to support mouse-hovers, 
		/// and UniqueId defines the ID of the form the tree and text area are on.  This is used
		/// to do autopost-backs in certain circumstances, especially when using frames.
		/// </summary>
		/// <returns>Returns string containing specific javascript needed by the tree.</returns>
		public override string RenderSpecificJavaScript()
		{
			StringBuilder strBuilder = new StringBuilder();

			strBuilder.Append(this.newLine);
			strBuilder.Append("<script Language=\"javascript\">");
			strBuilder.Append(this.newLine);

			// Variables are prefixed with rp.Name so that several menus sharing one script file
			// keep separate values.
			strBuilder.Append("var ");
			strBuilder.Append(this.rp.Name);
			strBuilder.Append("HoverClass = \"");
			strBuilder.Append(this.rp.HoverClass);
			strBuilder.Append("\";");
			strBuilder.Append(this.newLine);
			
			strBuilder.Append("var ");
			strBuilder.Append(this.rp.Name);
			strBuilder.Append("UniqueId = \"");
			strBuilder.Append(this.rp.UniqueID);
			strBuilder.Append("\";");
			strBuilder.Append(this.newLine);
			strBuilder.Append("</script>");
			strBuilder.Append(this.newLine);
			
			return(strBuilder.ToString());
		}


		/* ------------------------------------------------------
		 * Function: RenderNodes
		 * this function is the central function of all rendering.  It renders the table holding the 
		 * top level of the menu and then traverses the levels of the menu, keeping the level index 
		 * of the top level as it was after the table was rendered. */
		public override void RenderNodes()
		{
			int i;
			// The counters are cleared on every render, so counts from an earlier render never
			// carry over.
			for (i=0; i<this.levelIndex.Length; i++)
				this.levelIndex[i] = 0;
			
			this.level = 0;	// top of the menu

			// A null first item is taken as an empty menu, and nothing at all is written, not even
			// a table.
			if ( this.rp.Items[0] == null )		// any items in the menu?
				return;

			// While the submenus are traversed, the top-level counter holds its value from before
			// the main table. It is then set back to the count after it. With four top items it
			// reads 0 during traversal and 4 afterwards.
			int saveLevelIndex = this.levelIndex[this.level];

			this.RenderTable( this.rp.Items, true, "Main");
			
			int saveLevelIndex2 = this.levelIndex[this.level];
			this.levelIndex[this.level] = saveLevelIndex;

			this.TraverseLevel( this.rp.Items ); 

			this.levelIndex[this.level] = saveLevelIndex2;

		}

		/* ------------------------------------------------------
		 * Function: getMaxWidthLevel
		 * returns the width of the longest length string for menu items at a given level
		 * used to set the width of a level to the max possible size.
		 */ 
		private int getMaxWidthLevel( Items items )
		{
			// The result is the longest text length, used as a width in ems. For example, texts
			// "File" and "Options" give 7. It is 0 unless some item has a submenu, and items with
			// null Text are ignored for both purposes.
			if ( items == null )
				return( 0 );

			int maxWidth = 0;
			int itemWidth = 0;
			bool hasExpandImages = false;
			foreach( Item i in items )
			{
				if ( i.Text != null )
				{
					itemWidth = i.Text.Length;
					if ( itemWidth > maxWidth )
						maxWidth = itemWidth;
					if ( i.FirstItem != null )
						hasExpandImages = true;
				}
			}
			if ( !hasExpandImages )
				return 0;
			return( maxWidth );
		}


		// renders the <node> code and the graphical <lines>, et al.
		public void RenderNode( Item item, bool bTopLevel, int width )
		{
			// Here RenderTable has already opened "<td nowrap", so this continues that tag. Only a
			// horizontal menu's top-level items open their own cell.
			if (!bTopLevel
                || this.rp.projectProps.componentTarget == ComponentTarget.VerticalMenu
                || this.rp.projectProps.componentTarget == ComponentTarget.PopupMenu)
				this.w("");
			else
				this.w("<td align='left' ");

			this.w("id=\"" + this.rp.Name + this.getItemId( item ) + "\" ");

			this.getNodeLink( item );

			string toWrite = this.writeStyles( item.Style, "", this.rp.ImageDirectory );
			if ( toWrite.Length > 0 )
				this.w("style=\"" + toWrite + "\" ");
			
			if ( item.FirstItem != null )
			{
				this.w("onmouseover=\"javascript:igmenu_rollinsub(this");
				this.w(", '" + this.rp.Name + this.getItemId( item ) + "M', ");

				// The third argument is 3 for vertical or popup top-level items, 1 for horizontal
				// top-level items and 2 in submenus.
				if (bTopLevel
					&& ((this.rp.projectProps.componentTarget == ComponentTarget.VerticalMenu)
					|| (this.rp.projectProps.componentTarget == ComponentTarget.PopupMenu)))
					this.w("3");
				else if (bTopLevel)
					this.w("1");
				else
					this.w("2");

				// The item's hover class wins over its level's class. When neither is set, no
				// class argument is written.
				if ( item.HoverClass != null && item.HoverClass.Length > 0 )
					this.w(",'" + item.HoverClass + "'");
				else if ( this.rp.Levels[item.Level].LevelHoverClass != null && this.rp.Levels[item.Level].LevelHoverClass.Length > 0) 
					this.w(",'" + this.rp.Levels[item.Level].LevelHoverClass + "'");

				this.w(");\" ");
			}
			else
			{
				this.w("onmouseover=\"javascript:igmenu_rollin(this");
				if (item.HoverClass != null && item.HoverClass.Length > 0)
					this.w(",'" + item.HoverClass + "'");
				else if ( this.rp.Levels[item.Level].LevelHoverClass != null 
					&& this.rp.Levels[item.Level].LevelHoverClass.Length > 0) 
					this.w(",'" + this.rp.Levels[item.Level].LevelHoverClass + "'");

				this.w(");\" ");
			}

			this.w("onmouseout=\"javascript:igmenu_rollout(this);\"");
			this.w( this.writeMenuNodeLink( item ) );

			if ( !bTopLevel )
				this.w(">");
			else
				this.w(">");
			
			if (!bTopLevel 
				|| (this.rp.projectProps.componentTarget == ComponentTarget.VerticalMenu)
                || (this.rp.projectProps.componentTarget == ComponentTarget.PopupMenu))
			{
				string strText = this.writeNodeImage(item, this.level);
				
				if ( strText.Length > 0 )
					this.w( strText );
				else if (this.rp.Browser.IndexOf("Nav") != -1 )
					this.w("");

				// The em width is applied only when an expand image is set and some item at this
				// level has a submenu.
				if ( this.rp.ExpandImage != null && this.rp.ExpandImage.Length > 0 && width > 0 )
					this.w("<span style=\"width:" + width.ToString() + "em\">");
				else
					this.w("<span>");
				this.w(this.writeNodeText(item));	
				this.w("</span>");

			}
			else
			{
				// writes the node image and text. .
				string strText = this.writeNodeImage(item, this.level);
				if ( strText.Length > 0 )
					this.w( strText );
				
				this.w(this.writeNodeText(item));
			}

			if ( item.FirstItem != null ) 
			{
                // Vertical and popup menus show the expand image at every level. Horizontal menus
                // show it only below the top level.
                if (this.rp.projectProps.componentTarget == ComponentTarget.VerticalMenu
                    || this.rp.projectProps.componentTarget == ComponentTarget.PopupMenu)
				{
					if ( this.rp.ExpandImage != null && this.rp.ExpandImage.Length > 0 )
						this.w("<img align='absmiddle' style=\"margin-right:4\" src=\"" + this.calcImageUrl(this.rp.ExpandImage) + "\">");
 				}
				else
				{
					if ( !bTopLevel )
					{
						if ( this.rp.ExpandImage != null && this.rp.ExpandImage.Length > 0 )
							this.w("<img align='absmiddle' style=\"margin-right:4\" src=\"" + this.calcImageUrl(this.rp.ExpandImage) + "\">");
					}
					else if (this.rp.Browser.IndexOf("Nav") != -1)
						this.w("");
				}
			}

			this.w("");
			if (!bTopLevel 
				|| (this.rp.projectProps.componentTarget == ComponentTarget.VerticalMenu)
                || (this.rp.projectProps.componentTarget == ComponentTarget.PopupMenu))
				this.w("");

			wl();																			
		}
	}
}
