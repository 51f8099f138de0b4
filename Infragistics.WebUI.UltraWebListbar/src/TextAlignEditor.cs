/*
 * Supplies a drop-down editor for alignment strings in the property grid. EditValue shows a
 * borderless ListBox of the four values, and a click closes the drop-down through the editor
 * service kept in a field.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Drop-down of the HTML align values for Group.TextAlign and Item.Align.
	/// </summary>
	public sealed class TextAlignEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;

		public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider, object value)
		{
			if (context != null &&	context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					ListBox lb = new ListBox();
					lb.BorderStyle = BorderStyle.None;
					lb.IntegralHeight = false;
					lb.Items.AddRange(new object[] {"Left", "Center", "Right", "Justify"});
					lb.SelectedItem = value;
					lb.Click += new EventHandler(OnClick);
					// DropDownControl blocks until the drop-down closes. If nothing is selected,
					// as when value matched none of the four strings and the list was dismissed,
					// the old value is returned.
					edSvc.DropDownControl(lb);
					if (lb.SelectedItem != null)
						value = lb.SelectedItem;
					lb.Dispose();
				}
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null) 
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

		private void OnClick(object sender, EventArgs e) 
		{
			if(null != edSvc) 
			{
				edSvc.CloseDropDown();
			}
		}
	}
}
