using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// TBSeparator extends the TBObject class, to provide properties specific to TBSeparator.
	/// TBSeparator are Infragistics Designer's version of a Tools Separator. 
	/// </summary>
	[Serializable()]
	public class TBSeparator : TBObject, ISerializable
	{
		internal string image = null;

		/// <summary>
		/// Initializes a new instance of the TBSeparator
		/// class.
		/// </summary>
		public TBSeparator()
		{
		}

		#region Serializers

		/// <summary>
		/// Initializes a new instance of the TBSeparator
		/// class during deserialization.
		/// </summary>
		/// <param name="info">SerializationInfo object.</param>
		/// <param name="context">StreamingContext object.</param>
		private TBSeparator(SerializationInfo info,
			StreamingContext context)
		{
			// Only Image is read. ID is neither written nor read for separators.
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Image":
						Image = (string)entry.Value;
						break;
				}
			}
		}

		#endregion

		/// <summary>
		/// GetCssClassName is not overridden and stays null, so CreateStyleSheet emits no rule for
		/// a separator.
		/// </summary>
		internal override string ToCssStyles(string strPrepend)
		{
			return "";
		}

		internal override string RenderScriptBlock(string s)
		{
			return "";
		}

		internal override string ToSelectedCssStyles(string s)
		{
			return "";
		}

		/// <summary>Gets or sets the image URL of the TBSeparator</summary>
		public string Image
		{
			get
			{
				return image;
			}
			set
			{
				image = value;
			}
		}

		internal override bool HasDefaultImage
		{
			get
			{
				// Null and empty both mean no image, and this alone decides whether Image is
				// serialized.
				if (Image != null && Image.Length > 0)
				{
					return true;
				}
				return false;
			}
		}

		internal override string GetImageUrl()
		{
			return Image;
		}

		/// <summary>
		/// Returns a string representation of a TBSeparator object.
		/// </summary>
		/// <returns>A string representation of a TBSeparator object.</returns>
		public override string ToString()
		{
			return "Infragistics Separator";
		}

		#region Serializers

		void ISerializable.GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			// Records the type's assembly under this simple name, which carries no version.
			info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

			if (ShouldSerializeImage())
			{
				info.AddValue("Image", this.Image);
			}
		}

		/// <summary>
		/// Returns a value determining whether
		/// the Image property should be serialized.
		/// </summary>
		/// <returns>A bool value.</returns>
		protected bool ShouldSerializeImage()
		{
			return HasDefaultImage;
		}

		#endregion

	}
}
