/*
 * Extends the framework style with a cursor, a background image, free-form custom rules and a box
 * margin and padding, and makes the whole style serializable by name. CopyFrom merges another
 * style into this one, and Reset returns every added value to unset. GetObjectData and the
 * protected constructor write and read back only the values that are set. Margin holds four Unit
 * sides and Padding reuses it apart from a typed Copy. Three of the enums give the value types of
 * listbar properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// The framework style with the cursor, background image, custom rules, margin and padding
	/// that the listbar writes into its style sheet. Serializable, unlike its base.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Style : System.Web.UI.WebControls.Style, ISerializable
	{
		/// <summary>
		/// Null means unset for all three strings: CopyFrom skips a null source value and
		/// GetObjectData leaves it out.
		/// </summary>
		private string cursor;
		private string backgroundImage;
		private string customRules;
		/// <summary>
		/// These start as empty boxes rather than null, but the setters accept null, which is why
		/// CopyFrom and GetObjectData still check for it.
		/// </summary>
		private Margin margin = new Margin();
		private Padding padding = new Padding();

		public Style()
		{
		}

		[Editor(typeof(CursorUIEditor), typeof(UITypeEditor)), DefaultValue(null), NotifyParentProperty(true)]
		public string Cursor
		{
			get { return this.cursor; }
			set { this.cursor = value; }
		}

		[DefaultValue(null), NotifyParentProperty(true)]
		public string BackgroundImage
		{
			get { return this.backgroundImage; }
			set { this.backgroundImage = value; }
		}

		[DefaultValue(null), NotifyParentProperty(true)]
		public string CustomRules
		{
			get { return this.customRules; }
			set { this.customRules = value; }
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public Margin Margin
		{
			get { return this.margin; }
			set { this.margin = value; }
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute)]
		public Padding Padding
		{
			get { return this.padding; }
			set { this.padding = value; }
		}

		/// <summary>
		/// This merges rather than replaces. Base values are copied first, then each added value is
		/// taken only when the source has it set, so an unset value in s leaves this style's value
		/// in place. A plain framework style, or this style itself, stops after the base copy.
		/// </summary>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style ls = s as Style;
			if (ls == null || ls == this)
				return;
			if (ls.Cursor != null) this.Cursor = ls.Cursor;
			if (ls.BackgroundImage != null) this.BackgroundImage = ls.BackgroundImage;
			if (ls.CustomRules != null) this.CustomRules = ls.CustomRules;
			// A non-empty margin replaces the whole box, not side by side, and is cloned so the
			// two styles do not share one instance. Example: source Top 5px and target Left 3px
			// give a target with Top 5px and Left empty.
			if (ls.Margin != null && !ls.Margin.IsEmpty()) this.Margin = ls.Margin.Copy();
			if (ls.Padding != null && !ls.Padding.IsEmpty()) this.Padding = ls.Padding.Copy();
		}

		public override void Reset()
		{
			base.Reset();
			// New Margin and Padding objects are assigned instead of clearing the old ones, so a
			// reference taken earlier from Margin or Padding keeps its sides.
			this.cursor = this.backgroundImage = this.customRules = null;
			this.margin = new Margin();
			this.padding = new Padding();
		}

		#region ISerializable Members
		/// <summary>
		/// Rebuilds the style from whatever entries GetObjectData wrote and skips names it does not
		/// know. Any value that was never written keeps the default from the field initialisers and
		/// the base constructor.
		/// </summary>
		protected Style(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "ForeColor": this.ForeColor = (Color)entry.Value; break;
					case "BackColor": this.BackColor = (Color)entry.Value; break;
					case "BorderColor": this.BorderColor = (Color)entry.Value; break;
					// Units and font sizes travel as strings and are parsed back here, and the
					// border style travels as its int value, so each cast must match the type
					// GetObjectData used for that name.
					case "BorderStyle": this.BorderStyle = (BorderStyle)(int)entry.Value; break;
					case "BorderWidth": this.BorderWidth = new Unit((string)entry.Value); break;
					case "Width": this.Width = new Unit((string)entry.Value); break;
					case "Height": this.Height = new Unit((string)entry.Value); break;
					case "CssClass": this.CssClass = (string)entry.Value; break;
					case "Font-Names": this.Font.Names = (string[])entry.Value; break;
					case "Font-Size": this.Font.Size = new FontUnit((string)entry.Value); break;
					case "Font-Bold": this.Font.Bold = (bool)entry.Value; break;
					case "Font-Italic": this.Font.Italic = (bool)entry.Value; break;
					case "Font-Underline": this.Font.Underline = (bool)entry.Value; break;
					case "Font-Overline": this.Font.Overline = (bool)entry.Value; break;
					case "Font-Strikeout": this.Font.Strikeout = (bool)entry.Value; break;
					case "Cursor": this.Cursor = (string)entry.Value; break;
					case "BackgroundImage": this.BackgroundImage = (string)entry.Value; break;
					case "CustomRules": this.CustomRules = (string)entry.Value; break;
					case "Margin": this.Margin = (Margin)entry.Value; break;
					case "Padding": this.Padding = (Padding)entry.Value; break;
				}
			}
		}

		/// <summary>
		/// Writes only what is set and leaves out empty colours and units, a NotSet border style,
		/// an empty class or font name list, false font flags, null strings and empty boxes. A
		/// default style therefore writes no entries.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (!this.ForeColor.IsEmpty) info.AddValue("ForeColor", this.ForeColor);
			if (!this.BackColor.IsEmpty) info.AddValue("BackColor", this.BackColor);
			if (!this.BorderColor.IsEmpty) info.AddValue("BorderColor", this.BorderColor);
			if (this.BorderStyle != BorderStyle.NotSet) info.AddValue("BorderStyle", (int)this.BorderStyle);
			if (!this.BorderWidth.IsEmpty) info.AddValue("BorderWidth", this.BorderWidth.ToString());
			if (!this.Width.IsEmpty) info.AddValue("Width", this.Width.ToString());
			if (!this.Height.IsEmpty) info.AddValue("Height", this.Height.ToString());
			if (base.CssClass.Length > 0) info.AddValue("CssClass", base.CssClass);
			if (this.Font.Names.Length > 0) info.AddValue("Font-Names", this.Font.Names);
			if (!this.Font.Size.IsEmpty) info.AddValue("Font-Size", this.Font.Size.ToString());
			if (this.Font.Bold) info.AddValue("Font-Bold", true);
			if (this.Font.Italic) info.AddValue("Font-Italic", true);
			if (this.Font.Underline) info.AddValue("Font-Underline", true);
			if (this.Font.Overline) info.AddValue("Font-Overline", true);
			if (this.Font.Strikeout) info.AddValue("Font-Strikeout", true);
			if (this.Cursor != null) info.AddValue("Cursor", this.Cursor);
			if (this.BackgroundImage != null) info.AddValue("BackgroundImage", this.BackgroundImage);
			if (this.CustomRules != null) info.AddValue("CustomRules", this.CustomRules);
			if (this.Margin != null && !this.Margin.IsEmpty()) info.AddValue("Margin", this.Margin);
			if (this.Padding != null && !this.Padding.IsEmpty()) info.AddValue("Padding", this.Padding);
		}
		#endregion
	}

	/// <summary>
	/// The four sides of a box (margin or padding); an unset side is Unit.Empty.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Margin
	{
		private Unit top, right, bottom, left;

		[NotifyParentProperty(true)]
		public Unit Top { get { return this.top; } set { this.top = value; } }
		[NotifyParentProperty(true)]
		public Unit Right { get { return this.right; } set { this.right = value; } }
		[NotifyParentProperty(true)]
		public Unit Bottom { get { return this.bottom; } set { this.bottom = value; } }
		[NotifyParentProperty(true)]
		public Unit Left { get { return this.left; } set { this.left = value; } }

		public bool IsEmpty()
		{
			return this.top.IsEmpty && this.right.IsEmpty && this.bottom.IsEmpty && this.left.IsEmpty;
		}

		internal Margin Copy()
		{
			return (Margin)this.MemberwiseClone();
		}

		/// <summary>The set sides, "" when none is set.</summary>
		public override string ToString()
		{
			// Empty sides add nothing, but the spaces between sides remain and Trim removes only
			// the outer ones: Top 1px and Left 2px give "1px   2px".
			return this.IsEmpty() ? "" : (this.top + " " + this.right + " " + this.bottom + " " + this.left).Trim();
		}
	}

	/// <summary>
	/// The padding of a box: the same four sides as Margin.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Padding : Margin
	{
		/// <summary>
		/// Hides Margin.Copy so that callers holding a Padding get a Padding back. The shallow
		/// clone is enough because the Unit sides are values.
		/// </summary>
		internal new Padding Copy()
		{
			return (Padding)this.MemberwiseClone();
		}
	}

	public enum ItemIconStyle
	{
		NotSet = 0,
		Small = 1,
		Large = 2
	}

	public enum ItemSelectionStyle
	{
		NotSet = 0,
		FullRowSelection = 1,
		DefinedInGroup = 2
	}

	public enum ImageTextAlign
	{
		Top = 0,
		Middle = 1,
		Bottom = 2,
		AbsMiddle = 3,
		AbsBottom = 4
	}

	public enum BrowserTarget
	{
		Auto = 0,
		DownLevel = 1,
		UpLevel = 2
	}
}
