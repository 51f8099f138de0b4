/*
 * Declares the toolbar control. At init and again before rendering it gives parsed items an owner
 * and IDs. Render packs the items and layout into a RenderProps, lets RenderUpLevelToolBar write
 * the markup and script, and then registers each button's index for the client script. On post
 * back, LoadPostData reads the text boxes' fields and a hidden field listing the selected buttons,
 * and restores Text, Selected and SelectedButton from them.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// The toolbar: buttons, button groups, labels, text boxes, separators and custom controls in a row.
	/// </summary>
	[ParseChildren(true), PersistChildren(false)]
	[ToolboxData("<{0}:UltraWebToolbar runat=server></{0}:UltraWebToolbar>")]
	public class UltraWebToolbar : WebControl, IPostBackDataHandler
	{
		private Items items;
		/// <summary>
		/// Each style object exists from construction, so its getter always hands out an object
		/// that markup can fill.
		/// </summary>
		private Style defaultStyle = new Style(), hoverStyle = new Style(), selectedStyle = new Style();
		private string defaultStyleName, hoverStyleName, selectedStyleName;
		private string imageDirectory = "";
		private string movableImage = null;
		private bool postBackButton, postBackGroupButton, renderAnchors, movable, onTop;

		public UltraWebToolbar()
		{
			this.items = new Items(this);
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Items Items
		{
			get { return this.items; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultStyle
		{
			get { return this.defaultStyle; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style HoverStyle
		{
			get { return this.hoverStyle; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style SelectedStyle
		{
			get { return this.selectedStyle; }
		}

		/// <summary>The class of the toolbar's default style (ID + "Def" unless set).</summary>
		public string DefaultStyleName
		{
			// With no name set and ID "tb", the class is "tbDef"; the hover and selected names
			// follow as "tbHov" and "tbSel".
			get { return this.defaultStyleName != null ? this.defaultStyleName : this.ID + "Def"; }
			set { this.defaultStyleName = value; }
		}

		public string HoverStyleName
		{
			get { return this.hoverStyleName != null ? this.hoverStyleName : this.ID + "Hov"; }
			set { this.hoverStyleName = value; }
		}

		public string SelectedStyleName
		{
			get { return this.selectedStyleName != null ? this.selectedStyleName : this.ID + "Sel"; }
			set { this.selectedStyleName = value; }
		}

		[DefaultValue(false)]
		public bool PostBackButton
		{
			get { return this.postBackButton; }
			set { this.postBackButton = value; }
		}

		[DefaultValue(false)]
		public bool PostBackGroupButton
		{
			get { return this.postBackGroupButton; }
			set { this.postBackGroupButton = value; }
		}

		[DefaultValue(false)]
		public bool RenderAnchors
		{
			get { return this.renderAnchors; }
			set { this.renderAnchors = value; }
		}

		[DefaultValue(false)]
		public bool Movable
		{
			get { return this.movable; }
			set { this.movable = value; }
		}

		[DefaultValue(false)]
		public bool OnTop
		{
			get { return this.onTop; }
			set { this.onTop = value; }
		}

		[DefaultValue("")]
		public string ImageDirectory
		{
			get { return this.imageDirectory; }
			set { this.imageDirectory = value; }
		}

		[DefaultValue(null)]
		public string MovableImage
		{
			get { return this.movableImage; }
			set { this.movableImage = value; }
		}

		// items added by the page parser arrive without a parent and ID; custom controls join the control tree
		private void AttachItems()
		{
			this.Items.AttachToolbar(this);
			// IDs are given only where empty, so the second call from Render keeps those assigned
			// in OnInit. Example: the item at index 2 becomes "Item_2", and button 1 of that group
			// becomes "Item_2_1".
			for (int i = 0; i < this.Items.Count; i++)
			{
				TBObject tbo = this.Items[i] as TBObject;
				if (tbo != null && (tbo.ID == null || tbo.ID.Length == 0))
					tbo.ID = "Item_" + i;
				TBButtonGroup group = tbo as TBButtonGroup;
				for (int j = 0; group != null && j < group.Buttons.Count; j++)
				{
					if (group.Buttons[j].ID == null || group.Buttons[j].ID.Length == 0)
						group.Buttons[j].ID = "Item_" + i + "_" + j;
				}
				TBCustom custom = this.Items[i] as TBCustom;
				// Only a custom control whose Parent is still null is added to Controls.
				if (custom != null && custom.Parent == null)
					this.Controls.Add(custom);
			}
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.AttachItems();
			if (this.Page != null)
				this.Page.RegisterRequiresPostBack(this);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// The post back script is requested only when button or group-button post back is on.
			if (this.Page != null && (this.PostBackButton || this.PostBackGroupButton))
				this.Page.ClientScript.GetPostBackEventReference(this, "");
		}

		protected override void Render(HtmlTextWriter output)
		{
			this.AttachItems();
			RenderProps props = new RenderProps();
			props.Toolbar = this;
			props.Items = this.Items;
			// OnBottom is the inverse of OnTop, so an OnTop left at false gives OnBottom true.
			props.OnBottom = !this.OnTop;
			props.Movable = this.Movable;
			props.MovableImage = this.MovableImage;
			props.Position = this.Style["position"];
			props.Top = this.Style["top"];
			props.Left = this.Style["left"];
			new RenderUpLevelToolBar(props).VisitObjects(output);

			// the index of each button in the hidden field ("i" or "i,j"), for the script that keeps it current
			StringBuilder sb = new StringBuilder("<script language=javascript>\n");
			for (int i = 0; i < this.Items.Count; i++)
			{
				// Example: on toolbar "tb", a button "Bold" at index 3 registers "tb_Bold" with
				// "3", and button 1 of a group at index 4 registers with "4,1".
				if (this.Items[i] is TBarButton)
					sb.Append("igtbar_register(\"Index\",\"" + this.ID + "_" + ((TBarButton)this.Items[i]).ID + "\",\"" + i + "\");\n");
				TBButtonGroup group = this.Items[i] as TBButtonGroup;
				for (int j = 0; group != null && j < group.Buttons.Count; j++)
					sb.Append("igtbar_register(\"Index\",\"" + this.ID + "_" + group.Buttons[j].ID + "\",\"" + i + "," + j + "\");\n");
			}
			output.Write(sb.Append("</script>\n").ToString());
		}

		#region IPostBackDataHandler
		/// <summary>
		/// Restores the selected buttons from "{ID}_hidden" ("i;" a button, "i,j;" group i's button j)
		/// and each text box's Text from the field "{ID}_{text box ID}".
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Text boxes are restored whenever their field is posted, with or without the hidden
			// field; the selection is reset and rebuilt only when the hidden field is present.
			string hidden = postCollection[this.ID + "_hidden"];
			for (int i = 0; i < this.Items.Count; i++)
			{
				TBTextBox tb = this.Items[i] as TBTextBox;
				if (tb != null && postCollection[this.ID + "_" + tb.ID] != null)
					tb.Text = postCollection[this.ID + "_" + tb.ID];
				if (hidden == null)
					continue;
				// Every button and group is cleared first, so a button missing from the list ends
				// up unselected.
				if (this.Items[i] is TBarButton)
					((TBarButton)this.Items[i]).Selected = false;
				if (this.Items[i] is TBButtonGroup)
					((TBButtonGroup)this.Items[i]).SelectedButton = null;
			}
			if (hidden == null)
				return false;
			// Example: "0;2,1;" splits into "0", "2,1" and "", and the empty entry fails the parse
			// and is skipped. Item 0, a button, is selected, and group 2 gets its button 1. An
			// entry that holds only a group's index leaves that group with no selected button.
			foreach (string entry in hidden.Split(';'))
			{
				string[] index = entry.Split(',');
				int i, j;
				if (!int.TryParse(index[0], out i))
					continue;
				TBarButton button = this.Items[i] as TBarButton;
				TBButtonGroup group = this.Items[i] as TBButtonGroup;
				if (button != null)
					button.Selected = true;
				else if (group != null && index.Length > 1 && int.TryParse(index[1], out j))
					group.SelectedButton = group.Buttons[j];
			}
			// The result is always false, so the page does not call RaisePostDataChangedEvent for
			// this control.
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
		#endregion
	}
}
