using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security;



namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// TBLabel extends the TBObject class, to provide properties specific to TBLabel.
	/// TBLabel are Infragistics Designer's version of a Label. 
	/// </summary>
	[Serializable()]
	public class TBLabel : TBObject, ISerializable
	{
		internal string text;
		internal string image;
		internal string toolTip;
		internal System.Web.UI.WebControls.ImageAlign imageAlign;
		internal Style defaultStyle = new Style();
		internal object tag = null;

		/// <summary>
		/// Initializes a new instance of the TBLabel
		/// class.
		/// </summary>
		public TBLabel()
		{
			text = "Label";
			toolTip = null;
			imageAlign = System.Web.UI.WebControls.ImageAlign.Left;
		}

		/// <summary>
		/// Initializes a new instance of the TBLabel
		/// class with the specified text.
		/// </summary>
		/// <param name="Text">The text of the label.</param>
		public TBLabel(string Text)
		{
			text = Text;
			image = null;
			toolTip = null;
			imageAlign = System.Web.UI.WebControls.ImageAlign.Left;
		}

		#region Serializers

		/// <summary>
		/// Initializes a new instance of the TBLabel
		/// class during deserialization.
		/// </summary>
		/// <param name="info">SerializationInfo object.</param>
		/// <param name="context">StreamingContext object.</param>
		private TBLabel(SerializationInfo info,
			StreamingContext context)
		{
			// Unlike the public constructors, this does not set Text or ImageAlign. Entries
			// missing from the stream leave Text null and ImageAlign at the enum's zero value. ID
			// is neither read here nor written by GetObjectData.
			DefaultStyle = new Style();
			tag = null;
			foreach (SerializationEntry entry in info)
			{
				// Entries are matched by name, so their order does not matter and unknown names
				// are ignored.
				switch (entry.Name)
				{
					case "DefaultStyle":
						DefaultStyle = (Style)entry.Value;
						break;
					case "Image":
						Image = (string)entry.Value;
						break;
					case "ImageAlign":
						// GetObjectData writes ImageAlign as an int, so it is unboxed as int and
						// then converted to the enum.
						ImageAlign = (System.Web.UI.WebControls.ImageAlign)((int)entry.Value);
						break;
					case "Text":
						Text = (string)entry.Value;
						break;
					case "ToolTip":
						ToolTip = (string)entry.Value;
						break;
				}
			}
		}

		#endregion

		internal override string ToCssStyles(string strPrepend)
		{
			if (HasDefaultStyle)
			{
				// Inline rules are produced only for a style without a class name. A named class
				// yields "", and GetCssClassName returns that name unchanged.
				if (DefaultStyle.CssClass == null || DefaultStyle.CssClass.Length <= 0)
				{
					return RendererBase.writeStyles(DefaultStyle, strPrepend);
				}
			}
			return "";
		}

		internal override string RenderScriptBlock(string s)
		{
			return "";
		}

		internal override string ToSelectedCssStyles(string s)
		{
			return "";
		}

		/// <summary>Gets or sets the text of the label.</summary>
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

		/// <summary>Gets or sets the image URL of the Label</summary>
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

		/// <summary>
		/// Sets or gets a custom style for the Label.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		 Category("Appearance")]
		public Style DefaultStyle
		{
			get
			{
				if (defaultStyle == null)
				{
					defaultStyle = new Style();
				}
				return defaultStyle;
			}
			set
			{
				defaultStyle = value;
			}
		}

		internal override bool HasDefaultStyle
		{
			get
			{
				if (defaultStyle != null)
				{
					// A non-null CssClass counts even when it is empty, so an empty class name
					// with no other settings still reports a style.
					if (RendererBase.writeStyles(defaultStyle, "") != "" ||
						defaultStyle.CssClass != null)
					{
						return true;
					}
				}
				return false;
			}
		}

		internal override string GetCssClassName()
		{
			// Parent must be the toolbar itself. The else branch dereferences it, and the
			// generated-name branch reads its ID and Items.
			UltraWebToolbar t = (UltraWebToolbar)Parent;
			if (HasDefaultStyle)
			{
				if (DefaultStyle.CssClass != null && DefaultStyle.CssClass.Length > 0)
				{
					return DefaultStyle.CssClass;
				}
				else
				{
					// The generated name is the toolbar ID, the item index and "def". ID "tb" at
					// item index 3 gives "tb3def".
					return t.ID + t.Items.Index(this) + "def";
				}
			}
			else
			{
				// A label with no style of its own takes the toolbar's default class.
				return ((UltraWebToolbar)Parent).DefaultStyleName;
			}
		}

		internal override string GetClientScript()
		{
			return "";
		}

		internal override string GetHtmlAttributes()
		{
			return "";
		}

		internal override bool HasDefaultImage
		{
			get
			{
				// Null and empty both mean no image. This also decides whether Image and
				// ImageAlign are serialized.
				if (Image != null && Image.Length > 0)
				{
					return true;
				}
				return false;
			}
		}

		internal override string GetImageUrl()
		{
			return Image;
		}

		/// <summary>Gets/sets the toolbar object tooltip.</summary>
		public string ToolTip
		{
			get
			{
				return toolTip;
			}
			set
			{
				toolTip = value;
			}
		}

		/// <summary>
		/// Gets/sets the align property of the referred image
		/// </summary>
		public System.Web.UI.WebControls.ImageAlign ImageAlign
		{
			get
			{
				return imageAlign;
			}
			set
			{
				imageAlign = value;
			}
		}

		/// <summary>
		/// Returns a string representation of a TBLabel object.
		/// </summary>
		/// <returns>A string representation of a TBLabel object.</returns>
		public override string ToString()
		{
			return "Infragistics Label";
		}

		/// <summary>
		/// Creates a copy of a TBLabel object.
		/// </summary>
		/// <returns>A duplicate copy of the TBLabel object.</returns>
		public System.Object Clone()
		{
			TBLabel myTBLabel = new TBLabel();
			// Parent, ID and tag are not copied, so the new label starts detached.
			myTBLabel.Text = (Text == null) ? null : string.Copy(Text);
			myTBLabel.ToolTip = (ToolTip == null) ? null : string.Copy(ToolTip);
			myTBLabel.ImageAlign = ImageAlign;
			myTBLabel.Image = Image;
			// The DefaultStyle getter never returns null, so the copy always gets its own Style
			// rather than sharing this one.
			if (DefaultStyle != null)
			{
				myTBLabel.DefaultStyle = new Style();
				myTBLabel.DefaultStyle.CopyFrom(DefaultStyle);
			}
			return myTBLabel;
		}

		#region Serializers

		void ISerializable.GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			// Records the type's assembly under this simple name, which carries no version.
			info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

			// Only non-default values are written. The deserialization constructor treats an
			// absent entry as unset.
			if (ShouldSerializeDefaultStyle())
			{
				info.AddValue("DefaultStyle", DefaultStyle);
			}
			if (ShouldSerializeImage())
			{
				info.AddValue("Image", this.Image);
			}
			if (ShouldSerializeImageAlign())
			{
				info.AddValue("ImageAlign", (int)this.ImageAlign);
			}
			if (ShouldSerializeText())
			{
				info.AddValue("Text", this.Text);
			}
			if (ShouldSerializeToolTip())
			{
				info.AddValue("ToolTip", this.ToolTip);
			}
		}

		/// <summary>
		/// Returns a value determining whether
		/// the DefaultStyle property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeDefaultStyle()
		{
			return HasDefaultStyle;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the Image property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeImage()
		{
			return HasDefaultImage;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the ImageAlign property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeImageAlign()
		{
			// ImageAlign is kept only alongside a non-empty Image; without one it is dropped.
			return HasDefaultImage;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the Text property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeText()
		{
			if (Text != null
				&& Text.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the ToopTip property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeToolTip()
		{
			if (ToolTip != null
				&& ToolTip.Length > 0)
			{
				return true;
			}
			return false;
		}

		#endregion

	}
}
