using System;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.ComponentModel;

namespace Infragistics.WebUI.UltraWebToolbar
{
    #region StringResources class

    sealed class StringResources
    {
        private ResourceManager  _resourceManager = null;
        // prevents instantiation of this class
        private StringResources() 
        {   
            string assemblyName = "Infragistics.WebUI.UltraWebToolbar.Strings";

            // construct a new ResourceManager
            _resourceManager = new ResourceManager( assemblyName, this.GetType().Assembly );
        }

        // Used for Thread-Safe singleton implementation
        private static StringResources _strings = null;

        // returns singleton instance of StringResources class
        private static StringResources GetInstance()
        {
            if( _strings == null )
            {
                lock( typeof(StringResources) )
                {
                    if( _strings == null ) 
                        _strings = new StringResources();
                }
            }
            return _strings;  
        }

        //  returns string specified by name in the resource table
        //  for default culture of the calling thread.

        /// <summary>
        /// Gets localized string from resx
        /// </summary>
        /// <param name="name">The resx key</param>
        /// <returns>The localized string</returns>
        public static string GetString( string name ) 
        {
            return GetString( null, name );
        }

        /// <summary>
        /// Gets localized string from resx
        /// </summary>
        /// <param name="name">The resx key</param>
        /// <param name="args">Arguments for string format</param>
        /// <returns>The localized string</returns>
        public static string GetFormattedString( string name, params object[] args)
        {
            return GetFormattedString(  null, name, args );
        }
    
        //  returns string specified by name in the resource table
        //  for supplied culture.
        /// <summary>
        /// Gets localized string from resx
        /// </summary>
        /// <param name="culture">The culture info</param>
        /// <param name="name">The resx key</param>
        /// <returns>The localized string</returns>
        public static string GetString( CultureInfo culture, string name ) 
        {
            return GetFormattedString( culture, name, null );
        }

        /// <summary>
        /// Gets localized string from resx
        /// </summary>
        /// <param name="culture">The culture info</param>
        /// <param name="name">The resx key</param>
        /// <param name="args">Arguments for string format</param>
        /// <returns>The localized string</returns>        
        public static string GetFormattedString( CultureInfo culture, string name, params object[] args ) 
        {
            StringResources strings = GetInstance();

            if (strings == null)
            {
                return null;
            }

            string s = strings._resourceManager.GetString( name, culture );

            if( args != null && args.Length > 0 )
                s = string.Format( s, args );

            return s;
        }
    }

    #endregion StringResources class

    #region LocalizedCategoryAttribute class Definition

    /// <summary>
    /// A class derived from the System.ComponentModel.CategoryAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    sealed class LocalizedCategoryAttribute : CategoryAttribute 
    {
        /// <summary>
        /// Initializes a new instance of the LocalizedCategoryAttribute class.
        /// </summary>
        /// <param name="category">The category for a property or event.</param>
		public LocalizedCategoryAttribute(string category)
			: base(category)
		{
		}

        /// <summary>
        /// Looks up the localized string value for a specified string using the 
        /// StringResources class resource handling.
        /// </summary>
        /// <param name="value">The string to look up.</param>
		protected override string GetLocalizedString(string value)
		{
			return StringResources.GetString(value);
		}
    }
    
    #endregion  // LocalizedCategoryAttribute class Definition

    #region LocalizedDescriptionAttribute class Definition

    /// <summary>
    /// A class derived from the System.ComponentModel.DescriptionAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool _bLocalized = false;

        /// <summary>
        /// Initializes a new instance of the LocalizedDescriptionAttribute class.
        /// </summary>
        /// <param name="description">The text description.</param>
		public LocalizedDescriptionAttribute(string description)
			: base(description)
		{ 
		} 

        /// <summary>
        /// Gets a localized description string.
        /// </summary>
        /// We have to override this property due to the fact that it's implementation 
        /// returns the pass-in string values and assigns nothing to the its internally
        /// declared value.
		public override string Description 
        {
			get 
            {
				if ( !this._bLocalized ) 
                {
					this._bLocalized = true;
					base.DescriptionValue = StringResources.GetString(base.Description);
				}

				return base.Description;
			}
		}
    } 

    #endregion  // LocalizedDescriptionAttribute class Definition
}
