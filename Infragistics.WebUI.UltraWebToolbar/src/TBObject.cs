/*
 * Defines the abstract base of the toolbar items and a static lookup table. TBObject stores an
 * item's parent and ID and serializes only the ID. Its virtual hooks for classes, styles, images
 * and script all return null or empty here, so a subclass overrides only what it renders.
 * CreateStyleSheet combines the default, hover and selected hooks into CSS rules and recurses into
 * a button group's buttons.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// The base of every toolbar item: its parent (the toolbar or a button group), its ID,
	/// and the styles, images and class names the renderer asks every item for.
	/// </summary>
	[Serializable()]
	public abstract class TBObject
	{
		internal object parent = null;
		private string id = null;

		protected TBObject()
		{
		}

		protected TBObject(SerializationInfo info, StreamingContext context)
		{
			// Only an entry named "ID" is read; every other entry is ignored.
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "ID")
					this.id = (string)entry.Value;
			}
		}

		/// <summary>The toolbar, or the TBButtonGroup of a group button.</summary>
		[System.ComponentModel.Browsable(false)]
		public object Parent
		{
			get { return this.parent; }
			set { this.parent = value; }
		}

		public string ID
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public object Clone()
		{
			// MemberwiseClone makes a shallow copy, so the copy shares the original's parent and
			// any reference fields.
			return this.MemberwiseClone();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null ID is not written, so a deserialized copy also keeps a null ID.
			if (this.id != null)
				info.AddValue("ID", this.id);
		}

		// the rules of this item's default, hover and selected classes, and of a group's buttons
		internal string CreateStyleSheet(string sep)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Rule(this.GetDefaultCssClassName(), this.GetDefaultStyleCss(sep), sep));
			sb.Append(Rule(this.GetHoverCssClassName(), this.GetHoverStyleCss(sep), sep));
			sb.Append(Rule(this.GetSelectedCssClassName(), this.GetSelectedStyleCss(sep), sep));
			// A button group adds the rules of each of its buttons after its own, each built from
			// that button's own hooks.
			TBButtonGroup group = this as TBButtonGroup;
			if (group != null)
			{
				for (int i = 0; i < group.Buttons.Count; i++)
					sb.Append(group.Buttons[i].CreateStyleSheet(sep));
			}
			return sb.ToString();
		}

		private static string Rule(string name, string css, string sep)
		{
			// A missing class name or empty CSS yields no rule. Example: name "tb1Def", css
			// "color:red;" and sep "\n" give ".tb1Def\n{\ncolor:red;}\n".
			if (name == null || css == null || css.Length == 0)
				return "";
			return "." + name + sep + "{" + sep + css + "}" + sep;
		}

		internal virtual bool HasDefaultStyle { get { return false; } }
		internal virtual bool HasHoverStyle { get { return false; } }
		internal virtual bool HasSelectedStyle { get { return false; } }
		internal virtual bool HasDefaultImage { get { return false; } }
		internal virtual bool HasHoverImage { get { return false; } }
		internal virtual bool HasSelectedImage { get { return false; } }

		internal virtual string GetDefaultImage() { return this.GetImageUrl(); }
		internal virtual string GetHoverImage() { return null; }
		internal virtual string GetSelectedImage() { return null; }
		internal virtual string GetImageUrl() { return null; }

		/// <summary>
		/// At this level the default class comes from GetCssClassName, which is null, and the hover
		/// and selected names are null too, so a plain TBObject adds no rule.
		/// </summary>
		internal virtual string GetDefaultCssClassName() { return this.GetCssClassName(); }
		internal virtual string GetHoverCssClassName() { return null; }
		internal virtual string GetSelectedCssClassName() { return null; }
		internal virtual string GetCssClassName() { return null; }

		internal virtual string GetDefaultStyleCss(string sep) { return this.ToCssStyles(sep); }
		internal virtual string GetHoverStyleCss(string sep) { return ""; }
		internal virtual string GetSelectedStyleCss(string sep) { return this.ToSelectedCssStyles(sep); }
		internal virtual string ToCssStyles(string sep) { return ""; }
		internal virtual string ToSelectedCssStyles(string sep) { return ""; }

		internal virtual string RenderScriptBlock(string s) { return ""; }
		internal virtual string GetClientScript() { return ""; }
		internal virtual string GetHtmlAttributes() { return ""; }
	}
}

namespace Infragistics.WebUI.Shared
{
	/// <summary>The lookup table that TBarButton's deserialization fills once.</summary>
	internal class DeserializationTables
	{
		internal static System.Collections.Hashtable TBarButtonProperties;
	}
}
