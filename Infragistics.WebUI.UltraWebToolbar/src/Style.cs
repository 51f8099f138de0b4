using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// The listbar's serializable Style, whose CssClass is null while no class is set:
	/// the toolbar's items test null for "no class".
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Style : Infragistics.WebUI.UltraWebListbar.Style
	{
		public Style()
		{
		}

		protected Style(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[DefaultValue(null), NotifyParentProperty(true)]
		public new string CssClass
		{
			// An empty base class name reads back as null, so callers test only for null to mean
			// "no class".
			get { return base.CssClass.Length == 0 ? null : base.CssClass; }
			set { base.CssClass = value; }
		}
	}
}
