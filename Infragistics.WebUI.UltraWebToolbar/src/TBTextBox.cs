using System;
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// TBTextBox extends the TBObject class, to provide properties specific to TBTextBox.
	/// TBTextBox are Infragistics Designer's version of a TextBox. 
	/// </summary>
	[Serializable()]
	public class TBTextBox : TBObject, ISerializable
	{
		internal string text;
		internal int maxLength;
		internal string toolTip;
		internal System.Web.UI.WebControls.TextBoxMode textMode;
		private int columns;
		private int rows;
		internal Style defaultStyle = new Style();

		/// <summary>
		/// Initializes a new instance of the TBTextBox.
		/// </summary>
		public TBTextBox()
		{
			// These defaults are what the ShouldSerialize methods compare against: Rows 0, Columns
			// 20, MaxLength 20, SingleLine. Change them together.
			this.rows = 0;
			this.columns = 20;
			maxLength = 20;
			textMode = System.Web.UI.WebControls.TextBoxMode.SingleLine;
			// A non-null CssClass makes HasDefaultStyle true. A new text box therefore takes the
			// class "NONE" and produces no inline rules.
			defaultStyle.CssClass = "NONE";
			text = "";
			toolTip = "";
		}

		#region Serializers

		/// <summary>
		/// Initializes a new instance of the TBTextBox
		/// class during deserialization.
		/// </summary>
		/// <param name="info">SerializationInfo object.</param>
		/// <param name="context">StreamingContext object.</param>
		private TBTextBox(SerializationInfo info,
			StreamingContext context) : this()
		{
			// This runs after this(), so values absent from the stream keep the constructor
			// defaults. The exception is DefaultStyle, which is replaced by a fresh Style without
			// "NONE" unless the stream carries one.
			defaultStyle = new Style();
			foreach (SerializationEntry entry in info)
			{
				// Entries are matched by name, so their order does not matter and unknown names
				// are ignored.
				switch (entry.Name)
				{
					case "Text":
						Text = (string)entry.Value;
						break;
					case "MaxLength":
						MaxLength = (int)entry.Value;
						break;
					case "TextMode":
						// GetObjectData writes TextMode as an int.
						TextMode = (System.Web.UI.WebControls.TextBoxMode)(int)entry.Value;
						break;
					case "DefaultStyle":
						DefaultStyle = (Style)entry.Value;
						break;
					case "ToolTip":
						ToolTip = (string)entry.Value;
						break;
					case "Columns":
						Columns = (int)entry.Value;
						break;
					case "Rows":
						Rows = (int)entry.Value;
						break;
				}
			}
		}

		#endregion
		internal override string ToCssStyles(string strPrepend)
		{
			if (HasDefaultStyle)
			{
				// Inline rules are produced only for an unnamed style. A named class such as
				// "NONE" yields "".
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

		internal override string GetCssClassName()
		{
			// Parent must be the toolbar itself; both branches below dereference it.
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
					// item index 0 gives "tb0def".
					return t.ID + t.Items.Index(this) + "def";
				}
			}
			else
			{
				return t.DefaultStyleName;
			}
		}

		internal override bool HasDefaultStyle
		{
			get
			{
				if (defaultStyle != null)
				{
					// A non-null CssClass counts even when empty. This is why the "NONE" set in
					// the constructor keeps HasDefaultStyle true.
					if (RendererBase.writeStyles(defaultStyle, "") != "" ||
						defaultStyle.CssClass != null)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>Sets or gets a custom style for the TextBox.</summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		 NotifyParentProperty(true),
		 Category("Appearance"),
		 PersistenceMode(PersistenceMode.InnerProperty),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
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

		/// <summary>Gets or sets the text of the TextBox.</summary>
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

		/// <summary>Gets or sets the TextBoxMode of the TextBox</summary>
		public System.Web.UI.WebControls.TextBoxMode TextMode
		{
			get
			{
				return textMode;
			}

			set
			{
				textMode = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of characters that can be entered into
		/// the text box. 
		/// </summary>
		public int MaxLength
		{
			get
			{
				return maxLength;
			}
			set
			{
				maxLength = value;
			}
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
		/// Gets or sets the height of the text box when the text mode is MultiLine. 
		/// </summary>
		public int Rows
		{
			get
			{
				return rows;
			}
			set
			{
				rows = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the text box in characters. 
		/// </summary>
		public int Columns
		{
			get
			{
				return columns;
			}
			set
			{
				columns = value;
			}
		}

		/// <summary>
		/// Returns a string representation of a TBTextBox object.
		/// </summary>
		/// <returns>A string representation of a TBTextBox object.</returns>
		public override string ToString()
		{
			return "Infragistics TextBox";
		}

		/// <summary>
		/// Creates a copy of a TBTextBox object.
		/// </summary>
		/// <returns>A duplicate of the TBTextBox object.</returns>
		public System.Object Clone()
		{
			TBTextBox myTBTextBox = new TBTextBox();
			// Parent and ID are not copied. ToolTip is shared, which is harmless since strings are
			// immutable.
			myTBTextBox.toolTip = toolTip;
			myTBTextBox.TextMode = TextMode;
			myTBTextBox.Columns = Columns;
			myTBTextBox.Rows = Rows;
			myTBTextBox.MaxLength = MaxLength;
			myTBTextBox.Text = (Text == null) ? null : string.Copy(Text);
			// The DefaultStyle getter never returns null, so the copy always gets its own Style.
			if (DefaultStyle != null)
			{
				myTBTextBox.DefaultStyle = new Style();
				myTBTextBox.DefaultStyle.CopyFrom(DefaultStyle);
			}
			return myTBTextBox;
		}

		#region Serializers

		void ISerializable.GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

			// Only values differing from the constructor defaults are written. The deserialization
			// constructor restores the rest through this().
			if (ShouldSerializeText())
			{
				info.AddValue("Text", this.Text);
			}
			if (ShouldSerializeTextMode())
			{
				info.AddValue("TextMode", (int)this.TextMode);
			}
			if (ShouldSerializeMaxLength())
			{
				info.AddValue("MaxLength", this.MaxLength);
			}
			if (ShouldSerializeToolTip())
			{
				info.AddValue("ToolTip", this.ToolTip);
			}
			if (ShouldSerializeDefaultStyle())
			{
				info.AddValue("DefaultStyle", DefaultStyle);
			}
			if (ShouldSerializeColumns())
			{
				info.AddValue("Columns", this.Columns);
			}
			if (ShouldSerializeRows())
			{
				info.AddValue("Rows", this.Rows);
			}
		}

		/// <summary>
		/// Returns a value determining whether
		/// the Text property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeText()
		{
			// Empty text is not written, and deserialization then keeps the constructor's "".
			if (Text != null
				&& Text.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the TextMode property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeTextMode()
		{
			// SingleLine is the constructor default, so it is left out.
			if (TextMode == System.Web.UI.WebControls.TextBoxMode.SingleLine)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the MaxLength property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeMaxLength()
		{
			// 20 is the constructor default for MaxLength.
			if (MaxLength == 20)
			{
				return false;
			}
			return true;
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
		/// the Columns property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeColumns()
		{
			// 20 is the constructor default for Columns.
			if (Columns == 20)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a value determining whether
		/// the Rows property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeRows()
		{
			// 0 is the constructor default for Rows.
			if (Rows == 0)
			{
				return false;
			}
			return true;
		}

		#endregion
	}
}
