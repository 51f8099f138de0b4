/*
 * Checks the design-time side of the controls: which UITypeEditor TypeDescriptor finds for listbar
 * and navigator properties and what those editors return, the HTML the tree designer previews for
 * a tree or a menu, and the import of a saved style template. The nested Host answers as
 * property-grid context, editor service and component site all at once, so one instance can be
 * passed to every call. Designer builds an UltraTreeDesigner without running any constructor and
 * hands it its control by reflection; the preview and import tests need that before they can call
 * the designer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.UltraWebListbar;
using Infragistics.WebUI.UltraWebNavigator;
using Xunit;
using NavStyle = Infragistics.WebUI.UltraWebNavigator.Style;
using Item = Infragistics.WebUI.UltraWebListbar.Item;
using BrowserTarget = Infragistics.WebUI.UltraWebNavigator.BrowserTarget;

public class DesignTests
{
	// stand-ins for what the forms designer hands in: the property grid's context and editor service, the site
	class Host : ITypeDescriptorContext, IWindowsFormsEditorService, ISite
	{
		/// <summary>
		/// The text DropDownControl selects in the editor's ListBox; set it before each EditValue
		/// on a drop-down editor.
		/// </summary>
		public string Pick;
		public object Instance { get { return this; } }
		public IContainer Container { get { return null; } }
		public PropertyDescriptor PropertyDescriptor { get { return null; } }
		/// <summary>
		/// Only the editor service is offered, and it is this object, so editors that show a
		/// drop-down come back to DropDownControl below.
		/// </summary>
		public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { }
		public void CloseDropDown() { }
		/// <summary>
		/// Assumes every drop-down editor shows a ListBox; the cast throws for any other control.
		/// </summary>
		public void DropDownControl(Control control) { ((ListBox)control).SelectedItem = this.Pick; }
		/// <summary>
		/// Modal editors always see Cancel.
		/// </summary>
		public DialogResult ShowDialog(Form dialog) { return DialogResult.Cancel; }
		public IComponent Component { get { return null; } }
		public bool DesignMode { get { return true; } }
		/// <summary>
		/// The name the site reports; the empty-tree preview prints it as its placeholder text.
		/// Setting it has no effect.
		/// </summary>
		public string Name { get { return "Tree1"; } set { } }
	}

	static UITypeEditor EditorOf(Type type, string property)
	{
		// Looks the property up by name, so a misspelt name fails with NullReferenceException
		// rather than returning null.
		return (UITypeEditor)TypeDescriptor.GetProperties(type)[property].GetEditor(typeof(UITypeEditor));
	}

	[Fact]
	public void DropDownEditorsOfferTheirValuesAndReturnThePick()
	{
		Host host = new Host();
		UITypeEditor cursor = EditorOf(typeof(Infragistics.WebUI.UltraWebListbar.Style), "Cursor");
		Assert.IsType<CursorUIEditor>(cursor);
		Assert.Equal(UITypeEditorEditStyle.DropDown, cursor.GetEditStyle(host));
		host.Pick = "crosshair";
		Assert.Equal("crosshair", cursor.EditValue(host, host, "auto"));
		host.Pick = "pointer";
		Assert.Equal("auto", cursor.EditValue(host, host, "auto"));

		// Group.TextAlign and Item.Align share the same editor type.
		UITypeEditor align = EditorOf(typeof(Group), "TextAlign");
		Assert.IsType<TextAlignEditor>(align);
		Assert.IsType<TextAlignEditor>(EditorOf(typeof(Item), "Align"));
		host.Pick = "Right";
		Assert.Equal("Right", align.EditValue(host, host, "Left"));
		host.Pick = "Middle";
		Assert.Equal("Left", align.EditValue(host, host, "Left"));
	}

	[Fact]
	public void ImagesUseTheModalFileChooser()
	{
		UITypeEditor image = EditorOf(typeof(Item), "Image");
		Assert.IsType<FilePathUIEditor>(image);
		Assert.IsType<FilePathUIEditor>(EditorOf(typeof(Item), "SelectedImage"));
		Assert.Equal(UITypeEditorEditStyle.Modal, image.GetEditStyle(new Host()));
		Assert.Equal("Appearance", TypeDescriptor.GetProperties(typeof(Item))["Image"].Category);
		Assert.Equal("Item Defaults", TypeDescriptor.GetProperties(typeof(Group))["DefaultItemStyle"].Category);
		Assert.Equal("a.gif", image.EditValue(null, null, "a.gif"));
	}

	// Mono's System.Web.UI.Design.ControlDesigner throws NotImplementedException from its constructor,
	// Initialize, IsDirty and UpdateDesignTimeHtml: the designer is made without them, its component set as Initialize would.
	static UltraTreeDesigner Designer(System.Web.UI.WebControls.WebControl control)
	{
		// The site goes on first so the control reports design mode and the name "Tree1" when the
		// preview is rendered.
		control.Site = new Host();
		// GetUninitializedObject skips every constructor, base classes included, so no base
		// constructor code runs.
		UltraTreeDesigner designer = (UltraTreeDesigner)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(UltraTreeDesigner));
		// Writes the private field that ComponentDesigner keeps its component in, which is what
		// Initialize would have set.
		typeof(ComponentDesigner).GetField("_component", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(designer, control);
		return designer;
	}

	[Fact]
	public void DesignTimeHtmlPreviewsTheControlOrThePlaceholder()
	{
		UltraWebTree tree = new UltraWebTree();
		tree.Width = new System.Web.UI.WebControls.Unit("150px");
		UltraTreeDesigner designer = Designer(tree);
		string html = designer.GetDesignTimeHtml();
		Assert.Contains("width:150px;", html);
		Assert.Contains("<div style=\"font-weight:bold; text-align:center;\">Tree1</div>", html);

		tree.Nodes.Add("Root").Nodes.Add("Child");
		tree.Nodes[0].Expanded = true;
		html = designer.GetDesignTimeHtml();
		Assert.Contains("id=\"T_\"", html);
		Assert.Contains(">Child</span>", html);
		tree.WebTreeTarget = WebTreeTarget.ClassicTree;
		tree.BrowserTarget = BrowserTarget.DownLevel;
		Assert.Contains("fminus.gif", designer.GetDesignTimeHtml());

		// A menu with no items previews sample items. After a real item and an island style are
		// added, the preview shows that class, the item and a CSS rule built from Gray.
		UltraWebMenu menu = new UltraWebMenu();
		designer = Designer(menu);
		Assert.Contains("MenuItem2", designer.GetDesignTimeHtml());
		menu.WebMenuTarget = WebMenuTarget.VerticalMenu;
		Assert.Contains("New MenuItem1", designer.GetDesignTimeHtml());
		NavStyle island = new NavStyle();
		island.CssClass = "Island";
		island.BackColor = System.Drawing.Color.Gray;
		menu.Styles.Add(island);
		menu.DefaultIslandClass = "Island";
		Infragistics.WebUI.UltraWebNavigator.Item file = new Infragistics.WebUI.UltraWebNavigator.Item();
		file.Text = "File";
		menu.Items.Add(file);
		html = designer.GetDesignTimeHtml();
		Assert.Contains("class=\"Island\"", html);
		Assert.Contains(">File", html);
		Assert.Contains(".Island { background:#808080; }", html);
	}

	[Fact]
	public void TemplateImportReadsTheStylesOnly()
	{
		UltraWebTree source = new UltraWebTree();
		NavStyle style = new NavStyle();
		style.CssClass = "Fancy";
		style.BackColor = System.Drawing.Color.Green;
		source.Styles.Add(style);
		source.Nodes.Add("not imported");
		source.RenderProps.Name = "Template";
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".igstyle");
		new XmlWrite().WriteXmlFile(true, true, file, source.RenderProps.ProjectProps, source.RenderProps);

		UltraWebMenu menu = new UltraWebMenu();
		menu.Styles.Add(new NavStyle());
		UltraTreeDesigner designer = Designer(menu);
		try
		{
			typeof(UltraTreeDesigner).GetMethod("ImportTemplateIgStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(designer, new object[] { file, false });
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			// Any other exception fails the test, and a run that throws nothing passes too.
			Assert.IsType<NotImplementedException>(e.InnerException);	// Mono's IsDirty, after the import
		}
		File.Delete(file);
		// The menu's blank style is gone and the imported Fancy style is the only one left; the
		// tree's node did not become a menu item.
		Assert.Single(menu.Styles);
		Assert.Equal(System.Drawing.Color.Green.ToArgb(), menu.Styles.Lookup("Fancy").BackColor.ToArgb());
		Assert.Empty(menu.Items);
	}
}
