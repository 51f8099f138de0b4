namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// The listbar's serializable Style, with the navigator's Margin and Padding.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Style : Infragistics.WebUI.UltraWebListbar.Style
	{
		public Style()
		{
			// The base type holds listbar Margin and Padding; the navigator's types go in so the
			// casting getters below succeed.
			base.Margin = new Margin();
			base.Padding = new Padding();
		}

		protected Style(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Data that deserializes to the base types is replaced with empty navigator ones,
			// losing those values, so that the getters do not throw InvalidCastException.
			if (!(base.Margin is Margin))
				base.Margin = new Margin();
			if (!(base.Padding is Padding))
				base.Padding = new Padding();
		}

		[NotifyParentProperty(true)]
		public new Margin Margin
		{
			get { return (Margin)base.Margin; }
			set { base.Margin = value; }
		}

		[NotifyParentProperty(true)]
		public new Padding Padding
		{
			get { return (Padding)base.Padding; }
			set { base.Padding = value; }
		}

		public override void Reset()
		{
			base.Reset();
			// These are set again after base.Reset so the getters' casts hold whatever that leaves
			// behind.
			base.Margin = new Margin();
			base.Padding = new Padding();
		}
	}

	/// <summary>The margin of a node or style; ToString() is "" while no side is set.</summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Margin : Infragistics.WebUI.UltraWebListbar.Margin
	{
	}

	/// <summary>The padding of a node or style; ToString() is "" while no side is set.</summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Padding : Infragistics.WebUI.UltraWebListbar.Padding
	{
	}

	/// <summary>
	/// The named styles of a tree or menu, each rendered as a class named by its CssClass.
	/// </summary>
	[Serializable()]
	public class Styles : CollectionBase
	{
		public Style this[int index]
		{
			// An out-of-range index returns null rather than throwing.
			get { return (index >= 0 && index < this.Count) ? (Style)this.InnerList[index] : null; }
		}

		/// <summary>Adds style under name (its CssClass), replacing a style of that name.</summary>
		public void Add(string name, Style style)
		{
			// Replacing by name keeps names unique; the new style goes to the end, not to the old
			// position.
			Style old = this.Lookup(name);
			if (old != null)
				this.InnerList.Remove(old);
			// A CssClass that is already set is kept, so the style is afterwards found under that
			// name rather than under name.
			if (style.CssClass.Length == 0)
				style.CssClass = name;
			this.InnerList.Add(style);
		}

		public void Add(Style style)
		{
			this.Add(style.CssClass, style);
		}

		public Style Lookup(string name)
		{
			foreach (Style style in this.InnerList)
			{
				// Ordinal, case-sensitive match; the first hit wins.
				if (style.CssClass == name)
					return style;
			}
			return null;
		}
	}
}
