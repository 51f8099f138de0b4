/*
 * Hosts the listbar as a web control. Almost every public property reads or writes the matching
 * value on one RenderProps object created in the constructor; only the two post-back flags are
 * stored here. OnInit prepares the groups and registers for post data, and OnPreRender gets the
 * post-back script onto the page when either flag is on. Render hands RenderProps to a
 * RenderDHTMLBar, which writes the scripts and markup. On post-back, LoadPostData restores the
 * selected group and item from a hidden field.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// The listbar ("outlook bar"): a column of group buttons, the selected group's items between them.
	/// Its properties are the values of its RenderProps.
	/// </summary>
	[ParseChildren(true), PersistChildren(false)]
	[ToolboxData("<{0}:UltraWebListbar runat=server></{0}:UltraWebListbar>")]
	public class UltraWebListbar : WebControl, IPostBackDataHandler
	{
		/// <summary>
		/// This is the single store behind the control's properties, and Render hands this same
		/// object to the renderer.
		/// </summary>
		private RenderProps renderProps;
		private bool postBackGroup = false;
		private bool postBackItem = false;

		public UltraWebListbar()
		{
			this.renderProps = new RenderProps(this);
		}

		/// <summary>
		/// It is hidden from the property grid and from designer serialization, and exposes the
		/// store so code can reach values that have no property of their own here.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderProps RenderProps
		{
			get { return this.renderProps; }
		}

		[LocalizedCategory("LC_Data"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Groups Groups
		{
			get { return this.renderProps.Groups; }
		}

		[LocalizedCategory("LC_Behavior"), DefaultValue(false)]
		public bool PostBackGroup
		{
			get { return this.postBackGroup; }
			set { this.postBackGroup = value; }
		}

		[LocalizedCategory("LC_Behavior"), DefaultValue(false)]
		public bool PostBackItem
		{
			get { return this.postBackItem; }
			set { this.postBackItem = value; }
		}

		[LocalizedCategory("LC_Behavior"), DefaultValue(0)]
		public int SelectedGroup
		{
			get { return this.renderProps.SelectedGroup; }
			set { this.renderProps.SelectedGroup = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Item SelectedItem
		{
			get { return this.renderProps.SelectedItem; }
			set { this.renderProps.SelectedItem = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		public Unit BarWidth
		{
			get { return this.renderProps.BarWidth; }
			set { this.renderProps.BarWidth = value; }
		}

		[LocalizedCategory("LC_Appearance"), DefaultValue(null)]
		public string ImageDirectory
		{
			get { return this.renderProps.ImageDirectory; }
			set { this.renderProps.ImageDirectory = value; }
		}

		/// <summary>
		/// DefaultValue attributes only tell the designer which value need not be persisted; the
		/// starting value itself is whatever RenderProps holds.
		/// </summary>
		[LocalizedCategory("LC_Behavior"), DefaultValue("/ig_scripts/ig_weblistbar.js")]
		public string JavaScriptFileName
		{
			get { return this.renderProps.jsFilePath; }
			set { this.renderProps.jsFilePath = value; }
		}

		[LocalizedCategory("LC_Appearance"), DefaultValue(false)]
		public bool NoWrap
		{
			get { return this.renderProps.NoWrap; }
			set { this.renderProps.NoWrap = value; }
		}

		[LocalizedCategory("LC_Appearance"), DefaultValue(false)]
		public bool RenderAnchors
		{
			get { return this.renderProps.RenderAnchors; }
			set { this.renderProps.RenderAnchors = value; }
		}

		[LocalizedCategory("LC_Behavior"), DefaultValue(ItemSelectionStyle.FullRowSelection)]
		public ItemSelectionStyle ItemSelectionStyle
		{
			get { return this.renderProps.ItemSelectionStyle; }
			set { this.renderProps.ItemSelectionStyle = value; }
		}

		[LocalizedCategory("LC_Appearance"), DefaultValue(ItemIconStyle.Large)]
		public ItemIconStyle ItemIconStyle
		{
			get { return this.renderProps.ItemIconStyle; }
			set { this.renderProps.ItemIconStyle = value; }
		}

		[LocalizedCategory("LC_Appearance"), DefaultValue(ImageTextAlign.Middle)]
		public ImageTextAlign ImageTextAlign
		{
			get { return this.renderProps.ImageTextAlign; }
			set { this.renderProps.ImageTextAlign = value; }
		}

		/// <summary>
		/// The style properties have getters only, so markup and the designer fill the Style
		/// instances RenderProps already holds instead of replacing them.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultGroupStyle
		{
			get { return this.renderProps.DefaultGroupStyle; }
		}

		[LocalizedCategory("LC_Appearance"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultGroupButtonStyle
		{
			get { return this.renderProps.defaultGroupButtonStyle; }
		}

		[LocalizedCategory("LC_Appearance"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultGroupButtonSelectedStyle
		{
			get { return this.renderProps.DefaultGroupButtonSelectedStyle; }
		}

		[LocalizedCategory("LC_Appearance"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultGroupButtonHoverStyle
		{
			get { return this.renderProps.DefaultGroupButtonHoverStyle; }
		}

		[LocalizedCategory("LC_Item Defaults"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultItemStyle
		{
			get { return this.renderProps.DefaultItemStyle; }
		}

		[LocalizedCategory("LC_Item Defaults"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultItemSelectedStyle
		{
			get { return this.renderProps.DefaultItemSelectedStyle; }
		}

		[LocalizedCategory("LC_Item Defaults"), PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public Style DefaultItemHoverStyle
		{
			get { return this.renderProps.DefaultItemHoverStyle; }
		}

		public string AlignToString(ImageTextAlign align)
		{
			return this.renderProps.GetImageTextAlignString(align);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.Groups.initialize(this);
			// Registration makes the page call LoadPostData on every post-back, even though the
			// posted field is named from ID plus "_hidden" rather than from the control's
			// UniqueID.
			if (this.Page != null)
				this.Page.RegisterRequiresPostBack(this);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// The returned reference is discarded. The call is made so that the page emits its
			// __doPostBack script, and only when one of the post-back flags is set.
			if (this.Page != null && (this.PostBackGroup || this.PostBackItem))
				this.Page.ClientScript.GetPostBackEventReference(this, "");
		}

		protected override void Render(HtmlTextWriter output)
		{
			// Groups are initialised again at render time as well as in OnInit. The general
			// script, the specific script and the markup are then written to output in that order.
			this.Groups.initialize(this);
			RenderDHTMLBar renderer = new RenderDHTMLBar(this.renderProps);
			output.Write(renderer.RenderGeneralJavaScript());
			output.Write(renderer.RenderSpecificJavaScript());
			renderer.Render(output);
		}

		#region IPostBackDataHandler
		/// <summary>
		/// Reads "{SelectedGroup},{index of SelectedItem or -1}" from the hidden field "{ID}_hidden".
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string value = postCollection[this.ID + "_hidden"];
			if (value == null)
				return false;
			// A missing field, or a value that does not split into two integers, returns before
			// anything changes; any parts after the second are ignored.
			string[] parts = value.Split(',');
			int group, item;
			if (parts.Length < 2 || !int.TryParse(parts[0], out group) || !int.TryParse(parts[1], out item))
				return false;
			// Example: "2,0" selects group 2 and the first entry of that group's Items. When
			// Groups[2] yields null, SelectedItem is cleared, though SelectedGroup has already
			// been set to 2.
			this.SelectedGroup = group;
			Group g = this.Groups[group];
			this.SelectedItem = (g == null) ? null : g.Items[item];
			// This returns false in every case, so the page never calls RaisePostDataChangedEvent
			// for this control and no change event follows the restored selection.
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
		#endregion
	}
}
