using System;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// The listbar's writer and style helpers; outdent stops at the left margin.
	/// </summary>
	public abstract class RendererBase : Infragistics.WebUI.UltraWebListbar.RendererBase
	{
		/// <summary>
		/// Hides the listbar outdent so the level never drops below zero. An unmatched outdent is
		/// ignored.
		/// </summary>
		protected new void outdent()
		{
			if (this.level > 0)
				this.level--;
		}
	}
}

namespace Infragistics.Shared
{
	using Infragistics.WebUI.UltraWebToolbar;

	/// <summary>
	/// A toolbar renderer: writes the general script, the specific script, then the items.
	/// </summary>
	public abstract class ToolBarRendererBase : RendererBase
	{
		protected RenderProps props;

		public ToolBarRendererBase()
		{
		}

		public ToolBarRendererBase(RenderProps props)
		{
			this.props = props;
		}

		public abstract string RenderGeneralJavaScript();
		public abstract string RenderSpecificJavaScript();
		public abstract void RenderItems();

		internal virtual string RenderStyleSheet()
		{
			return "";
		}

		/// <summary>
		/// The script include is written before the items, so the igtbar_ functions are loaded when
		/// the inline registration runs.
		/// </summary>
		public override void VisitObjects(HtmlTextWriter output)
		{
			this.Render(output);
			this.w(this.RenderGeneralJavaScript());
			this.w(this.RenderSpecificJavaScript());
			this.RenderItems();
		}
	}
}
