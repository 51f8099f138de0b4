/*
 * Supplies the design-time behaviour for the tree and menu controls. GetDesignTimeHtml renders a
 * live preview into a memory stream when the control has nodes or items. Otherwise it fills a
 * static HTML placeholder with the control's width, height and site name. Context-menu handlers
 * either load an .igstyle template, chosen in a dialog opened at a registry install path, into the
 * control's render properties, or pass the control to a component editor. Each handler marks the
 * designer dirty and then refreshes the rendered HTML.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Infragistics.WebUI.Shared;
using Microsoft.Win32;
namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// One designer class serves both UltraWebTree and UltraWebMenu, and each member branches on
	/// the runtime type of Component.
	/// </summary>
	public class UltraTreeDesigner : System.Web.UI.Design.ControlDesigner
	{	
		/// <summary>
		/// Placeholder for a tree with no nodes: String.Format fills {0} with the width, {1} with
		/// the height and {2} with the site name shown as the bold header, so any literal brace
		/// added here must be doubled.
		/// </summary>
		private const string TreeDesignHtml = "<div Style=\"padding-left:5px; \r\n\t\toverflow:auto; font-family:Tahoma;font-size:8pt;color:buttontext;\r\n\t\tbackground-color:buttonface;border: solid 1px;\r\n\t\tborder-top-color:buttonhighlight;border-left-color:buttonhighlight;\r\n\t\tborder-bottom-color:buttonshadow;border-right-color:buttonshadow; \r\n\t\twidth:{0}; height:{1}; cursor:hand;\"><nobr>\r\n\t\t<div style=\"font-weight:bold; text-align:center;\">{2}</div>\r\n\t\t<br>\r\n\t\t<div>Root Node1</div>\r\n\t\t<div>\r\n\t\t<div style=\"margin-left:20;\">Child Node1</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node2</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node3</span></div>\r\n\t\t</div>\r\n\t\t<div>Root Node2</div>\r\n\t\t<div>\r\n\t\t<div style=\"margin-left:20;\">Child Node1</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node2</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node3</span></div>\r\n\t\t</div>\r\n\t\t<div>Root Node3</div>\r\n\t\t<div>\r\n\t\t<div style=\"margin-left:20;\">Child Node1</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node2</span></div>\r\n\t\t<div style=\"margin-left:20;\">Child Node3</span></div>\r\n\t\t</div>\r\n\t\t</nobr>\r\n\t\t</div>";
		/// <summary>
		/// Horizontal placeholder for an empty menu, chosen only when WebMenuTarget is Default.
		/// </summary>
		private const string MenuDesignHtml = "<div Style=\"padding-left:8px; padding-right:8px;\r\n\t\toverflow:auto; font-family:Tahoma;font-size:11px;color:buttontext;\r\n\t\tbackground-color:buttonface;border: solid 1px;\r\n\t\tborder-top-color:buttonhighlight;border-left-color:buttonhighlight;\r\n\t\tborder-bottom-color:buttonshadow;border-right-color:buttonshadow; \r\n\t\twidth:{0}; height:{1}; cursor:hand;\"><nobr>\r\n\t\t<span  ><table width=\"100%\"border=1 style=\"font-family:Tahoma;font-size:11px;\"> <tr> <td style=\"font-weight:bold;\" align=\"center\">{2}</td><td align=\"center\">MenuItem2</td><td align=\"center\">MenuItem3</td></tr></table></span>\r\n\t\t</nobr>\r\n\t\t</div>";
		/// <summary>
		/// Vertical placeholder for an empty menu, chosen for every WebMenuTarget other than
		/// Default.
		/// </summary>
		private const string VerticalMenuDesignHtml = "<div Style=\"padding-left:8px; padding-right:8px;\r\n\t\toverflow:auto; font-family:Tahoma;font-size:8pt;color:buttontext;\r\n\t\tbackground-color:buttonface;border: solid 1px;\r\n\t\tborder-top-color:buttonhighlight;border-left-color:buttonhighlight;\r\n\t\tborder-bottom-color:buttonshadow;border-right-color:buttonshadow; \r\n\t\twidth:{0}; height:{1}; cursor:hand;\"><nobr>\r\n\t\t<div style=\"padding-bottom:4px; font-weight:bold; text-align:center;\">{2}</div>\r\n\t\t<span  ><table width=\"100%\"border=1> \r\n\t\t<tr> <td align=\"center\">New MenuItem1</td></tr>\r\n\t\t<tr><td align=\"center\">MenuItem2</td></tr>\r\n\t\t<tr><td align=\"center\">MenuItem3</td></tr>\r\n\t\t</table></span>\r\n\t\t</nobr>\r\n\t\t</div>";
		public UltraTreeDesigner()
		{
		}
		#region AllowResize
		/// <summary>
		/// Resizing on the design surface raises OnControlResize, which re-renders so the
		/// placeholder picks up the new width and height.
		/// </summary>
		public override bool AllowResize
		{
			get
			{
				return true;
			}
		}
		#endregion AllowResize
		#region Template
		/// <summary>
		/// A handler for the Templates click event from the Right Click (Context Menu).
		/// </summary>
		/// <param name="o">The object that is raising this event.</param>
		/// <param name="e">The event argument.</param>
		public void OnTemplatesClick(object o, EventArgs e)
		{
			OpenTemplateFile();
		}
		/// <summary>
		/// Launch an OpenFileDialog box for the user to pick a Template file.
		/// </summary>
		private void OpenTemplateFile()
		{			
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string fileName = null;
			// The working directory is saved before the dialog opens and restored afterwards,
			// whether or not the user picked a file.
			string defaultPath = Directory.GetCurrentDirectory();
			//Setting the Filter of the open file dialog
			openFileDialog1.DefaultExt = "igstyle";
			openFileDialog1.Filter = "(*.igstyle)|*.igstyle";
			
			//Setting the directory of the Open File Dialog to the installed templates
			string strFileDir = GetInstallRoot();
			// When GetInstallRoot returns null, string concatenation treats it as empty, so the
			// initial directory becomes just "\Templates".
			strFileDir = strFileDir + "\\Templates";			
			openFileDialog1.InitialDirectory = strFileDir;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileName = openFileDialog1.FileName;
				// Passes false for readOtherProps.
				ImportTemplateIgStyle(fileName, false);	
			}
			//Restore the current working directory
			Directory.SetCurrentDirectory(defaultPath);
			openFileDialog1.Dispose();
		}
		/// <summary>
		/// Read the Ig Style File and import the RenderProps class
		/// </summary>
		/// <param name="filename">Filename to import</param>
		/// <param name="readOtherProps">Whether to import the project properties</param>
		private void ImportTemplateIgStyle(string filename, bool readOtherProps)
		{
			RenderProps rp = null;
			ProjectProps projProps = new ProjectProps();
			XmlRead xmlr = new XmlRead();
			if (this.Component is UltraWebTree)
			{
				UltraWebTree UltraWebTree1 = (UltraWebTree)this.Component;
				this.IsDirty = true;
				rp = UltraWebTree1.RenderProps;
				// Existing styles are cleared first, so the template's styles replace the current
				// ones rather than adding to them.
				rp.Styles.Clear();
				xmlr.ReadXmlFile(true, false, filename, projProps, rp);
				this.IsDirty = true;
			}
			else if (this.Component is UltraWebMenu)
			{
				UltraWebMenu UltraWebMenu1 = (UltraWebMenu)this.Component;
				rp = UltraWebMenu1.RenderPropsMenu;
				rp.Styles.Clear();
				xmlr.ReadXmlFile(true, false, filename, projProps, rp);
				this.IsDirty = true;
			}
			// The preview is refreshed even when the component is neither a tree nor a menu and
			// nothing was imported.
			this.UpdateDesignTimeHtml();		
		}
		public string GetInstallRoot()
		{
			// The path is read from the key's unnamed default value under HKEY_CLASSES_ROOT.
			const string key = "Infragistics.Web.UltraWebNavigator\\Version1\\InstallDir";
			RegistryKey rk1 =  Registry.ClassesRoot.OpenSubKey(key);
			if (rk1 == null)
			{
				//Try to create key
				Registry.ClassesRoot.CreateSubKey(key).Close();
				rk1 =  Registry.ClassesRoot.OpenSubKey(key);
				if (rk1 == null)
				{
					return null;
				}
			}
			string root = (string)rk1.GetValue(null);
			rk1.Close();
			return root;
		}
		#endregion Template
		#region Other
		/// <summary>
		/// A handler for the click event from the Properties click.
		/// </summary>
		/// <param name="o">The object that is raising this event.</param>
		/// <param name="e">The event argument.</param>
		public void OnClick(object o, EventArgs e)
		{			
			// The parameterless EditComponent overload of ComponentEditor forwards to
			// EditComponent(null, component), which for trees is the override in
			// UltraWebTreeEditor below; the designer is marked dirty whatever that call returns.
			if (this.Component is UltraWebTree)
			{
				UltraWebTree UltraWebTree1 = (UltraWebTree)this.Component;
				UltraWebTreeEditor cf = new UltraWebTreeEditor();
				cf.EditComponent(UltraWebTree1);
				this.IsDirty = true;
				this.UpdateDesignTimeHtml();
			}
			else if (this.Component is UltraWebMenu)
			{
				UltraWebMenu UltraWebMenu1 = (UltraWebMenu)this.Component;
				UltraWebMenuEditor cf = new UltraWebMenuEditor();
				cf.EditComponent(UltraWebMenu1);
				this.IsDirty = true;
				this.UpdateDesignTimeHtml();
			}
		}
		protected override void OnControlResize()
		{
			this.UpdateDesignTimeHtml();
		}
		#endregion Other
		#region GetDesignTimeHtml
		public override string GetDesignTimeHtml()
		{
			// The site name is the control's ID on the design surface and becomes the header text
			// of the placeholders.
			string name = this.Component.Site.Name;
			if (this.Component is UltraWebTree) 
			{
				UltraWebTree ultraTree = (UltraWebTree)this.Component;
				// A live render happens only when the tree has nodes; an empty tree gets the
				// static TreeDesignHtml instead.
				if (ultraTree.Nodes.Count > 0)
				{					
					//Start try to simulate the Tree
					Stream stream = null;
					StreamWriter sw = null;
					HtmlTextWriter hw = null;
					// Any exception during rendering is swallowed, and whatever text had already
					// reached the memory stream is returned as the preview.
					try 
					{
						stream = new MemoryStream();
						sw = new StreamWriter(stream);
						hw = new HtmlTextWriter(sw);
						NavRendererBase render = null;
						// A DownLevel target forces the Browser setting to "Nav4" and picks a
						// down-level renderer, otherwise a DHTML renderer is used; in both cases
						// WebTreeTarget chooses between the default and classic variants.
						if (ultraTree.BrowserTarget == BrowserTarget.DownLevel)
						{
							ultraTree.RenderProps.Browser = "Nav4";
							if (ultraTree.WebTreeTarget == WebTreeTarget.Default)
							{
								render = new RenderDownLevelTree(ultraTree.RenderProps);
							}
							else if (ultraTree.WebTreeTarget == WebTreeTarget.ClassicTree)
							{
								render = new RenderDownLevelClassicTree(ultraTree.RenderProps);
							}
						}
						else if (ultraTree.WebTreeTarget == WebTreeTarget.Default)
						{
							render = new RenderDHTMLTree(ultraTree.RenderProps);
					
						}
						else if (ultraTree.WebTreeTarget == WebTreeTarget.ClassicTree)
						{
							render = new RenderDHTMLClassicTree(ultraTree.RenderProps);
						}
						// Reset runs before CopyFrom, so style values from an earlier preview do
						// not carry over, and the control's current style, cursor and enabled
						// state are copied into the render properties the renderer reads.
						ultraTree.RenderProps.DesignMode = true;
						ultraTree.RenderProps.Style.Reset();
						ultraTree.RenderProps.Style.CopyFrom(ultraTree.ControlStyle);
						ultraTree.RenderProps.Style.Cursor = ultraTree.Cursor;
						ultraTree.RenderProps.Enabled = ultraTree.Enabled;
						// Style classes are written ahead of the markup so the preview HTML
						// carries its own CSS.
						string strStyle = render.RenderStyleClasses();
						hw.Write(strStyle);
						render.Render(hw);
						// Both flushes push buffered text into the MemoryStream before it is
						// rewound and read.
						hw.Flush();
						stream.Flush();
					}
					catch (Exception)
					{
					}
					//Get the content of the memory Stream
					stream.Seek(0,SeekOrigin.Begin);	
					// The reader starts at position 0 because of the Seek above, so it returns
					// everything that was rendered.
					StreamReader sr = new StreamReader(stream);				
					string innerHtml = sr.ReadToEnd();
					// Closing happens only after the text has been read into innerHtml.
					hw.Close();
					stream.Close();
					return innerHtml;
				}
				else
				{
					// Width and Height are Unit values, so ToString yields text such as "300px"
					// for the CSS width and height.
					return String.Format(TreeDesignHtml, ultraTree.Width.ToString(), ultraTree.Height.ToString(), name);
				}		
			}
			else // We are a UltraWebMenu
			{
				// Any component that is not an UltraWebTree is cast as a menu here.
				UltraWebMenu ultraMenu = (UltraWebMenu)this.Component;
				
				//Have this menu use a custom style because it is most likely a new UltraWebMenu
				if (ultraMenu.Items.Count > 0)
				{
					// A menu with items but no styles gets a default "IslandClass" style once;
					// afterwards Styles.Count is nonzero, so later calls skip this block.
					if (ultraMenu.Styles.Count == 0)
					{
						Style style = new Style();
						style.CssClass = "IslandClass";
						style.BackColor = System.Drawing.Color.LightGray;
						style.ForeColor = System.Drawing.Color.Black;
						style.BorderStyle = System.Web.UI.WebControls.BorderStyle.Outset;
						style.BorderWidth = Unit.Pixel(2);
						style.Cursor = "hand";
						ultraMenu.Styles.Add(style);
						ultraMenu.DefaultIslandClass = "IslandClass";
						//Trigger a dirty and update event
						this.IsDirty = true;
						// Raising a component change notifies the designer host so the added style
						// and DefaultIslandClass are kept as a change to the page.
						this.RaiseComponentChanged(null,"","IslandClass");
						this.UpdateDesignTimeHtml();
					}
					Stream stream = null;
					StreamWriter sw = null;
					HtmlTextWriter hw = null;
					try 
					{
						stream = new MemoryStream();
						sw = new StreamWriter(stream);
						hw = new HtmlTextWriter(sw);
						// Menus always use the DHTML renderer, whatever the browser target is.
						NavRendererBase render = new RenderDHTMLMenu(ultraMenu.RenderPropsMenu);					
						ultraMenu.RenderPropsMenu.DesignMode = true;
						ultraMenu.RenderPropsMenu.Style.Reset();
						ultraMenu.RenderPropsMenu.Style.CopyFrom(ultraMenu.ControlStyle);
						ultraMenu.RenderPropsMenu.Style.Cursor = ultraMenu.Cursor;
						ultraMenu.RenderPropsMenu.Enabled = ultraMenu.Enabled;
						string strStyle = render.RenderStyleClasses();
						hw.Write(strStyle);
						render.Render(hw);
						hw.Flush();
						stream.Flush();
					}
					catch (Exception)
					{
					}
					//Get the content of the memory Stream
					stream.Seek(0,SeekOrigin.Begin);	
					StreamReader sr = new StreamReader(stream);				
					string innerHtml = sr.ReadToEnd();
					hw.Close();
					stream.Close();
					return innerHtml;
				}
				else if (ultraMenu.WebMenuTarget == WebMenuTarget.Default)
				{
					// Unit values passed to String.Format are formatted through their ToString,
					// for example "100%".
					return String.Format(MenuDesignHtml, ultraMenu.Width, ultraMenu.Height, name);
				}
				else
				{
					return String.Format(VerticalMenuDesignHtml, ultraMenu.Width, ultraMenu.Height, name);
				}
			}
		}
		#endregion GetDesignTimeHtml
	}
	internal class UltraWebTreeEditor : ComponentEditor
	{
		#region EditComponent
		internal UltraWebTreeEditor()
		{
		}

		/// <summary>
		/// The object is cast to UltraWebTree, so any other type throws InvalidCastException;
		/// otherwise true is returned with no further change.
		/// </summary>
		public override bool EditComponent(ITypeDescriptorContext desc , object o)
		{
			UltraWebTree tree = (UltraWebTree)o;
			return true;
		}
#endregion EditComponent
	}
	internal class RenderSettings
	{
		private int value = 0;
		#region RenderSettingsConstructor
		public RenderSettings()
		{
		}
		#endregion RenderSettingsConstructor
	}
}
