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
			// Created on first use. ResourceManager.GetString returns null for a name that is not
			// in the resources.
			if (resources == null)
				resources = new ResourceManager(Strings.Res, typeof(SR).Assembly);
			return resources.GetString(name);
		}
	}

	/// <summary>
	/// A category in the Property Browser, localized through SR.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal class SRCategoryAttribute : CategoryAttribute
	{
		public SRCategoryAttribute(string category) : base(category)
		{
		}

		/// <summary>
		/// CategoryAttribute calls this when the category is first read, passing the constructor's
		/// argument as the key. If the lookup gives null, CategoryAttribute keeps the key as the
		/// category.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// The same localized category, under the name the item and the control use.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : SRCategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}
	}
}
