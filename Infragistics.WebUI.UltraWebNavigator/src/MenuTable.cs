using System;

namespace Infragistics.WebUI.UltraWebNavigator
{
	// The container half of the menu renderer: the tables that hold the items.
	public partial class RenderDHTMLMenu
	{
		/// <summary>
		/// Writes a table of items: one row for a horizontal menu's top level, a row per item otherwise.
		/// A submenu's table (id rp.Name + name) starts hidden and takes the island class.
		/// </summary>
		private void RenderTable(Items items, bool topLevel, string name)
		{
			// Only the top level of a horizontal menu puts its items in one row. Submenus are
			// always rendered with topLevel false, so they are always one row per item.
			bool horizontal = topLevel && this.rp.projectProps.componentTarget == ComponentTarget.HorizontalMenu;
			Item first = items[0];
			// The island class falls back from the owner's class to the level's class, then to the
			// default. An empty string counts as unset at each step.
			string island = first.Owner != null ? first.Owner.IslandClass : null;
			if (island == null || island.Length == 0)
				island = this.rp.Levels[first.Level].LevelIslandClass;
			if (island == null || island.Length == 0)
				island = this.rp.DefaultIslandClass;

			this.iw("<table id=\"" + this.rp.Name + name + "\" cellspacing=\"" + this.rp.CellSpacing + "\" cellpadding=\"" + this.rp.CellPadding + "\"");
			if (island != null && island.Length > 0)
				this.w(" class=\"" + island + "\"");
			if (topLevel)
				this.w(" style=\"" + this.writeStyles(this.rp.Style, "", this.rp.ImageDirectory) + "\"");
			else
				this.w(" style=\"display:none;position:absolute;z-index:100;\"");
			this.wl(">");
			this.indent();
			if (horizontal)
				this.iwl("<tr>");

			int width = this.getMaxWidthLevel(items);
			foreach (Item item in items)
			{
				// This counts the items rendered so far at the current depth.
				this.levelIndex[this.level]++;
				if (!horizontal)
				{
					string cssClass = this.getLeafClass(item);
					this.iw("<tr><td nowrap" + ((cssClass != null && cssClass.Length > 0) ? " class=\"" + cssClass + "\" " : " "));
				}
				else
					this.wi();
				this.RenderNode(item, topLevel, width);
				this.iwl(horizontal ? "</td>" : "</td></tr>");
			}

			if (horizontal)
				this.iwl("</tr>");
			this.outdent();
			this.iwl("</table>");
		}

		/// <summary>
		/// Writes the submenu of every item that has items, and theirs, level by level.
		/// </summary>
		private void TraverseLevel(Items items)
		{
			foreach (Item item in items)
			{
				if (item.FirstItem == null)
					continue;
				// The depth is raised only around this submenu and its descendants, and must be
				// lowered again before the next sibling is visited.
				this.level++;
				// The "M" suffix matches the submenu id that RenderNode passes to igmenu_rollinsub
				// for this item.
				this.RenderTable(item.Items, false, this.getItemId(item) + "M");
				this.TraverseLevel(item.Items);
				this.level--;
			}
		}
	}
}
