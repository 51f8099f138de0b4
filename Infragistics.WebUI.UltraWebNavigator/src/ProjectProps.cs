namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Runtime.Serialization;
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Infragistics.WebUI.Shared;
	using System.Drawing.Design;

	/// <summary>
	/// A class that can be added as a property to specific components.
	/// </summary>
	/// <seealso cref="RenderProps"/>
	/// <seealso cref="Leafs"/>
	[Serializable()]
	public class ProjectProps : ISerializable
	{
		#region Public Variables

		public System.String HTMLFilename = null;
		public ComponentTarget componentTarget = ComponentTarget.HierarchicalTree;
		public BrowserTarget browserTarget = BrowserTarget.Auto;

		#endregion Public Variables

		#region Constructors

		/// <summary>
		/// Base constructor of the ProjectProps class for the UltraWebTree and UltraWebMenu. 
		/// </summary>
		public ProjectProps()
		{
		}

		/// <summary>
		/// Returns true if this is a menu 
		/// </summary>
		public bool IsMenu()
		{
			// Only the three menu targets count; any other target, including HierarchicalTree, is
			// treated as a tree.
			if ((this.componentTarget == ComponentTarget.HorizontalMenu) 
				|| (this.componentTarget == ComponentTarget.VerticalMenu)
				|| (this.componentTarget == ComponentTarget.PopupMenu))
				return true;

			return false;
		}

		//---------------------------- Serialization Code ----------------------------

		/// <summary>
		/// Constructor for ISerializable interface
		/// </summary>

		private ProjectProps(SerializationInfo info, StreamingContext context)
		{
			// Entries are matched by name, so their order does not matter and unknown names are
			// skipped. A missing entry keeps the field initializer's default.
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "ComponentTarget":	
						this.componentTarget = (ComponentTarget)entry.Value;
						break;
					case "BrowserTarget":
						this.browserTarget = (BrowserTarget)entry.Value;
						break;
					default:
						break;
				}
			}
		}

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Sets the assembly name recorded in the stream, which is used to resolve this type on
			// deserialization.
			info.AssemblyName = "Infragistics.WebUI.UltraWebNavigator";

			// Default values are left out, so the reading constructor relies on the initializer
			// values for them. HTMLFilename is never written.
			if (ShouldSerializeComponentTarget())
				info.AddValue("ComponentTarget", (int)this.componentTarget);
			if (ShouldSerializeBrowserTarget())
				info.AddValue("BrowserTarget", (int)this.browserTarget);
		}

		#endregion

		protected bool ShouldSerializeBrowserTarget()
		{
			if (this.browserTarget == BrowserTarget.Auto)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeComponentTarget()
		{
			if (this.componentTarget == ComponentTarget.HierarchicalTree)
				return false;
			else
				return true;
		}
 
		
		#endregion Constructors
	}
}
