/*
 * Represents one group of a listbar: its caption and alignment, selection and icon modes, and
 * seven Style objects for the group, its button and its items. It also holds an Items collection
 * and a free Tag. Control and ID both go through owner, the Groups collection that holds this
 * group, so they need owner to be set. Custom serialization writes each property whose
 * ShouldSerialize check passes, storing enums as ints, and the private constructor reads the
 * entries back by name. After deserialization, initialize relinks the items collection to this
 * group.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.Serialization;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Summary description for Group.
	/// </summary>
	[Serializable ()]
	public class Group : ISerializable
	{
		/// <summary>
		/// Set by Groups when the group is added or inserted, and again by Groups.initialize; null
		/// while the group stands alone.
		/// </summary>
		internal Groups owner = null;
		/// <summary>
		/// Created by the public constructors with this group as its owner; the deserialization
		/// constructor leaves it null unless an Items entry is present.
		/// </summary>
		internal Items items = null;
		internal Style groupStyle = new Style();
		private Style buttonStyle = new Style();
		private Style buttonHoverStyle = new Style();
		private Style buttonSelectedStyle = new Style();
		private Style defaultItemStyle = new Style();
		private Style defaultItemHoverStyle = new Style();
		private Style defaultItemSelectedStyle = new Style();
		private ItemIconStyle itemIconStyle = ItemIconStyle.NotSet;
		private ItemSelectionStyle itemSelectionStyle = ItemSelectionStyle.NotSet;

		/// <summary>
		/// Starts as "Group"; the deserialization constructor replaces it with the text of a stored
		/// ID entry.
		/// </summary>
		internal string idPrefix = "Group";
		internal string textAlign = "Left";

		/// <summary>
		/// The default caption comes from the string resources under GroupTextDefault.
		/// </summary>
		private string text = SR.GetString("GroupTextDefault");

		public Group() 
		{
			this.items = new Items(this);
		}
		public Group(string text)
		{
			this.items = new Items(this);
			this.Text = text;
		}

		/// <summary>
		/// ButtonStyle keeps the passed reference, while the hover and selected styles receive
		/// copies, so later changes to style show only on the normal button.
		/// </summary>
		public Group(string text, Style style) 
		{
			this.items = new Items(this);
			if (style != null)
			{
				this.ButtonStyle = style;
				this.ButtonHoverStyle.CopyFrom(style);
				this.ButtonSelectedStyle.CopyFrom(style);
			}
			this.Text = text;
		}

		[SRCategory("LC_Appearance")]
        public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

        /// <summary>
        /// TextAlign is a free string chosen in the designer through TextAlignEditor; the property
        /// itself does not check the value.
        /// </summary>
        [SRCategory("LC_Appearance"),
         Editor(typeof(TextAlignEditor), typeof(UITypeEditor))]
        public string TextAlign 
		{
			get
			{
				return this.textAlign;
			}
			set
			{
				this.textAlign = value;
			}
		}

		[SRCategory("LC_Behavior")]
        public ItemSelectionStyle ItemSelectionStyle
		{
			get
			{
				return this.itemSelectionStyle;
			}
			set
			{
				this.itemSelectionStyle = value;
			}
		}

		[SRCategory("LC_Behavior")]
        public ItemIconStyle ItemIconStyle
		{
			get
			{
				return this.itemIconStyle;
			}
			set
			{
				this.itemIconStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Appearance"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style ButtonStyle 
		{
			get 
			{
				return this.buttonStyle;
			}
			set 
			{
				this.buttonStyle = value;
			}
		}
		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Appearance"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style ButtonSelectedStyle 
		{
			get 
			{
				return this.buttonSelectedStyle;
			}
			set 
			{
				this.buttonSelectedStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Appearance"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style ButtonHoverStyle 
		{
			get 
			{
				return this.buttonHoverStyle;
			}
			set 
			{
				this.buttonHoverStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Item Defaults"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style DefaultItemStyle 
		{
			get 
			{
				return this.defaultItemStyle;
			}
			set 
			{
				this.defaultItemStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Item Defaults"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style DefaultItemSelectedStyle 
		{
			get 
			{
				return this.defaultItemSelectedStyle;
			}
			set 
			{
				this.defaultItemSelectedStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Item Defaults"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style DefaultItemHoverStyle 
		{
			get 
			{
				return this.defaultItemHoverStyle;
			}
			set 
			{
				this.defaultItemHoverStyle = value;
			}
		}

		[ TypeConverterAttribute (typeof (ExpandableObjectConverter)),
        SRCategory("LC_Appearance"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public Style GroupStyle 
		{
			get 
			{
				return this.groupStyle;
			}
			set 
			{
				this.groupStyle = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraWebListbar Control
		{
			get
			{
				// A group not yet in a collection has no listbar and returns null.
				if (this.owner == null) 
				{
					return null;
				}
				else
				{
					return this.owner.Control;
				}

			}
		}
		

		[SRCategory("LC_Data")
        ,PersistenceMode(PersistenceMode.InnerProperty)]
		public Items Items 
		{
			get 
			{
				return this.items;
			}
		}
		private object tag;
		[SRCategory("LC_Data")
         ,DefaultValue(null)]
		public object Tag 
		{
			get 
			{
				return tag;
			}
			set 
			{
				tag = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ID
		{
			get
			{
				// The index is read at each call, so it shifts when earlier groups are inserted or
				// removed; the third group reads Group_2, and a group its owner does not list
				// reads Group_-1.
				return "Group_" + this.owner.IndexOfGroup(this);
			}
		}
		

		public override string ToString()
		{
			return "UltraWebListbar Group - \"" + this.Text + "\"";
		}

		/// <summary>
		/// Each ShouldSerialize method below both guides designer persistence and decides, inside
		/// GetObjectData, which entries are written.
		/// </summary>
		protected bool ShouldSerializeButtonStyle() 
		{
			return (this.ButtonStyle != null);
		}
		protected bool ShouldSerializeButtonHoverStyle() 
		{
			return (this.ButtonHoverStyle != null);
		}
		protected bool ShouldSerializeButtonSelectedStyle() 
		{
			return (this.ButtonSelectedStyle != null);
		}
		protected bool ShouldSerializeDefaultItemStyle() 
		{
			return (this.DefaultItemStyle != null);
		}
		protected bool ShouldSerializeDefaultItemHoverStyle() 
		{
			return (this.DefaultItemHoverStyle != null);
		}
		protected bool ShouldSerializeDefaultItemSelectedStyle() 
		{
			return (this.DefaultItemSelectedStyle != null);
		}
		protected bool ShouldSerializeGroupStyle() 
		{
			return (this.GroupStyle != null);
		}
		protected bool ShouldSerializeItems()
		{
			return (this.Items != null);
		}
		/// <summary>
		/// The two enum modes are written on every save, NotSet included.
		/// </summary>
		protected bool ShouldSerializeItemIconStyle()
		{
			return true;
		}
		protected bool ShouldSerializeItemSelectionStyle()
		{
			return true;
		}
		/// <summary>
		/// ID depends on owner, so it is written only when owner is set.
		/// </summary>
		protected bool ShouldSerializeID()
		{
			return owner != null;
		}
		protected bool ShouldSerializeTextAlign() 
		{
			// TextAlign and Text are skipped only when set to null, so default values are still
			// written.
			return (this.TextAlign != null);
		}
		protected bool ShouldSerializeText() 
		{
			return (this.Text != null);
		}
		/// <summary>
		/// A null Tag writes no entry, and the deserialized group then keeps Tag null.
		/// </summary>
		protected bool ShouldSerializeTag() 
		{
			return (this.Tag != null);
		}

		#region ISerializable Members

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Setting AssemblyName records this assembly as the one to load the Group type from
			// during deserialization.
			info.AssemblyName = "Infragistics.WebUI.UltraWebListbar";

			// Every Style property is written as long as it is not null, even when none of its
			// values is set.
			if (ShouldSerializeButtonHoverStyle())
			{
				info.AddValue("ButtonHoverStyle", ButtonHoverStyle);
			}
			if (ShouldSerializeButtonSelectedStyle())
			{
				info.AddValue("ButtonSelectedStyle", ButtonSelectedStyle);
			}
			if (ShouldSerializeButtonStyle())
			{
				info.AddValue("ButtonStyle", ButtonStyle);
			}
			if (ShouldSerializeDefaultItemHoverStyle())
			{
				info.AddValue("DefaultItemHoverStyle", DefaultItemHoverStyle);
			}
			if (ShouldSerializeDefaultItemSelectedStyle())
			{
				info.AddValue("DefaultItemSelectedStyle", DefaultItemSelectedStyle);
			}
			if (ShouldSerializeDefaultItemStyle())
			{
				info.AddValue("DefaultItemStyle", DefaultItemStyle);
			}
			if (ShouldSerializeGroupStyle())
			{
				info.AddValue("GroupStyle", GroupStyle);
			}
			if (ShouldSerializeID())
			{
				info.AddValue("ID", ID);
			}
			if (ShouldSerializeItemIconStyle())
			{
				// Enums are stored as int and cast back by the deserialization constructor.
				info.AddValue("ItemIconStyle", (int)ItemIconStyle);
			}
			if (ShouldSerializeItems())
			{
				info.AddValue("Items", Items);
			}
			if (ShouldSerializeItemSelectionStyle())
			{
				info.AddValue("ItemSelectionStyle", (int)ItemSelectionStyle);
			}
			if (ShouldSerializeText())
			{
				info.AddValue("Text", Text);
			}
			if (ShouldSerializeTextAlign()) 
			{
				info.AddValue("TextAlign", TextAlign);
			}
			if (ShouldSerializeTag())
			{
				// A Tag that is not ISerializable is stored as its ToString text, so after a round
				// trip Tag holds that string; an int 5 comes back as "5".
				if (Tag is ISerializable) 
				{
					info.AddValue("Tag", Tag);
				}
				else
				{
					info.AddValue("Tag", Tag.ToString());
				}
			}
		}
		#endregion
		/// <summary>
		/// Starts from the same defaults as a new group, so any property without an entry keeps
		/// them; unknown entry names are ignored.
		/// </summary>
		private Group(SerializationInfo info, StreamingContext context) 
		{
			this.ButtonStyle = new Style();
			this.ButtonHoverStyle = new Style();
			this.ButtonSelectedStyle = new Style();
			this.DefaultItemStyle = new Style();
			this.DefaultItemHoverStyle = new Style();
			this.DefaultItemSelectedStyle = new Style();
			this.ItemIconStyle = ItemIconStyle.NotSet;
			this.ItemSelectionStyle = ItemSelectionStyle.NotSet;
			this.idPrefix = "Group";
			this.textAlign = "Left";
			this.Text = SR.GetString("GroupTextDefault");
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();

			while(infoEnum.MoveNext())
			{
				SerializationEntry entry = infoEnum.Current;

				switch (entry.Name)
				{
					case "Items":
						// Replacing items here keeps the deserialized collection, whose link to
						// this group is set later by initialize.
						this.items = (Items) entry.Value;
						break;
					case "GroupStyle":
						this.GroupStyle = (Style) entry.Value;
						break;
					case "ButtonStyle":
						this.ButtonStyle = (Style) entry.Value;
						break;
					case "ButtonHoverStyle":
						this.ButtonHoverStyle = (Style) entry.Value;
						break;
					case "ButtonSelectedStyle":
						this.ButtonSelectedStyle = (Style) entry.Value;
						break;
					case "DefaultItemStyle":
						this.DefaultItemStyle = (Style) entry.Value;
						break;
					case "DefaultItemHoverStyle":
						this.DefaultItemHoverStyle = (Style) entry.Value;
						break;
					case "DefaultItemSelectedStyle":
						this.DefaultItemSelectedStyle = (Style) entry.Value;
						break;
					case "ID":
						// The stored ID text, such as Group_2, is kept in idPrefix; ID itself is
						// always recomputed from the owner's index.
						this.idPrefix = (string) entry.Value;
						break;
					case "ItemIconStyle":
						this.ItemIconStyle = (ItemIconStyle) ((int) entry.Value);
						break;
					case "ItemSelectionStyle":
						this.ItemSelectionStyle = (ItemSelectionStyle) ((int) entry.Value);
						break;
					case "Text":
						this.Text = (string) entry.Value;
						break;
					case "TextAlign":
						this.TextAlign = (string) entry.Value;
						break;
					case "Tag":
						this.Tag = entry.Value;
						break;
				}
			}
		}

		#region Initialization
		/// <summary>
		/// Called from Groups.initialize; sets the items collection's back-reference to this group
		/// before SetAll runs on the items.
		/// </summary>
		internal void initialize()
		{
			items.ownerGroup = this;
			items.SetAll();
		}
		#endregion
	}
}
