using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;
using System.Drawing;
using System.Collections;


namespace Infragistics.WebUI.UltraWebListbar
{
	#region Item

	/// <summary>
	/// The Item class is a strongly-typed class that represents an entry within your 
	/// UltraWebListbar. Each element that gets rendered as a tab is a strongly-typed Item 
	/// instance consisting of a text value and an optional image.
	/// </summary>
	[Serializable()]
	public class Item : ISerializable
	{
		#region Serialization Constructor

		/// <summary>
		/// Maps a serialized property name to a switch case. It is built once on the first
		/// deserialization and shared by all Items.
		/// </summary>
		private static Hashtable ms_deserializationHashTable;

		private Item(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			#region Serialization Hashtable Lookup
			// lookup filter for property names
			if (ms_deserializationHashTable == null)
			{
				// 11 names with capacity 22 and load factor .5. A new property needs both an entry
				// here and a matching case below.
				Hashtable hashTable = new Hashtable(22, .5f);
				hashTable.Add("Align", 0);
				hashTable.Add("ID", 1);
				hashTable.Add("Image", 2);
				hashTable.Add("SelectedImage", 3);
				hashTable.Add("DefaultStyle", 4);
				hashTable.Add("HoverStyle", 5);
				hashTable.Add("SelectedStyle", 6);
				hashTable.Add("Tag", 7);
				hashTable.Add("TargetFrame", 8);
				hashTable.Add("TargetUrl", 9);
				hashTable.Add("Text", 10);
				ms_deserializationHashTable = hashTable;
			}
			// Initialize the object with default values
			ownerCollection = null;
			// Resets to the same values as the field initializers. text and the three styles are
			// not set, so they stay null unless present in the stream.
			image = "";
			selectedImage = "";
			m_tagName = "Item";
			align = "Center";
			targetUrl = "";
			targetFrame = "";
			tagvalue = null;
			// Iterate through the SerializationInfoEnumerator and read back the values
			SerializationEntry serEntry;
			SerializationInfoEnumerator serEnum = info.GetEnumerator();
			while (serEnum.MoveNext())
			{
				serEntry = serEnum.Current;
				string propertyName; // normal string for comparison
				object store; // object which captures the result of a hashtable lookup
				propertyName = serEntry.Name;
				store = propertyName;
				if (null != store)
				{
					// Names missing from the table look up as null and are skipped.
					store = ms_deserializationHashTable[store];
					if (null != store)
					{
						switch ((int)store)
						{
							case 0: 
								this.Align = (string)serEntry.Value;
								break;
							case 1: 
								// The serialized ID (such as "Item_3") goes into m_tagName. The ID
								// property is always recomputed from the current index.
								this.m_tagName = (string)serEntry.Value;
								break;
							case 2: 
								this.Image = (string)serEntry.Value;
								break;
							case 3: 
								this.SelectedImage = (string)serEntry.Value;
								break;
							case 4: 
								this.DefaultStyle = (Style)serEntry.Value;
								break;
							case 5: 
								this.HoverStyle = (Style)serEntry.Value;
								break;
							case 6: 
								this.SelectedStyle = (Style)serEntry.Value;
								break;
							case 7: 
								// This is the original object if it implemented ISerializable,
								// otherwise the string written by GetObjectData.
								this.Tag = serEntry.Value;
								break;
							case 8: 
								this.TargetFrame = (string)serEntry.Value;
								break;
							case 9: 
								this.TargetUrl = (string)serEntry.Value;
								break;
							case 10: 
								this.Text = (string)serEntry.Value;
								break;
						}
					}
				}
			}
			// End of Serialization
			#endregion
		}

