using System;
using System.ComponentModel;
using System.Resources;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Provides the localized string resources of this assembly (Strings.resx).
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager resources;

		private SR()
		{
		}

		public static string GetString(string name)
		{
			if (resources == null)
				resources = new ResourceManager(Strings.Res, typeof(SR).Assembly);
			return resources.GetString(name);
		}
	}

	/// <summary>
	/// A category in the Property Browser, localized through SR.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class SRCategoryAttribute : CategoryAttribute
	{
		public SRCategoryAttribute(string category) : base(category)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// A category in the Property Browser, localized through SR.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
