/*
 * Provides a design-time modal editor that picks an image file with an open-file dialog and
 * returns a path string. EditValue records the current directory before showing the dialog. If the
 * directory is unchanged afterwards, the file name alone is returned; otherwise the user may copy
 * the file into the recorded directory. The current directory is restored once the dialog has
 * returned, and a cancelled dialog leaves the value unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.IO;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Summary description for FilePathUIEditor.
	/// </summary>
	public sealed class FilePathUIEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;
		private static System.Windows.Forms.Form TopForm;

		internal static void SetTopForm(System.Windows.Forms.Form f)
		{
			FilePathUIEditor.TopForm = f;
		}

		public FilePathUIEditor() 
		{
		}

		public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider, object value)
		{
			if (context != null &&	context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					OpenFileDialog ofd = new OpenFileDialog();
					ofd.Title = SR.GetString("ImgPathDlgTitle");
					ofd.DefaultExt = "gif";
					ofd.Filter = SR.GetString("ImgPathDlgFilter");
					// thisDir is captured before the dialog because browsing can move the
					// process's current directory; comparing against it afterwards tells whether
					// the user left it.
					string thisDir = Directory.GetCurrentDirectory();
					ofd.InitialDirectory = thisDir;
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						string currentDir = Directory.GetCurrentDirectory();
						string fullPath = null;
						if (currentDir == thisDir)
						{
							fullPath = ofd.FileName;
							value = Path.GetFileName(fullPath);
						}
						else
						{
							// the directory changed
							DialogResult res = MessageBox.Show("Do you want to copy the file to the project directory?",
								"Image File Chooser",
								MessageBoxButtons.YesNo);
							if (res == DialogResult.Yes)
							{
								string path = thisDir;
								path+=Path.DirectorySeparatorChar;
								path+=Path.GetFileName(ofd.FileName);
								if (File.Exists(path))
								{
									res = MessageBox.Show("The file already exists.  Do you want ot overwrite it?",
										"Image File Chooser",
										MessageBoxButtons.YesNo);
									// Declining to overwrite keeps the original location, returned
									// as its full path with backslashes turned into forward
									// slashes.
									if (res == DialogResult.No)
									{
										fullPath = ofd.FileName;
										fullPath = fullPath.Replace(@"\","/");
										value = fullPath;
										Directory.SetCurrentDirectory(thisDir);
										ofd.Dispose();
										return value;
									}
								}
								// Overwrite is passed as true, and this line is reached only when
								// no file exists at the target or the user agreed to overwrite it.
								File.Copy(ofd.FileName,path,true);
								fullPath = ofd.FileName;
								value = Path.GetFileName(fullPath);
							}
							else
							{
								// Not copying returns the full path as the dialog gave it,
								// backslashes included.
								value = ofd.FileName;
							}
						}
					}
					Directory.SetCurrentDirectory(thisDir);
					ofd.Dispose();
				}
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null) 
			{
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context) 
		{
			return false;
		}
	}
}