		#endregion
		#region Private Variables
		/// <summary>
		/// Set when the item is added, inserted or re-linked by SetAll. It is null while detached,
		/// and then Control returns null and ID throws.
		/// </summary>
		internal Items ownerCollection = null;		
		private string image = "";
		private string selectedImage = "";                   
		internal string m_tagName = "Item";
		private string align = "Center";
		private string targetUrl = "";
		private string targetFrame = "";
		private string text;
		private Style selectedStyle, defaultStyle, hoverStyle;
		private object tagvalue = null;
		#endregion
		#region Constructors
		/// <summary>
        /// This is the Item class default HTML constructor.
		/// </summary>
		public Item()
		{
			// The only constructor that gives Text a default; the others take the caller's text,
			// which may be null.
			this.text = SR.GetString("ItemTextDefault");
			this.selectedStyle = new Style();
			this.defaultStyle = new Style();
			this.hoverStyle = new Style();
		}
		/// <summary>
        /// This constructor is used to create an Item with corresponding text and image values.
		/// </summary>
		/// <param name="text">HTML Text of the item.</param>
		/// <param name="image">HTML image url of the item.</param>
		/// <seealso cref="Item.Image"/>
		/// <seealso cref="Item.Text"/>
		public Item(string text, string image) 
		{
			this.Image = image;
			this.Text = text;
			this.selectedStyle = new Style();
			this.defaultStyle = new Style();
			this.hoverStyle = new Style();
			
		}
		/// <summary>
		/// This constructor is used to create an Item with corresponding Text and Style.
		/// </summary>
		/// <param name="text">HTML Text for the Item.</param>
		/// <param name="img">HTML image url for the Item. </param>
		/// <param name="style">Style Structure to be used as the default style of the Items.</param>
		/// <seealso cref="Item.DefaultStyle"/>
		/// <seealso cref="Item.Text"/>
		/// <seealso cref="Item.Image"/>
		public Item(string text, string img, Style style) 
		{
			// DefaultStyle keeps the caller's instance, which may be null. A null DefaultStyle is
			// then skipped by serialization.
			this.DefaultStyle = style;
			this.Text = text;
			this.Image = img;
			this.selectedStyle = new Style();
			this.hoverStyle = new Style();
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// The Control property gets a reference to the UltraWebListbar control to which this Item belongs.
		/// </summary>
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraWebListbar Control 
		{
			get 
			{
				if (ownerCollection == null) return null;
				// Needs ownerGroup, which after deserialization is null until Group.initialize has
				// run.
				return this.ownerCollection.ownerGroup.Control;
			}
		}
		#region Align
		
		/// <summary>
		/// Gets or sets the Align property which indicates an item's text alignment.
		/// </summary>
		[DefaultValue("Center")]
		[LocalizedCategory("LC_Appearance")]
		[Editor(typeof(TextAlignEditor), typeof(UITypeEditor))]
		public string Align 
		{
			get 
			{
				return align;
			}
			set 
			{
				align = value;
			}
		}
		#endregion
		#region Image
		/// <summary>
		/// Gets or sets the Image property which specifies a URL to an Item's image.
		/// </summary>
		/// <value>The image URL from which this Item should be derived.  It can be relative to the page or absolute</value>
		[Editor(typeof(FilePathUIEditor), typeof(UITypeEditor))]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string Image 
		{
			
			get 
			{
				return image;
			}
			set 
			{
				image = value;
			}
		}
		#endregion
		#region SelectedImage
		/// <summary>
		/// Gets or sets the SelectedImage property which specifies a URL to an Item's selected image.
		/// </summary>
		/// <value>The image URL from which this Item should be derived.  It can be relative to the page or absolute</value>
		[Editor(typeof(FilePathUIEditor), typeof(UITypeEditor))]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string SelectedImage 
		{
			get 
			{
				return selectedImage;
			}
			set 
			{
				selectedImage = value;
			}
		}
		#endregion
		#region ToString()
		/// <summary>
		/// ToString overload
		/// </summary>
		/// <returns></returns>
		public override string ToString() 
		{
			return "UltraWebListbar Item - \"" + this.Text + "\"";
		}
		#endregion
		#region ID
		/// <summary>
		/// Returns the ID of the Item.  Not user settable.
		/// </summary>
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue("Item")]
		public string ID 
		{
			get 
			{
				// Index-based, e.g. the first item is "Item_0". It changes when earlier items are
				// inserted or removed, reads "Item_-1" if the item is not in the list, and throws
				// when detached.
				return "Item_" + ownerCollection.IndexOfItem(this);
			}
		}
		#endregion
		#region SelectedStyle
		/// <summary>
		/// Gets or sets the SelectedStyle property which specifies the style of an Item when it is selected by the user.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public Style SelectedStyle 
		{
			get 
			{
                return selectedStyle;
			}
			set 
			{
                selectedStyle = value;
			}
		}
		#endregion
		#region DefaultStyle
		/// <summary>
		/// Gets or sets the DefaultStyle property which specifies the default of an Item.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DefaultStyle 
		{
			get 
			{
				return defaultStyle;
			}
			set 
			{
				defaultStyle = value;
			}
		}
		#endregion		
		#region HoverStyle
		/// <summary>
		/// Gets or sets the HoverStyle property which specifies the style of an Item when the user moves the mouse cursor over it.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		public Style HoverStyle 
		{
			get 
			{
				return hoverStyle;
			}
			set 
			{
				hoverStyle = value;
			}
		}
		#endregion
		#region TargetUrl
		/// <summary>
		/// Gets or sets the TargetUrl property which specifies a URL to which an Item should link.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		public string TargetUrl 
		{
			get 
			{
				return targetUrl;
			}
			set 
			{
				targetUrl = value;
			}

		}
		#endregion
		#region TargetFrame
		/// <summary>
		/// Gets or sets the TargetFrame property which identifies the Frame to which to source an Item's TargetUrl.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		public string TargetFrame 
		{
			get 
			{
				return targetFrame;
			}
			set 
			{
				targetFrame = value;
			}
		}
		#endregion
		#region Text
		/// <summary>
		/// Gets or sets the Text property which specifies the Text of an Item.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string Text 
		{
			get 
			{
				return text;
			}
			set 
			{
				text = value;
			}
		}
		#endregion
		#region Tag
		/// <summary>
		/// Gets or sets the user-defined value associated with an Item.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public object Tag 
		{
			get 
			{
				return tagvalue;
			}
			set 
			{
				tagvalue = value;
			}
		}
		#endregion
		#endregion


		/// <summary>
		/// Indicates whether the DefaultStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultStyle()
		{
			return this.DefaultStyle != null;
		}

		/// <summary>
		/// Indicates whether the HoverStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeHoverStyle()
		{
			return this.HoverStyle != null;
		}

		/// <summary>
		/// Indicates whether the SelectedStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedStyle()
		{
			return this.SelectedStyle != null;
		}

		/// <summary>
		/// Indicates whether the TargetUrl property should be serialized.
		/// </summary>
		protected bool ShouldSerializeTargetUrl()
		{
			return this.TargetUrl != null;
		}

		/// <summary>
		/// Indicates whether the TargetFrame property should be serialized.
		/// </summary>
		protected bool ShouldSerializeTargetFrame()
		{
			return this.TargetFrame != null;
		}

		/// <summary>
		/// Indicates whether the Text property should be serialized.
		/// </summary>
		protected bool ShouldSerializeText()
		{
			return this.Text != null;
		}

		/// <summary>
		/// Indicates whether the Tag property should be serialized.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			return this.Tag != null;
		}

		/// <summary>
		/// Indicates whether the Align property should be serialized.
		/// </summary>
		protected bool ShouldSerializeAlign()
		{
			return this.Align != null;
		}
		/// <summary>
		/// Indicates whether the ID property should be serialized.
		/// </summary>
		protected bool ShouldSerializeID()
		{
			// ID is written only when attached, because its getter needs ownerCollection.
			return ownerCollection != null;
		}

