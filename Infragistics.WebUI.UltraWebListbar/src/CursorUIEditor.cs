/*
 * Provides a design-time drop-down editor that offers a fixed list of eight cursor names.
 * EditValue fetches the editor service, keeps it in edSvc, and shows an LBox filled with the
 * names. A click, or Return through LBox, calls OnClick, which closes the drop-down so that
 * DropDownControl returns. The selected name then replaces the value; with no selection, the
 * incoming value is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Summary description for CursorUIEditor.
	/// </summary>
	public sealed class CursorUIEditor : UITypeEditor
	{
		/// <summary>
		/// Set by EditValue before the drop-down opens and read by OnClick to close it; stays null
		/// until EditValue finds the service.
		/// </summary>
		private IWindowsFormsEditorService edSvc = null;

		public CursorUIEditor() 
		{
		}

		private ListBox MakeListBox(ITypeDescriptorContext context, object value) 
		{
			LBox listbox = new LBox(this);
			listbox.Click += new EventHandler(OnClick);
			// The value is cast to string, so it must be a string or null.
			FillListboxWithItems(listbox,context,(string)value);
			return listbox;
		}

		public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider, object value)
		{
			if (context != null &&	context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					ListBox lb = this.MakeListBox(context, value);
					edSvc.DropDownControl(lb);

					// DropDownControl blocks until the drop-down closes, so the selection is read
					// only afterwards.
					if (lb.SelectedItem != null)
						value = lb.SelectedItem;
					lb.Dispose();
				}
			}
			return value;
		}

		private void FillListboxWithItems(ListBox lb,ITypeDescriptorContext context,string val) 
		{
			lb.Items.Add("auto");
			lb.Items.Add("hand");
			lb.Items.Add("default");
			lb.Items.Add("move");
			lb.Items.Add("crosshair");
			lb.Items.Add("text");
			lb.Items.Add("wait");
			lb.Items.Add("help");
		}


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null) 
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context) 
		{
			return false;
		}

		private void OnClick(object sender, EventArgs e) 
		{
			if(null != edSvc) 
			{
				edSvc.CloseDropDown();
			}
		}
		private class LBox : ListBox
		{
			private CursorUIEditor editor;
			internal LBox(CursorUIEditor editor) 
			{
				this.editor = editor;
				this.Visible = true;
				this.IntegralHeight = false;
				this.BorderStyle = BorderStyle.None;
			}

			/// <summary>
			/// Marking Return as an input key routes it to OnKeyDown instead of letting the host
			/// treat it as a dialog key.
			/// </summary>
			protected override bool IsInputKey(Keys keyData)
			{
				// Fold Return key presses like user is selecting an item.
				if (keyData == Keys.Return) 
					return true;
       
				// Let underlying ListBox handle anything else.
				return base.IsInputKey(keyData);
			}

			protected override void OnKeyDown(KeyEventArgs e) 
			{
				// If user presses Return, treat it like they picked something from the list.
				if(e.KeyCode == Keys.Return) 
				{
					// Raising Click reaches the editor's OnClick handler, which closes the
					// drop-down with the current selection.
					this.OnClick(EventArgs.Empty);
				} 
				else 
				{
					base.OnKeyDown(e);
				}
			}
		}
	}
}
