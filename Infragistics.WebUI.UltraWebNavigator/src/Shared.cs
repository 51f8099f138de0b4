namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// The navigator's files import this namespace; nothing in it is used.
	/// </summary>
	internal sealed class SharedNamespace
	{
		/// <summary>
		/// Private, so the class cannot be instantiated; it only keeps the namespace defined.
		/// </summary>
		private SharedNamespace()
		{
		}
	}
}