		/// <summary>
		/// Indicates whether the Image property should be serialized.
		/// </summary>
		protected bool ShouldSerializeImage()
		{
			return this.Image != null;
		}

		/// <summary>
		/// Indicates whether the SelectedImage property should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedImage()
		{
			return this.SelectedImage != null;
		}


		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebListbar";
			#region Serialization Code
			// Properties are written whenever they are not null.

			if(ShouldSerializeAlign()) info.AddValue("Align" , this.Align);
			if(ShouldSerializeID()) info.AddValue("ID" , this.ID);
			if(ShouldSerializeImage()) info.AddValue("Image" , this.Image);
			if(ShouldSerializeSelectedImage()) info.AddValue("SelectedImage" , this.SelectedImage);
			if(ShouldSerializeDefaultStyle()) info.AddValue("DefaultStyle" , this.DefaultStyle);
			if(ShouldSerializeHoverStyle()) info.AddValue("HoverStyle" , this.HoverStyle);
			if(ShouldSerializeSelectedStyle()) info.AddValue("SelectedStyle" , this.SelectedStyle);
			if(ShouldSerializeTag())
			{
				// Same rule as Group: a Tag that is not ISerializable is written as its ToString()
				// text.
				if (this.Tag is ISerializable)
				{
					info.AddValue("Tag", this.Tag);
				}
				else
				{
					info.AddValue("Tag" , this.Tag.ToString());
				}
			}
			if(ShouldSerializeTargetFrame()) info.AddValue("TargetFrame" , this.TargetFrame);
			if(ShouldSerializeTargetUrl()) info.AddValue("TargetUrl" , this.TargetUrl);
			if(ShouldSerializeText()) info.AddValue("Text" , this.Text);
			#endregion
		}
		#endregion
	}

	#endregion
	#region Items

	/// <summary>
	/// The Items class is a strongly-typed collection of individual Item objects. It is 
	/// based on the .NET framework's CollectionBase class which implements CopyTo(), Count 
	/// and IEnumerable, providing these methods and properties for free.  The Add function
	/// is overridden to take only Item objects as parameters and is used internally to add 
	/// tab elements to UltraWebListbarGroups' Items property.
	/// </summary>
	[Serializable()]   
	public class Items : System.Collections.CollectionBase, ISerializable
	{
		#region Serialization Constructor

		/// <summary>
		/// Entries are picked by type Item, so "Count" and the index names are ignored. Add sets
		/// each item's ownerCollection, but ownerGroup stays null until Group.initialize.
		/// </summary>
		private Items(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Iterate through the SerializationInfoEnumerator and read back the items
			SerializationEntry serEntry;
			SerializationInfoEnumerator serEnum = info.GetEnumerator();
			while (serEnum.MoveNext())
			{
				serEntry = serEnum.Current;
				if (serEntry.ObjectType == typeof(Item))
				{
					Add((Item)serEntry.Value);
				}
			}
			// End of Serialization
		}

		#endregion
		#region Variables

		// Items has an owning Group
		internal Group ownerGroup = null;

		#endregion
		#region Constructor
		/// <summary>
        /// Provides public access to instantiate an Items collection for a given Group.
		/// </summary>
		/// <seealso cref="Group.Add(Item)"/>
		/// <seealso cref="Group.Items"/>
		public Items(Group owner) 
		{
			ownerGroup = owner;
		}
		#endregion
		#region Public Indexed Property

        /// <summary>
        /// Gets or sets the specified item.
        /// </summary>
        /// <value>Gets or sets the item instance.   It will be null when the <see cref="Index" /> is greater than or equal to the number of elements in the collection, or less than 0.</value>
		public Item this[int index] 
		{
			get 
			{
                // An out-of-range index returns null instead of throwing.
                if (index >= Count || index < 0)
                    return null;

				return (Item)List[index];
			}
			set 
			{ 
			}
		}

        #endregion //Public Indexed Properties

        #region Add/Insert/Remove Methods
        
        /// <summary>
        /// Adds a new <b>Item</b> to the collection.
        /// </summary>
        /// <param name="item"><b>Item</b> instance to add.  It cannot be null.</param>
		public Item Add(Item item) 
		{
            // A null item throws NullReferenceException here, before anything is added. InnerList
            // skips the CollectionBase hooks, so the owner is set explicitly.
            item.ownerCollection = this;
            this.InnerList.Add(item);
			return item;
		}

        /// <summary>
        /// Adds a new <b>Item</b> to the collection at the specified index.
        /// </summary>
        /// <param name="index">Index at which to add the instance.  It cannot be less than zero or greater than the <see cref="Count" />.</param>
        /// <param name="item">Instance of <b>Item</b> to add to this collection.  It cannot be null.</param>
		public Item Insert(int index, Item item) 
		{
            item.ownerCollection = this;
            // List.Insert also triggers OnInsertComplete, which assigns the owner again. An index
            // outside 0..Count throws ArgumentOutOfRangeException.
            List.Insert(index, item);
			return item;
		}

        /// <summary>
        /// Adds a new <b>Item</b> to the collection.
        /// </summary>
        /// <param name="text">Text for the new <see cref="Item" />.  It can be null or empty.</param>
		public Item Add(string text) 
		{
            // Image is "" here, while the text-and-style overloads pass null, so the Image of
            // items they create is not serialized.
            return Add(new Item(text, ""));
		}

        /// <summary>
        /// Adds a new <b>Item</b> to the collection.
        /// </summary>
        /// <param name="text">Text for the new <see cref="Item" />.  It can be null or empty.</param>
        /// <param name="style">Initial style for this <see cref="Item" />.  It can be null.</param>
		public Item Add(string text, Style style) 
		{
			// The style goes straight into DefaultStyle, so a null style leaves the item without a
			// default style.
			Item c = new Item(text, null, style);
			return this.Add(c);
		}
		
        /// <summary>
		/// Inserts a new Item to the collection.
        /// </summary>
        /// <param name="index">Index at which to add the instance.  It cannot be less than zero or greater than the <see cref="Count" />.</param>
        /// <param name="text">Text for the new <see cref="Item" />.  It can be null or empty.</param>
		public Item Insert(int index, string text) 
		{
            // A null style is passed, so unlike Add(text), items inserted this way have a null
            // DefaultStyle.
            return Insert(index, text, null);
		}

        /// <summary>
        /// Inserts a new <see cref="Item" />  to the collection.
        /// </summary>
        /// <param name="index">Index at which to add the instance.  It cannot be less than zero or greater than the <see cref="Count" />.</param>
        /// <param name="text">Text for the new <see cref="Item" />.  It can be null or empty.</param>
        /// <param name="style">Initial style for this <see cref="Item" />.  It can be null.</param>
		public Item Insert(int index, string text, Style style)
		{
			Item c = new Item(text, null, style);
            return Insert(index, c);
		}
		
        /// <summary>
        /// Removes the specified instance from this collection.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(Item item)
        {
            List.Remove(item);
        }

		#endregion //Add/Insert/Remove Methods
		#region Private Methods

        #region IndexOf

        /// <summary>
        /// IndexOf overload
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal int IndexOfItem(Item o)
        {
            return List.IndexOf(o);
        }

        #endregion //IndexOf

        #region OnInsertComplete

        /// <summary>
        /// OnInsertComplete event.
        /// </summary>
        /// <param name="i"></param>
        /// <param name="val"></param>
        protected override void OnInsertComplete(int i, object val)
        {
            ((Item)val).ownerCollection = this;
        }

        #endregion //OnInsertComplete

		#endregion //Private Methods

		/// <summary>
		/// Indicates whether the Items collection should be serialized.
		/// </summary>
		protected bool ShouldSerializeItems()
		{
            return true;
		}

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebListbar";
			#region Serialization Code

			if (ShouldSerializeItems())
			{
				// "Count" is for readers only; the deserialization constructor ignores it.
				info.AddValue("Count", this.Count);
				for (int i = 0; i < this.Count; i++)
				{
					info.AddValue(i.ToString(), this[i]);
				}
			}

			#endregion
		}
        #endregion //ISerializable Members

        internal void SetAll()
        {
            // Re-points every item at this collection after deserialization.
            for (int i = 0; i < ((System.Collections.ICollection)this.List).Count; i++) 
            {
                this[i].ownerCollection = this;
            }
        }

	}

	#endregion Items
	#region RenderProps

	/// <summary>
	/// The RenderProps class encapsulates the public properties that are used during HTML
	/// rendering of UltraWebListbar and various subordinate class instances are rendered.  The term subordinate is used to 
    /// describe those UltraWebListbar sub-objects which participate in a 'containment' relationship targeted
	/// at building HTML Table Columns and Table Rows for adding to the root UltraWebListbar HTML Table element.
	/// </summary>
	[Serializable()]   
	public class RenderProps : ISerializable
	{
		#region Serialization Constructor

		/// <summary>
		/// A separate table from Item's, built on the first RenderProps deserialization and shared
		/// afterwards.
		/// </summary>
		private static Hashtable ms_deserializationHashTable;

		/// <summary>
		/// RenderProps deserialization handler.
		/// </summary>
		protected RenderProps(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			#region Serialization Hashtable Lookup
			// lookup filter for property names
			if (ms_deserializationHashTable == null)
			{
				// 23 names with capacity 46 and load factor .5. Numbers are only switch keys and
				// must match the cases below.
				Hashtable hashTable = new Hashtable(46, .5f);
				hashTable.Add("BarWidth", 0);
				hashTable.Add("BrowserTarget", 1);
				hashTable.Add("DefaultGroupButtonHoverStyle", 2);
				hashTable.Add("DefaultGroupButtonStyle", 3);
				hashTable.Add("DefaultGroupButtonSelectedStyle", 4);
				hashTable.Add("DefaultGroupHoverStyle", 5);
				hashTable.Add("DefaultGroupSelectedStyle", 6);
				hashTable.Add("DefaultItemStyle", 7);
				hashTable.Add("DefaultItemHoverStyle", 8);
				hashTable.Add("DefaultItemSelectedStyle", 9);
				hashTable.Add("Groups", 10);
				hashTable.Add("ImageDirectory", 11);
				hashTable.Add("ImageTextAlign", 12);
				hashTable.Add("ItemIconStyle", 13);
				hashTable.Add("ItemSelectionStyle", 14);
				hashTable.Add("JavaScriptFileName", 15);
				hashTable.Add("NoWrap", 16);
				hashTable.Add("RenderAnchors", 17);
				hashTable.Add("SelectedGroup", 18);
				hashTable.Add("SelectedItem", 19);
				hashTable.Add("Style", 20);
				hashTable.Add("CellPadding", 21);
				hashTable.Add("CellSpacing", 22);
				ms_deserializationHashTable = hashTable;
			}
			// Initialize the object with default values
			renderAnchors = false;
			itemIconStyle = ItemIconStyle.Large;
			selectedGroup = 0;
			defaultItemStyle = new Style();
			defaultItemSelectedStyle = new Style();
			defaultItemHoverStyle = new Style();
			defaultGroupButtonStyle = new Style();
			defaultGroupButtonSelectedStyle = new Style();
			defaultGroupButtonHoverStyle = new Style();
			controlStyle = new Style() ;
			imageTextAlign = ImageTextAlign.Middle;
			itemSelectionStyle = ItemSelectionStyle.FullRowSelection;
			noWrap = false;
			this.cellpadding = 2;
			this.cellspacing = 0;
			this.name = "UltraWebListbar";
			jsFilePath = "/ig_scripts/ig_weblistbar.js";
			this.indentation = 20;
			ultraWebListbar = null;
			browser = "IE5";
			browserTarget = BrowserTarget.Auto;
			// Iterate through the SerializationInfoEnumerator and read back the values
			SerializationEntry serEntry;
			SerializationInfoEnumerator serEnum = info.GetEnumerator();
			while (serEnum.MoveNext())
			{
				serEntry = serEnum.Current;
				string propertyName; // normal string for comparison
				object store; // object which captures the result of a hashtable lookup
				propertyName = serEntry.Name;
				store = propertyName;
				if (null != store)
				{
					store = ms_deserializationHashTable[store];
					if (null != store)
					{
						switch ((int)store)
						{
							case 0: 
								// BarWidth was written as Unit.ToString(), e.g. "100%", and is
								// parsed back with the Unit(string) constructor.
								this.BarWidth = new Unit((string)serEntry.Value);
								break;
							case 1: 
								this.BrowserTarget = (BrowserTarget)((int)serEntry.Value);
								break;
							case 2: 
								this.DefaultGroupButtonHoverStyle = (Style)serEntry.Value;
								break;
							case 3: 
								// Assigns the field directly; GetObjectData reads the same field.
								this.defaultGroupButtonStyle = (Style)serEntry.Value;
								break;
							case 4: 
								this.DefaultGroupButtonSelectedStyle = (Style)serEntry.Value;
								break;
							case 5: 
								this.DefaultItemHoverStyle = (Style)serEntry.Value;
								break;
							case 6: 
								this.DefaultItemSelectedStyle = (Style)serEntry.Value;
								break;
							case 7: 
								this.DefaultItemStyle = (Style)serEntry.Value;
								break;
							case 8: 
								this.DefaultItemHoverStyle = (Style)serEntry.Value;
								break;
							case 9: 
								this.DefaultItemSelectedStyle = (Style)serEntry.Value;
								break;
							case 10: 
								// The control reference on the deserialized Groups is null until
								// Groups.initialize is called.
								this.Groups = (Groups)serEntry.Value;
								break;
							case 11: 
								this.ImageDirectory = (string)serEntry.Value;
								break;
							case 12: 
								this.ImageTextAlign = (ImageTextAlign)((int)serEntry.Value);
								break;
							case 13: 
								this.ItemIconStyle = (ItemIconStyle)((int)serEntry.Value);
								break;
							case 14: 
								this.ItemSelectionStyle = (ItemSelectionStyle)((int)serEntry.Value);
								break;
							case 15: 
								// Present only when the path differed from the default, per
								// ShouldSerializeJavaScriptFileName.
								this.jsFilePath = (string)serEntry.Value;
								break;
							case 16: 
								this.NoWrap = (bool)serEntry.Value;
								break;
							case 17: 
								this.RenderAnchors = (bool)serEntry.Value;
								break;
							case 18: 
								this.SelectedGroup = (int)serEntry.Value;
								break;
							case 19: 
								// GetObjectData never writes SelectedItem, so after a round trip
								// it is null.
								this.SelectedItem = (Item)serEntry.Value;
								break;
							case 20: 
								// Goes into the backing field. The Style getter copies the
								// control's ControlStyle over it on every read.
								this.controlStyle = (Style)serEntry.Value;
								break;
							case 21: 
								this.CellPadding = (int)serEntry.Value;
								break;
							case 22: 
								this.CellSpacing = (int)serEntry.Value;
								break;
						}
					}
				}
			}
			// End of Serialization
			#endregion
		}

		#endregion
		#region Constructor
        /// <summary>
        /// Provides public access to instantiate RenderProps for a given lbar instance.
        /// </summary>
        /// <param name="lbar"></param>
        /// <seealso cref="UltraWebListbar.#ctor()"/>
        /// <seealso cref="UltraWebListbar.RenderProps"/>
        public RenderProps(UltraWebListbar lbar)
        {
            // The control's own ControlStyle gets a 4px ridge border before it is copied, so this
            // constructor changes the control's appearance.
            ultraWebListbar = lbar;
            // Must come before the DefaultGroupStyle calls below, which go through Groups.
            this.groups = new Groups(lbar);
            lbar.ControlStyle.BorderStyle = BorderStyle.Ridge;
            lbar.ControlStyle.BorderWidth = new Unit("4px");
            this.controlStyle.CopyFrom(lbar.ControlStyle);
            this.BarWidth = new Unit("100%");
            this.defaultItemHoverStyle.BorderStyle = BorderStyle.Outset;
            this.defaultItemHoverStyle.Cursor = "Default";
            this.defaultItemHoverStyle.BorderWidth = new Unit("1px");
            this.defaultItemStyle.BorderStyle = BorderStyle.Solid;
            this.defaultItemStyle.BorderWidth = new Unit("1px");
            this.defaultItemStyle.Cursor = "Default";
            this.defaultItemSelectedStyle.BorderWidth = new Unit("1px");
            this.defaultItemSelectedStyle.BorderStyle = BorderStyle.Inset;
            this.defaultItemSelectedStyle.Cursor = "Default";
            this.defaultGroupButtonStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.defaultGroupButtonStyle.BorderStyle = BorderStyle.Outset;
            this.defaultGroupButtonStyle.BorderWidth = new Unit("1px");
            this.defaultGroupButtonStyle.Cursor = "Default";
            this.defaultGroupButtonSelectedStyle.BorderStyle = BorderStyle.Inset;
            this.defaultGroupButtonSelectedStyle.Cursor = "Default";
            this.defaultGroupButtonSelectedStyle.BorderWidth = new Unit("1px");
            this.defaultGroupButtonSelectedStyle.BorderStyle = BorderStyle.Inset;
            this.defaultGroupButtonHoverStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.defaultGroupButtonHoverStyle.BorderWidth = new Unit("1px");
            this.defaultGroupButtonHoverStyle.BorderStyle = BorderStyle.Outset;
            this.defaultGroupButtonHoverStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.defaultGroupButtonHoverStyle.Cursor = "Default";
            // DefaultGroupStyle lives in Groups, not in this class.
            this.DefaultGroupStyle.BorderWidth = new Unit("1px");
            this.DefaultGroupStyle.BackColor = Color.FromArgb(0x4a, 0x65, 0x7b);
            this.DefaultGroupStyle.BorderStyle = BorderStyle.Inset;
            this.DefaultGroupStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.DefaultGroupStyle.Height = new Unit( "100%");
            this.DefaultItemStyle.BorderColor = Color.FromArgb(0x4a, 0x65, 0x7b);
        }
		#endregion
		#region Private Variables
		internal Groups groups;
		private Unit	barWidth;
		private Item selectedItem;
        private bool renderAnchors = false;
        private ItemIconStyle itemIconStyle = ItemIconStyle.Large;
		private int selectedGroup = 0;
		private Style defaultItemStyle = new Style(),
			defaultItemSelectedStyle = new Style(),
			defaultItemHoverStyle = new Style(),
            defaultGroupButtonSelectedStyle = new Style(),
            defaultGroupButtonHoverStyle = new Style(),
			controlStyle = new Style();
		internal Style defaultGroupButtonStyle = new Style();
        private ImageTextAlign imageTextAlign = ImageTextAlign.Middle;
		private ItemSelectionStyle itemSelectionStyle = ItemSelectionStyle.FullRowSelection;
		private bool noWrap = false;
		private int indentation = 20;

		// These variables are copied into ActiveGroup
		private int cellpadding = 2;
		private int cellspacing = 0;
		private string name = "UltraWebListbar";
		private string imageDirectory;
		/// <summary>
		/// ShouldSerializeJavaScriptFileName compares against this literal, as does the
		/// deserialization constructor default. Keep all three equal.
		/// </summary>
		internal string jsFilePath = "/ig_scripts/ig_weblistbar.js";
		private string browser = "IE5";
		private BrowserTarget browserTarget = BrowserTarget.Auto;

		// This is used only for internal use
		internal UltraWebListbar ultraWebListbar = null;
		internal Groups Groups 
		{
			get 
			{
				return groups;
			}
			set 
			{
				groups = value;
			}
		}
		internal Item SelectedItem 
		{
			get 
			{
				return selectedItem;
			}
			set 
			{
				selectedItem = value;
			}
		}
        internal ItemIconStyle ItemIconStyle 
		{
			get 
			{
				return itemIconStyle;
			}
			set 
			{
				itemIconStyle = value;
			}
		}
		internal ItemSelectionStyle ItemSelectionStyle
		{
			get 
			{
				return itemSelectionStyle;
			}
			set 
			{
				itemSelectionStyle = value;
			}
		}
        internal BrowserTarget BrowserTarget
        {
            get
            {
                return browserTarget;
            }
            set
            {
                browserTarget = value;
            }
        }
        internal string Position
        {
            get
            {
                // Reads the inline CSS value from the control, which is null when the key is not
                // set. Throws if UltraWebListbar is null.
                return this.UltraWebListbar.Attributes.CssStyle["POSITION"];
            }
        }
        internal string Left
        {
            get
            {
                return this.UltraWebListbar.Attributes.CssStyle["LEFT"];
            }
        }
        internal string Top
        {
            get
            {
                return this.UltraWebListbar.Attributes.CssStyle["TOP"];
            }
        }
        internal string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        internal string Browser
        {
            get
            {
                return this.browser;
            }
            set
            {
                this.browser = value;
            }
        }
        internal Style Style
        {
            get
            {
                // Each read merges the control's set ControlStyle values into controlStyle, so the
                // control's values win. Values not set on the control keep what was there before.
                this.controlStyle.CopyFrom(this.UltraWebListbar.ControlStyle);
                return this.controlStyle;
            }
        }
        /// <summary>
        /// Provides access to the RenderProps' UltraWebListbar instance.
        /// </summary>
        public UltraWebListbar UltraWebListbar
        {
            get
            {
                return this.ultraWebListbar;
            }
            set
            {
                this.ultraWebListbar = value;
            }
        }
        /// <summary>
        /// Gets or sets the Indentation property which indicates that the number of pixels 
        /// by which to indent child UltraWebListbarGroups.
        /// </summary>
        public int Indentation
        {
            get
            {
                return this.indentation;
            }
            set
            {
                this.indentation = value;
            }
        }
        /// <summary>
        /// Gets or sets the CellPadding property which indicates the number of pixels in space
        /// between the enclosing border of an Item and it's inner contents. (ex: text).
        /// </summary>
        public int CellPadding
        {
            get
            {
                return this.cellpadding;
            }
            set
            {
                this.cellpadding = value;
            }
        }
        /// <summary>
        /// Gets or sets the CellSpacing property which indicates the number of pixels in space 
        /// between Items within a given group listing.
        /// </summary>
        public int CellSpacing
        {
            get
            {
                return this.cellspacing;
            }
            set
            {
                this.cellspacing = value;
            }
        }
        /// <summary>
        /// Gets or sets the ImageDirectory property which specifies the directory which contains the images for the Items contained within.
        /// </summary>
		internal string ImageDirectory 
		{
			get 
			{
				return imageDirectory;
			}
			set 
			{
				imageDirectory = value;

				// Null is stored as is. Otherwise separators become '/' and a trailing '/' is
				// added, e.g. "images\bar" becomes "images/bar/". An empty string stays empty.
				if (imageDirectory == null)
					return;

				imageDirectory = imageDirectory.Replace('\\', '/');

				if (imageDirectory != null && imageDirectory.Length > 0 && !imageDirectory.EndsWith("/"))
					imageDirectory += "/";
			}
		}

		#endregion //Private Variables
        /// <summary>
        /// ToString override
        /// </summary>
        /// <returns></returns>
		public override string ToString() 
		{
			return "WebUI.UltraWebListbar Properties";
		}
		#region Public Properties
        /// <summary>
        /// Gets or sets the NoWrap property which indicates that Item Text is not allowed to wrap to a second line.
        /// </summary>
		internal bool NoWrap 
		{
			get 
			{
				return noWrap;
			}
			set 
			{
				noWrap = value;
			}
		}
		/// <summary>
		/// Maps the enum to an image align attribute value. Values without a case fall back to
		/// "middle".
		/// </summary>
		internal string GetImageTextAlignString(ImageTextAlign e)
		{
			string alignText = "middle";
            switch (e)
			{
				case ImageTextAlign.Bottom:
					alignText = "Bottom";
					break;
				case ImageTextAlign.Middle:
					alignText = "Middle";
					break;
				case ImageTextAlign.Top:
					alignText = "Top";
					break;
				case ImageTextAlign.AbsMiddle:
					alignText = "absmiddle";
					break;
				case ImageTextAlign.AbsBottom:
					alignText = "absbottom";
					break;
				default:
					alignText = "middle";
					break;
			}
			return alignText;
		}

        /// <summary>
        /// Gets or sets the RenderAnchors property that indicates whether Items should 
        /// be enclosed within &lt;A href=...&gt; Anchor elements.
        /// </summary>
		internal bool RenderAnchors
		{
			get 
			{
				return renderAnchors;
			}
			set 
			{
				renderAnchors = value;
			}
		}
        /// <summary>
        /// Gets or sets the ImageTextAlign property which specifies the default Image Text alignment attribute value of the items in the UltraWebListbar as an enum.
        /// </summary>
        internal ImageTextAlign ImageTextAlign
        {
            get
            {
                return this.imageTextAlign;
            }
            set
            {
                this.imageTextAlign = value;
            }
        }
        /// <summary>
        /// Gets or sets the DefaultItemStyle property which specifies the default style of the Items in the UltraWebListbar.
        /// </summary>
		internal Style DefaultItemStyle
		{
			get 
			{
				return defaultItemStyle;
			}
			set 
			{
				defaultItemStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the DefaultGroupStyle property which specifies the default style of the Groups in the UltraWebListbar.
        /// </summary>
		internal Style DefaultGroupStyle
		{
			get 
			{
                return this.Groups.DefaultGroupStyle;
			}
			set 
			{
                this.Groups.DefaultGroupStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the DefaultItemSelectedStyle property which specifies the default style of the selected Item.
        /// </summary>
		internal Style DefaultItemSelectedStyle
		{
			get 
			{
				return defaultItemSelectedStyle;
			}
			set
			{
				defaultItemSelectedStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the DefaultItemHoverStyle property which specifies the default style of the Items in UltraWebListbar when the mouse cursor hovers over them.
        /// </summary>
        internal Style DefaultItemHoverStyle
		{
			get 
			{
				return defaultItemHoverStyle;
			}
			set 
			{
				defaultItemHoverStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the DefaultGroupButtonSelectedStyle property which specifies the default style of the GroupButtons 
        /// when it is selected.
        /// </summary>
		internal Style DefaultGroupButtonSelectedStyle
		{
			get 
			{
				return defaultGroupButtonSelectedStyle;
			}
			set 
			{
				defaultGroupButtonSelectedStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the DefaultGroupButtonHoverStyle property which specifies the default style of the GroupButtons when the mouse
        /// hovers over it.
        /// </summary>
		internal Style DefaultGroupButtonHoverStyle
		{
			get 
			{
				return defaultGroupButtonHoverStyle;
			}
			set 
			{
				defaultGroupButtonHoverStyle = value;
			}
		}
        /// <summary>
        /// Gets or sets the SelectedGroup property which specifies the element in the Groups collection to be rendered selected.
        /// </summary>
		internal int SelectedGroup
		{
			get 
			{
				return selectedGroup;
			}
			set 
			{
				selectedGroup = value;
			}
		}
        /// <summary>
        /// Gets or sets the Width property which specifies the width of the overall UltraWebListbar.
        /// </summary>
		internal Unit BarWidth 
		{
			get 
			{
				return barWidth;
			}
			set
			{
				barWidth = value;
			}
		}
		#endregion
		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)		
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebListbar";
			#region Serialization Code

			if(ShouldSerializeBrowserTarget()) info.AddValue("BrowserTarget" , (int)this.BrowserTarget);
			// Stored as a string because the reader rebuilds it with new Unit(string).
			if(ShouldSerializeBarWidth()) info.AddValue("BarWidth" , this.BarWidth.ToString());
			if(ShouldSerializeDefaultGroupButtonStyle()) info.AddValue("DefaultGroupButtonStyle" , this.defaultGroupButtonStyle);
			if(ShouldSerializeDefaultGroupButtonHoverStyle()) info.AddValue("DefaultGroupButtonHoverStyle" , this.DefaultGroupButtonHoverStyle);
			if(ShouldSerializeDefaultGroupButtonSelectedStyle()) info.AddValue("DefaultGroupButtonSelectedStyle" , this.DefaultGroupButtonSelectedStyle);
			if(ShouldSerializeDefaultItemStyle()) info.AddValue("DefaultItemStyle" , this.DefaultItemStyle);
			if(ShouldSerializeDefaultItemHoverStyle()) info.AddValue("DefaultItemHoverStyle" , this.DefaultItemHoverStyle);
			if(ShouldSerializeDefaultItemSelectedStyle()) info.AddValue("DefaultItemSelectedStyle" , this.DefaultItemSelectedStyle);
			// DefaultGroupStyle has no entry of its own; it travels inside the Groups entry.
			if(ShouldSerializeGroups()) info.AddValue("Groups" , this.Groups);
			if(ShouldSerializeImageDirectory()) info.AddValue("ImageDirectory" , this.ImageDirectory);
			if(ShouldSerializeImageTextAlign()) info.AddValue("ImageTextAlign" , (int)this.ImageTextAlign);
			if(ShouldSerializeItemIconStyle()) info.AddValue("ItemIconStyle" , (int)this.ItemIconStyle);
			if(ShouldSerializeItemSelectionStyle()) info.AddValue("ItemSelectionStyle" , (int)this.ItemSelectionStyle);
			if(ShouldSerializeJavaScriptFileName()) info.AddValue("JavaScriptFileName" , this.jsFilePath);
			if(ShouldSerializeNoWrap()) info.AddValue("NoWrap" , this.NoWrap);
			if(ShouldSerializeRenderAnchors()) info.AddValue("RenderAnchors" , this.RenderAnchors);
			if(ShouldSerializeSelectedGroup()) info.AddValue("SelectedGroup" , this.SelectedGroup);
			if(ShouldSerializeSelectedItem()) info.AddValue("SelectedItem" , this.SelectedItem);
			// Reading Style copies from the control, so ultraWebListbar must be non-null when
			// serializing.
			if(ShouldSerializeStyle()) info.AddValue("Style" , this.Style);
			if(ShouldSerializeCellPadding()) info.AddValue("CellPadding" , this.CellPadding);
			if(ShouldSerializeCellSpacing()) info.AddValue("CellSpacing" , this.CellSpacing);

			#endregion
		}

		/// <summary>
		/// Indicates whether the BrowserTarget property should be serialized.
		/// </summary>
		protected bool ShouldSerializeBrowserTarget()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the BarWidth property should be serialized.
		/// </summary>
		protected bool ShouldSerializeBarWidth()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the DefaultGroupButtonStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultGroupButtonStyle()
		{
			return this.defaultGroupButtonStyle != null;
		}

		/// <summary>
		/// Indicates whether the DefaultGroupButtonHoverStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultGroupButtonHoverStyle()
		{
			return this.DefaultGroupButtonHoverStyle != null;
		}

		/// <summary>
		/// Indicates whether the DefaultGroupButtonSelectedStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultGroupButtonSelectedStyle()
		{
			return this.DefaultGroupButtonSelectedStyle != null;
		}

		/// <summary>
		/// Indicates whether the DefaultGroupStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultGroupStyle()
		{
			return (this.Groups != null && this.DefaultGroupStyle != null);
	
		}

		/// <summary>
		/// Indicates whether the DefaultItemStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultItemStyle()
		{
			return this.DefaultItemStyle != null;
		}

		/// <summary>
		/// Indicates whether the DefaultItemHoverStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultItemHoverStyle()
		{
			return this.defaultItemHoverStyle != null;
		}

		/// <summary>
		/// Indicates whether the DefaultItemSelectedStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDefaultItemSelectedStyle()
		{
			return this.DefaultItemSelectedStyle != null;
		}

		/// <summary>
		/// Indicates whether the Groups property should be serialized.
		/// </summary>
		protected bool ShouldSerializeGroups()
		{
            if ((this.Groups != null))
                return true;
            else
                return false;
		}

		/// <summary>
		/// Indicates whether the ImageDirectory property should be serialized.
		/// </summary>
		protected bool ShouldSerializeImageDirectory()
		{
			return this.ImageDirectory != null;
		}

		/// <summary>
		/// Indicates whether the ImageTextAlign property should be serialized.
		/// </summary>
		protected bool ShouldSerializeImageTextAlign()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the ItemIconStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeItemIconStyle()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the ItemSelectionStyle property should be serialized.
		/// </summary>
		protected bool ShouldSerializeItemSelectionStyle()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the JavaScriptFileName property should be serialized.
		/// </summary>
		protected bool ShouldSerializeJavaScriptFileName()
		{
			// Writes the path only when it differs from the default literal, so a default path is
			// never stored.
			return (this.jsFilePath != null && this.jsFilePath != "/ig_scripts/ig_weblistbar.js");
		}

		/// <summary>
		/// Indicates whether the NoWrap property should be serialized.
		/// </summary>
		protected bool ShouldSerializeNoWrap()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the RenderAnchors property should be serialized.
		/// </summary>
		protected bool ShouldSerializeRenderAnchors()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the SelectedGroup property should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedGroup()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the SelectedItem property should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedItem()
		{
			// The selected item is never persisted; restored state starts with no selected item.
			return false;
		}

		/// <summary>
		/// Indicates whether the Style property should be serialized.
		/// </summary>
		protected bool ShouldSerializeStyle()
		{
			return this.Style != null;
		}

		/// <summary>
		/// Indicates whether the CellPadding property should be serialized.
		/// </summary>
		protected bool ShouldSerializeCellPadding()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the CellSpacing property should be serialized.
		/// </summary>
		protected bool ShouldSerializeCellSpacing()
		{
			return true;
		}

		#endregion //ISerializable Members
	}

	#endregion RenderProps
}
