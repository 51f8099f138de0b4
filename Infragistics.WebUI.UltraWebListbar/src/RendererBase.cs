/*
 * Shared base for renderers: Render stores the HtmlTextWriter that the small write helpers then
 * use, and level, moved by indent and outdent, sets how many inchar units wi writes before a line.
 * Subclasses walk their own objects in VisitObjects. Static helpers turn a Style, Margin, Padding
 * or FontInfo into CSS declaration text, and tohex gives six-digit colors.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar {
	public abstract class RendererBase {
		#region fields - properties
		/// <summary>
		/// Pixels per nesting level used by writeMargin(int); 3 unless it is set.
		/// </summary>
		public int Indentation {
			get {return this.indentation;}
			set {this.indentation = value;}
		}
		
		/// <summary>
		/// Set by Render; every write helper goes through it, so Render must be called before any
		/// of them.
		/// </summary>
		public HtmlTextWriter writer = null;
		/// <summary>
		/// Current nesting depth; indent and outdent must be paired to keep it balanced.
		/// </summary>
		public int level = 0;
		public string inchar = "   ";
		public string newLine = "\r\n";
		private int indentation = 3;
		#endregion
		
		#region Ctor / Public methods
		public RendererBase() {
		}

		public void Render(HtmlTextWriter output) {
			this.writer = output;
		}
		#endregion

		#region HTML Writing Helpers
		protected void iw(string t) {
			this.wi();this.writer.Write(t);
		}
		protected void w(string t) {
			this.writer.Write(t);
		}

		/// <summary>
		/// Ends the line with the writer's own NewLine, not the newLine field.
		/// </summary>
		protected void wl(string t) {
			this.writer.Write(t);this.writer.Write(this.writer.NewLine);
		}

		protected void wl() {
			this.writer.Write(this.writer.NewLine);
		}
		
		protected void iwl(string t) {
			this.wi();this.wl(t);
		}

		protected void indent() {
			this.level++;
		}

		protected void outdent() {
			this.level--;
		}
		
		/// <summary>
		/// Writes inchar once per level, so level 2 gives six spaces; a level of zero or less
		/// writes nothing.
		/// </summary>
		protected void wi() {
			for (int i=0;i<this.level;i++) {
				this.writer.Write(this.inchar);
			}
		}

		/// <summary>
		/// Level 2 with Indentation 3 gives "margin-left:6px;"; an Indentation of zero or less
		/// gives an empty string.
		/// </summary>
		protected string writeMargin(int level) {
			int margin = level * this.Indentation;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (this.Indentation > 0) {
				sb.Append("margin-left:");sb.Append(margin.ToString());sb.Append("px;");
			}
			return sb.ToString();
		}
		#endregion
		
		#region Abstract Methods
		public abstract void VisitObjects(HtmlTextWriter output);
		#endregion

		#region StyleWriteHelpers
		// end each rule with a ;!
		public static string writeStyles(Style style, string newLine) {
			// write out the style
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// A null style gives an empty string. Otherwise each set property adds one declaration
			// with a leading space and a closing semicolon, followed by newLine, in a fixed order
			// with custom rules last.
			if (style == null)  
				return sb.ToString();

			// write the font
			if (style.Font.Name != null && style.Font.Name.Length > 0) {
				// Font declarations come only with a font name, since writeFont emits nothing
				// without one.
				sb.Append( writeFont(style.Font, newLine));
			}

			if (style.BackColor != Color.Empty) {
				// tohex keeps only the RGB part, so the alpha of the color is dropped.
				string backgroundcolortxt = tohex(style.BackColor.ToArgb());
				sb.Append(" background:#");sb.Append(backgroundcolortxt);sb.Append(";");
				sb.Append(newLine);
			}

			if (style.BorderColor != Color.Empty) {
				string bordercolor = tohex(style.BorderColor.ToArgb());
				sb.Append(" border-color:#");sb.Append(bordercolor);sb.Append(";");
				sb.Append(newLine);
			}

			if (style.ForeColor != Color.Empty) {
				string color = tohex(style.ForeColor.ToArgb());
				sb.Append(" color:#");sb.Append(color);sb.Append(";");
				sb.Append(newLine);
			}

			if (style.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet) {
				string srBorderStyle = borderStyleToString(style.BorderStyle);
				sb.Append(" border-style:");sb.Append(srBorderStyle);sb.Append(";");
				sb.Append(newLine);
			}

			if (style.BorderWidth != Unit.Empty) {
				sb.Append(" border-width:");sb.Append(style.BorderWidth.ToString());sb.Append(";");
				sb.Append(newLine);
			}

			if (style.Width != Unit.Empty) {
				sb.Append(" width:");sb.Append(style.Width.ToString());sb.Append(";");
				sb.Append(newLine);
			}

			if (style.Height != Unit.Empty) {
				sb.Append(" height:");sb.Append(style.Height.ToString());sb.Append(";");
				sb.Append(newLine);
			}

			// Margin and padding declarations are appended on one run, with no newLine between
			// them.
			sb.Append(writeMargin(style.Margin));
			sb.Append(writePadding(style.Padding));

			if (style.Cursor != null && style.Cursor.Length > 0) {
				// This declaration always ends with a CRLF, whatever newLine holds.
				sb.Append(" cursor:");sb.Append(style.Cursor);sb.Append(";\r\n");
			}

			if (style.BackgroundImage != null && style.BackgroundImage.Length > 0) {
				sb.Append(" background-image:url(");sb.Append(style.BackgroundImage);sb.Append(");");
				sb.Append(newLine);
			}
			// finally - one last catch - the custom rules!
			if (style.CustomRules != null && style.CustomRules.Length > 0) {
				char[] sep = new char[]{';'};
				// Each piece between semicolons becomes its own declaration; an empty piece, such
				// as the one after a trailing semicolon, still writes " ;".
				string[] customrules = style.CustomRules.Split(sep);
				for (int i=0;i<customrules.Length;i++) {
					sb.Append(" ");sb.Append(customrules[i]);sb.Append(";");sb.Append(newLine);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Null or empty margins give an empty string; otherwise only the sides not equal to
		/// Unit.Empty are written.
		/// </summary>
		protected static string writeMargin(Margin margin) {
			if (margin == null) 
				return "";

			if (margin.IsEmpty()) 
				return "";

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (margin.Top != Unit.Empty) {
				sb.Append(" margin-top:");sb.Append(margin.Top.ToString());sb.Append(";");
			} 
			if (margin.Right != Unit.Empty) {
				sb.Append(" margin-right:");sb.Append(margin.Right.ToString());sb.Append(";");
			} 
			if (margin.Bottom != Unit.Empty) {
				sb.Append(" margin-bottom:");sb.Append(margin.Bottom.ToString());sb.Append(";");
			} 
			if (margin.Left != Unit.Empty) {
				sb.Append(" margin-left:");sb.Append(margin.Left.ToString());sb.Append(";");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Works like writeMargin(Margin), for padding.
		/// </summary>
		protected static string writePadding(Padding padding) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (padding == null) 
				return "";

			if (padding.IsEmpty() == true) 
				return "";

			if (padding.Top != Unit.Empty) {
				sb.Append(" padding-top:");sb.Append(padding.Top.ToString());sb.Append(";");
			} 
			if (padding.Right != Unit.Empty) {
				sb.Append(" padding-right:");sb.Append(padding.Right.ToString());sb.Append(";");
			} 
			if (padding.Bottom != Unit.Empty) {
				sb.Append(" padding-bottom:");sb.Append(padding.Bottom.ToString());sb.Append(";");
			} 
			if (padding.Left != Unit.Empty) {
				sb.Append(" padding-left:");sb.Append(padding.Left.ToString());sb.Append(";");
			}

			return sb.ToString();
		}

		/// <summary>
		/// font-weight is always written, as normal when not bold. text-decoration joins every set
		/// line into one declaration, so underline with strikeout gives " underline line-through".
		/// </summary>
		protected static string writeFont(FontInfo font, string newLine) {
			string fonttxt = "";
			if (font.Name == null || font.Name.Length == 0)	// always must have name
				return fonttxt;

			if (font.Name != null && font.Name.Length > 0) {
				fonttxt += " font-family:" + font.Name + "; " + newLine;
			}

			if (font.Size != FontUnit.Empty) {
				fonttxt += " font-size:" + font.Size.ToString() + "; " + newLine;
			}

			if (font.Bold) {
				fonttxt+=" font-weight:bold; " + newLine;
			}
			else {
				fonttxt+=" font-weight:normal;" + newLine;
			}

			if (font.Italic == true) {
				fonttxt+=" font-style:italic;" + newLine;
			}

			if (font.Underline == true || font.Overline == true || font.Strikeout == true) {
				fonttxt+=" text-decoration:";
				if (font.Underline == true) {
					fonttxt += " underline";
				}
				if (font.Overline == true) {
					fonttxt += " overline";
				}
				if (font.Strikeout == true) {
					fonttxt += " line-through";
				}
				fonttxt+=";" + newLine;
			}

			return fonttxt;
		}
		#endregion

		#region Tools
		/// <summary>
		/// Builds six uppercase hex digits from the low 24 bits, one nibble per pass from the
		/// right. The mask moves left four bits each time, and the shift brings the nibble back
		/// into 0..15, so 0xFFFF8000 gives "FF8000" and the top byte is dropped.
		/// </summary>
		public static string tohex(int val) {
			int mask = 0x000f;
			string tmp="";
			char [] list = new char[] {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};
			for (int i=0;i<6;i++) {
				tmp = list[(val & mask) >> i*4] + tmp;
				mask = mask << 4;
			}
			return tmp;
		}
		
		/// <summary>
		/// Maps the enum to its CSS keyword; NotSet and any value not listed give an empty string.
		/// </summary>
		protected static string borderStyleToString(BorderStyle bs) {
			switch (bs) {
				case BorderStyle.NotSet:{return "";}
				case BorderStyle.None:{return "none";}
				case BorderStyle.Dashed:{return "dashed";}
				case BorderStyle.Dotted:{return "dotted";}
				case BorderStyle.Groove:{return "groove";}
				case BorderStyle.Double:{return "double";}
				case BorderStyle.Inset:{return "inset";}
				case BorderStyle.Outset:{return "outset";}
				case BorderStyle.Ridge:{return "ridge";}
				case BorderStyle.Solid:{return "solid";}
				default:{return "";}
			}
		}

		#endregion
	}
}
