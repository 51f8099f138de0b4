/*
 * Holds one constant, the base name of this namespace's Strings resources.
 */
namespace Infragistics.WebUI.UltraWebListbar {
    
    
    internal class Strings {
        
        public const string Res = "Infragistics.WebUI.UltraWebListbar.Strings";
    }
}
