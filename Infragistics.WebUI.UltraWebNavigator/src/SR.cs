namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Resources;
	using System.Reflection;
	using System.Globalization;
	using System.ComponentModel;

	/// <summary>
	/// Provides simple wrappers to the localized string resources of this assembly.
	/// </summary>
	sealed internal class LocalizedStrings
	{

		#region Singleton implementation

		private static LocalizedStrings		instance		= null;
		private ResourceManager			resourceManager			= null;

		private LocalizedStrings()
		{
			// This base name must match the embedded resource's name; a key that is not found
			// makes GetString return null.
			string strRes = "Infragistics.WebUI.UltraWebNavigator.Strings";
			Assembly assem = this.GetType().Assembly;

			resourceManager = new ResourceManager(strRes, assem);
		}

		/// <summary>
		/// The lock with a second null check means only one instance is ever built, even on the
		/// first concurrent calls.
		/// </summary>
		private static LocalizedStrings GetLoader()
		{
			if (instance == null)
			{
				lock(typeof(LocalizedStrings))
				{
					if (instance == null)
						instance = new LocalizedStrings();
				}
			}

			return instance;
		}
 
		#endregion

		#region public static methods to call real members

		/// <summary>
		/// Retrieves the string specified from the resXml file
		/// </summary>
		/// <param name="name">The name of the string retrieved from the resXml file</param>
		/// <returns>The String retrieved from the resXml file</returns>
		public static string GetString(string name)
		{
			return GetString(null, name);
		}

		/// <summary>
		/// Retrieves the string specified from the resXml file and formats it with the specified params.
		/// </summary>
		/// <param name="name">The name of the string retrieved from the resXml file</param>
		/// <param name="p">The replacement parameters</param>
		/// <returns>The formated String retrieved from the resXml file</returns>
		public static string GetFormattedString(string name, params object[] p)
		{
			// The cast picks the culture overload; an untyped null could bind to the (name,
			// params) overload instead.
			return GetFormattedString((CultureInfo)null, name, p);
		}

		/// <summary>
		/// Retrived the string specified from the appropriate culture satellite assembly.
		/// </summary>
		/// <param name="culture">The culture info for the culture of satellite assemblies to use</param>
		/// <param name="name">The name of string to retrive from the assembly</param>
		/// <returns>The string retrieved from the assembly</returns>
		public static string GetString(CultureInfo culture, string name)
		{
			// A null parameter array skips formatting, so braces in the resource come back
			// unchanged.
			return GetFormattedString(culture, name, null);
		}

		/// <summary>
		/// Retrieved the string specified from the appropriate culture satellite assembly.
		/// </summary>
		/// <param name="culture">The culture info for the culture of the satellite assemblies to use</param>
		/// <param name="name">The name of string to retrieve from the assembly</param>
		/// <param name="p">Parameters used to format the string retrieved from the assembly</param>
		/// <returns>The string retrieved from the assembly</returns>
		public static string GetFormattedString(CultureInfo culture, string name, params object[] p)
		{
			LocalizedStrings loader		= GetLoader();

			if (loader == null)
				return null;

			// A null culture makes ResourceManager use the current UI culture.
			string		res	= loader.resourceManager.GetString(name, culture);

			if (p != null && p.Length > 0)
			{
				// A missing resource gives a null format string here, and string.Format throws
				// ArgumentNullException on it.
				res			= string.Format(res, p);
			}

			return res;
		}
		#endregion

	}

	/// <summary>
	/// An attribute used to specifies a category in the Property Browser
	/// for a property or event.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed internal class LocalizedCategoryAttribute : CategoryAttribute
	{	
	
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}
		
		protected override string GetLocalizedString( string value )
		{
			// The category text given to the attribute is used as the resource key.
			return LocalizedStrings.GetString(value);
		}
	}

	/// <summary>
	/// An attribute used for specifying a description for a
	/// property or event.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed internal class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		bool _replaced = false;

		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}

		public override string Description
		{
			get 
			{
				// The lookup runs once, on the first read, and is then kept in DescriptionValue; a
				// key that is not found leaves the description null.
				if (!_replaced) 
				{ 
					_replaced = true; 
					DescriptionValue = LocalizedStrings.GetString(base.Description); 
				}
				
				return base.Description; 
			}
		}
	}
}
