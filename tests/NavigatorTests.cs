/*
 * Tests the navigator controls, UltraWebTree and UltraWebMenu, by rendering them to strings,
 * raising post-back arguments, and round-tripping their RenderProps through XML, XSLT, a file URL,
 * BinaryFormatter and view state, plus sorting and searching of a Nodes collection. Fill builds
 * the same two-root tree each time, and element ids follow that shape: 1-based positions joined by
 * underscores after the control ID, so T_1_2_1 is Lemon, the first child of Citrus, the second
 * child of Fruit. Post-back arguments are such an id followed by ":Expand", ":Collapse" or
 * ":Clicked", and menus post back a bare item id. TestTree exposes the protected init and
 * view-state hooks the round-trip tests call.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI;
using Infragistics.WebUI.UltraWebNavigator;
using Xunit;

public class NavigatorTests
{
	class TestTree : UltraWebTree
	{
		/// <summary>
		/// Lets a test run the init step without a page, which is where a FileUrl gets loaded.
		/// </summary>
		public void RunInit() { this.OnInit(EventArgs.Empty); }
		public object SaveState() { return this.SaveViewState(); }
		public void LoadState(object state) { this.LoadViewState(state); }
	}

	static void Fill(Nodes nodes)
	{
		// Ids: Fruit T_1, Apple T_1_1, Citrus T_1_2, Lemon T_1_2_1 (links to lemon.aspx), Orange
		// T_1_2_2, Vegetables T_2, Leek T_2_1.
		Node fruit = nodes.Add("Fruit");
		fruit.Nodes.Add("Apple");
		Node citrus = fruit.Nodes.Add("Citrus");
		citrus.Nodes.Add("Lemon").TargetUrl = "lemon.aspx";
		citrus.Nodes.Add("Orange");
		nodes.Add("Vegetables").Nodes.Add("Leek");
	}

	/// <summary>
	/// Generic so a TestTree comes back typed as TestTree.
	/// </summary>
	static T Make<T>(T tree) where T : UltraWebTree
	{
		tree.ID = "T";
		Fill(tree.Nodes);
		return tree;
	}

	static string Render(Control c)
	{
		StringWriter sw = new StringWriter();
		c.RenderControl(new HtmlTextWriter(sw));
		return sw.ToString();
	}

	static string Temp(string name)
	{
		// A GUID name in the temp folder with the given suffix appended, e.g. ".xml".
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
	}

	[Fact]
	public void HierarchicalTreeRendersNestedNodesHiddenUnlessExpanded()
	{
		UltraWebTree tree = Make(new UltraWebTree());
		// Images are prefixed with ImageDirectory, so "plus.gif" becomes "/img/plus.gif". Expanded
		// Fruit shows the collapse image and a visible child block, while collapsed Citrus's block
		// is display:none.
		tree.ExpandImage = "plus.gif";
		tree.CollapseImage = "minus.gif";
		tree.ImageDirectory = "/img";
		tree.Nodes[0].Expanded = true;
		tree.SelectedNode = tree.Nodes[0].Nodes[1];
		tree.Nodes[0].Nodes[1].Nodes[1].TargetUrl = "it's.aspx";
		string html = Render(tree);
		Assert.Contains("alert(\"UltraWebNavigator Trial Version.", html);
		Assert.Contains("src=\"/ig_scripts/ig_webtree.js\"", html);
		Assert.Contains("var TExpandImage = \"/img/plus.gif\";", html);
		Assert.Contains("<div id=\"T_T\"", html);
		Assert.Contains("<img id=\"T_1_x\" onclick=\"igtree_toggle('T_1')\" style=\"vertical-align:middle;cursor:pointer;\" src=\"/img/minus.gif\">", html);
		Assert.Contains("<div id=\"T_1_c\" style=\"margin-left:20px;\">", html);
		Assert.Contains("<div id=\"T_1_2_c\" style=\"margin-left:20px;display:none;\">", html);
		Assert.Contains("id=\"T_1_2_1\" onclick=\"igtree_nodeclick(this);igtree_linkTo('lemon.aspx','');\"", html);
		Assert.Contains("igtree_linkTo('it\\u0027s.aspx','');", html);
		Assert.True(html.IndexOf("id=\"T_1_2_2\"") < html.IndexOf("id=\"T_2\""), "children render inside their parent, before the next root");
		Assert.Contains("igtree_setCurrentNode('T_1_2');", html);
		Assert.Contains(".HiliteClass { background:#00008B;  color:#FFFFFF; }", html);
	}

	[Fact]
	public void ClassicTreeRendersLinesJoinersAndFolders()
	{
		// Each row carries one image for every ancestor column. Apple's row shows I (Fruit has a
		// sibling below) and t (Apple has one too). Orange's row shows I, then white (Citrus is
		// Fruit's last child), then l (Orange is last). Vegetables, the collapsed last root, gets
		// lplus.
		UltraWebTree tree = Make(new UltraWebTree());
		tree.WebTreeTarget = WebTreeTarget.ClassicTree;
		tree.Nodes[0].Expanded = true;
		string html = Render(tree);
		Assert.Contains(" ClassicTree='1'", html);
		Assert.Contains("<span id=\"T_1_x\" onclick=\"igtree_toggle('T_1')\"><img style=\"vertical-align:middle;\" src='fminus.gif'></span><img style=\"vertical-align:middle;margin-right:5px;\" src='folderopen.gif'>", html);
		Assert.Contains("<img style=\"vertical-align:middle;\" src='I.gif'><img style=\"vertical-align:middle;\" src='t.gif'><img style=\"vertical-align:middle;margin-right:5px;\" src='folder.gif'><span igtxt=\"1\" id=\"T_1_1\"", html);
		Assert.Contains("src='I.gif'><img style=\"vertical-align:middle;\" src='white.gif'><img style=\"vertical-align:middle;\" src='l.gif'>", html);
		Assert.Contains("src='lplus.gif'", html);
	}

	[Fact]
	public void DownLevelTreesRenderOnlyExpandedNodesAndPostBack()
	{
		// Without script, only expanded nodes are rendered, and each toggle is a __doPostBack link
		// carrying the node's argument.
		UltraWebTree tree = Make(new UltraWebTree());
		tree.WebTreeTarget = WebTreeTarget.ClassicTree;
		tree.BrowserTarget = BrowserTarget.DownLevel;
		string html = Render(tree);
		Assert.DoesNotContain("igtree_", html);
		Assert.Contains("<a href=\"javascript:__doPostBack('T','T_1:Expand')\"><img align='top' border='0' src='fplus.gif'></a>", html);
		Assert.DoesNotContain(">Apple<", html);

		// Expanding Fruit brings in Apple, but Lemon stays out because Citrus is still collapsed.
		tree.RaisePostBackEvent("T_1:Expand");
		html = Render(tree);
		Assert.Contains("T_1:Collapse", html);
		Assert.Contains(">Apple<", html);
		Assert.DoesNotContain(">Lemon<", html);

		// Switching layout keeps the expansion state; Citrus renders as a post-back link with
		// plus.gif.
		tree.WebTreeTarget = WebTreeTarget.HierarchicalTree;
		html = Render(tree);
		Assert.Contains("<div style=\"margin-left:20px\"><a href=\"javascript:__doPostBack('T','T_1_2:Expand')\"><img border=\"0\" src=\"plus.gif\"></a> Citrus</div>", html);
		Assert.DoesNotContain(">Lemon<", html);
	}

	[Fact]
	public void PostBackArgumentsRaiseTheirEvents()
	{
		UltraWebTree tree = Make(new UltraWebTree());
		string log = "";
		// Each handler appends to one log, so the final string shows which events fired and in
		// what order.
		tree.NodeClicked += delegate(object s, WebTreeNodeEventArgs e) { log += "clicked " + e.Node.Text + ";"; };
		tree.NodeExpanded += delegate(object s, WebTreeNodeEventArgs e) { log += "expanded " + e.Node.Text + ";"; };
		tree.NodeCollapsed += delegate(object s, WebTreeNodeEventArgs e) { log += "collapsed " + e.Node.Text + ";"; };
		Assert.Contains("igtree_postNodeClick('T','T_1_2:Clicked', event)", Render(tree));

		tree.RaisePostBackEvent("T_1_2:Clicked");
		tree.RaisePostBackEvent("T_1_2:Expand");
		Assert.True(tree.Nodes[0].Nodes[1].Expanded);
		tree.RaisePostBackEvent("T_1_2:Collapse");
		Assert.False(tree.Nodes[0].Nodes[1].Expanded);
		// An id with no node raises nothing and does not throw; SelectedNode ends up as Citrus.
		tree.RaisePostBackEvent("T_9:Clicked");
		Assert.Equal("clicked Citrus;expanded Citrus;collapsed Citrus;", log);
		Assert.Same(tree.Nodes[0].Nodes[1], tree.SelectedNode);
	}

	[Fact]
	public void ViewStateKeepsExpandedNodesAndSelectionAcrossPostBacks()
	{
		// Simulates four requests. Each one builds a new tree, loads the previous state, raises
		// one argument and saves state. The final null pass only loads, so it sees the result of
		// all three post-backs.
		ObjectStateFormatter f = new ObjectStateFormatter();
		string state = null;
		TestTree tree = null;
		foreach (string arg in new string[] { "T_1:Expand", "T_1_2:Expand", "T_1_2_1:Clicked", null })
		{
			tree = Make(new TestTree());	// each request builds the tree from its markup again
			tree.BrowserTarget = BrowserTarget.DownLevel;
			if (state != null)
				tree.LoadState(f.Deserialize(state));
			if (arg != null)
			{
				tree.RaisePostBackEvent(arg);
				state = f.Serialize(tree.SaveState());
			}
		}
		// Fruit and Citrus are both still expanded and Lemon is selected, so the down-level render
		// includes Lemon.
		Assert.True(tree.Nodes[0].Expanded && tree.Nodes[0].Nodes[1].Expanded);
		Assert.Same(tree.Nodes[0].Nodes[1].Nodes[0], tree.SelectedNode);
		Assert.Contains(">Lemon<", Render(tree));
	}

	static UltraWebMenu MakeMenu(WebMenuTarget target)
	{
		// Ids: File M_1, Recent M_1_1, doc M_1_1_1, Help M_2. A submenu's table takes its item's
		// id plus "M".
		UltraWebMenu menu = new UltraWebMenu();
		menu.ID = "M";
		menu.WebMenuTarget = target;
		menu.DefaultIslandClass = "Island";
		Item file = new Item();
		file.Text = "File";
		menu.Items.Add(file);
		Item recent = new Item();
		recent.Text = "Recent";
		file.Items.Add(recent);
		Item doc = new Item();
		doc.Text = "doc";
		doc.TargetUrl = "doc.aspx";
		doc.TargetFrame = "main";
		recent.Items.Add(doc);
		Item help = new Item();
		help.Text = "Help";
		menu.Items.Add(help);
		return menu;
	}

	[Fact]
	public void MenusRenderTheirTopLevelAndHiddenSubmenus()
	{
		// Horizontal menus put top-level items in cells. Items with children call rollinsub with
		// their hidden submenu's id, leaves call rollin, and doc's URL becomes a linkTo call.
		// Without a click handler no itemClick appears.
		string html = Render(MakeMenu(WebMenuTarget.HorizontalMenu));
		Assert.Contains("src=\"/ig_scripts/ig_webmenu.js\"", html);
		Assert.Contains("<table id=\"MMain\" cellspacing=\"0\" cellpadding=\"2\" class=\"Island\"", html);
		Assert.Contains("<td align='left' id=\"M_1\" onmouseover=\"javascript:igmenu_rollinsub(this, 'M_1M', 1);\"", html);
		Assert.Contains("<table id=\"M_1M\" cellspacing=\"0\" cellpadding=\"2\" class=\"Island\" style=\"display:none;position:absolute;z-index:100;\">", html);
		Assert.Contains("<tr><td nowrap id=\"M_1_1\" onmouseover=\"javascript:igmenu_rollinsub(this, 'M_1_1M', 2);\"", html);
		Assert.Contains("<table id=\"M_1_1M\"", html);
		Assert.Contains("onclick=\"javascript:igmenu_linkTo('doc.aspx','main' )\"", html);
		Assert.Contains("id=\"M_2\" onmouseover=\"javascript:igmenu_rollin(this);\"", html);
		Assert.DoesNotContain("igmenu_itemClick", html);
		UltraWebMenu quoted = MakeMenu(WebMenuTarget.HorizontalMenu);
		quoted.Items[0].Items[0].Items[0].TargetUrl = "it's.aspx?a=\"b\"";
		Assert.Contains("onclick=\"javascript:igmenu_linkTo('it\\u0027s.aspx?a=\\&quot;b\\&quot;','main' )\"", Render(quoted));

		foreach (WebMenuTarget target in new WebMenuTarget[] { WebMenuTarget.VerticalMenu, WebMenuTarget.PopupMenu })
		{
			// Vertical and popup menus put each top-level item in its own row.
			html = Render(MakeMenu(target));
			Assert.Contains("<tr><td nowrap id=\"M_1\" onmouseover=\"javascript:igmenu_rollinsub(this, 'M_1M', 3);\"", html);
			Assert.Contains("<tr><td nowrap id=\"M_2\"", html);
		}
	}

	[Fact]
	public void ItemClickPostsBackAndRaisesMenuItemClicked()
	{
		UltraWebMenu menu = MakeMenu(WebMenuTarget.HorizontalMenu);
		Item clicked = null;
		menu.MenuItemClicked += delegate(object s, WebMenuItemEventArgs e) { clicked = e.Item; };
		// With a MenuItemClicked handler attached, the same menu renders an itemClick post-back
		// that the handler-less render above does not have.
		Assert.Contains("onclick=\"javascript:igmenu_itemClick('M','M_1_1');\"", Render(menu));
		menu.RaisePostBackEvent("M_1_1");
		Assert.Same(menu.Items[0].Items[0], clicked);
	}

	static RenderProps RichTree()
	{
		// Adds styles, level settings, per-node class, style and margins, an expanded root and a
		// selected Lemon to the standard tree, giving every round trip the same rich input.
		UltraWebTree tree = Make(new UltraWebTree());
		RenderProps rp = tree.RenderProps;
		rp.Name = "T";
		Style hover = new Style();
		hover.CssClass = "Hover";
		hover.ForeColor = System.Drawing.Color.Red;
		hover.Margin.Top = new System.Web.UI.WebControls.Unit("2px");
		rp.Styles.Add(hover);
		Style hilite = new Style();
		hilite.CssClass = "Hilite";
		hilite.Font.Bold = true;
		hilite.Font.Name = "Arial";
		rp.Styles.Add(hilite);
		// Indexes Levels directly, so this relies on the levels for depths 0 and 1 already
		// existing.
		rp.Levels[0].LevelClass = "Root";
		rp.Levels[1].LevelHoverClass = "Hover";
		rp.Levels[1].ColumnName = "Name";
		Node apple = tree.Nodes[0].Nodes[0];
		apple.TargetFrame = "main";
		apple.CssClass = "AppleClass";
		apple.Style = new Style();
		apple.Style.BackColor = System.Drawing.Color.Yellow;
		tree.Nodes[0].Expanded = true;
		tree.Nodes[0].Margin.Left = new System.Web.UI.WebControls.Unit("3px");
		tree.Nodes[1].Margin.Left = new System.Web.UI.WebControls.Unit("4px");
		rp.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
		return rp;
	}

	static void AssertSameTree(RenderProps expected, RenderProps actual)
	{
		Assert.Equal(2, actual.Nodes.Count);
		Node fruit = actual.Nodes[0];
		Assert.Equal("Fruit", fruit.Text);
		Assert.True(fruit.Expanded);
		Assert.Equal("Apple", fruit.Nodes[0].Text);
		Assert.Equal("main", fruit.Nodes[0].TargetFrame);
		Assert.Equal("AppleClass", fruit.Nodes[0].CssClass);
		Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), fruit.Nodes[0].Style.BackColor.ToArgb());
		Assert.Equal("lemon.aspx", fruit.Nodes[1].Nodes[0].TargetUrl);
		// Checks that Parent links are rebuilt on the copy, not just the texts.
		Assert.Same(fruit, fruit.Nodes[1].Parent);
		Assert.Equal("Leek", actual.Nodes[1].Nodes[0].Text);
		Assert.Equal(System.Drawing.Color.Red.ToArgb(), actual.Styles.Lookup("Hover").ForeColor.ToArgb());
		Assert.Equal("2px", actual.Styles.Lookup("Hover").Margin.Top.ToString());
		Assert.True(actual.Styles.Lookup("Hilite").Font.Bold);
		Assert.Equal("Root", actual.Levels[0].LevelClass);
		Assert.Equal("Hover", actual.Levels[1].LevelHoverClass);
		Assert.Equal("Name", actual.Levels[1].ColumnName);
	}

	[Fact]
	public void TreeAndMenuSurviveXmlWriteAndRead()
	{
		RenderProps rp = RichTree();
		string file = Temp(".xml");
		new XmlWrite().WriteXmlFile(true, true, file, rp.ProjectProps, rp);
		// The reader fills in Styles and Levels, so both are created before reading. The project
		// props it fills show which component target was stored.
		RenderProps read = new RenderProps();
		read.Styles = new Styles();
		read.Levels = new Levels();
		ProjectProps pp = new ProjectProps();
		new XmlRead().ReadXmlFile(true, true, file, pp, read);
		AssertSameTree(rp, read);
		Assert.Equal("3px", read.Nodes[0].Margin.Left.ToString());
		Assert.Equal("4px", read.Nodes[1].Margin.Left.ToString());
		Assert.Equal(ComponentTarget.HierarchicalTree, pp.componentTarget);
		RenderProps stylesOnly = new RenderProps();
		stylesOnly.Styles = new Styles();
		stylesOnly.Levels = new Levels();
		// With the second flag false only styles are read: Hover is there, and Nodes is either
		// null or empty.
		new XmlRead().ReadXmlFile(true, false, file, new ProjectProps(), stylesOnly);
		Assert.NotNull(stylesOnly.Styles.Lookup("Hover"));
		Assert.True(stylesOnly.Nodes == null || stylesOnly.Nodes.Count == 0);

		UltraWebMenu menu = MakeMenu(WebMenuTarget.VerticalMenu);
		menu.RenderPropsMenu.Name = "M";
		new XmlWrite().WriteXmlFile(true, true, file, menu.RenderPropsMenu.ProjectProps, menu.RenderPropsMenu);
		RenderProps readMenu = new RenderProps();
		readMenu.Styles = new Styles();
		readMenu.Levels = new Levels();
		pp = new ProjectProps();
		new XmlRead().ReadXmlFile(true, true, file, pp, readMenu);
		Assert.Equal(ComponentTarget.VerticalMenu, pp.componentTarget);
		Assert.Equal("Island", readMenu.DefaultIslandClass);
		Assert.Equal("doc.aspx", readMenu.Items[0].Items[0].Items[0].TargetUrl);
		Assert.Equal("Help", readMenu.Items[1].Text);
		File.Delete(file);
	}

	[Fact]
	public void TransformedXmlAndFileUrlLoadNodes()
	{
		RenderProps rp = RichTree();
		string file = Temp(".xml"), xsl = Temp(".xsl");
		new XmlWrite().WriteXmlFile(true, true, file, rp.ProjectProps, rp);
		// The stylesheet puts the elements three levels below the document inside a new IGTree
		// root, copies everything else as it is, and rewrites the Text "Leek" as "Onion". The
		// private ReadTransformedXmlFile takes the stylesheet, the file, project props and the
		// target.
		File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">"
			+ "<xsl:template match=\"/\"><IGTree><xsl:apply-templates select=\"*/*/*\"/></IGTree></xsl:template>"
			+ "<xsl:template match=\"@*|node()\"><xsl:copy><xsl:apply-templates select=\"@*|node()\"/></xsl:copy></xsl:template>"
			+ "<xsl:template match=\"Text[.='Leek']\"><Text>Onion</Text></xsl:template></xsl:stylesheet>");
		RenderProps read = new RenderProps();
		read.Styles = new Styles();
		read.Levels = new Levels();
		typeof(XmlRead).GetMethod("ReadTransformedXmlFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(new XmlRead(), new object[] { xsl, file, new ProjectProps(), read });
		Assert.Equal("Onion", read.Nodes[1].Nodes[0].Text);
		Assert.Equal("Lemon", read.Nodes[0].Nodes[1].Nodes[0].Text);

		// A tree given a FileUrl loads that file during init, so after RunInit it matches the
		// source tree.
		TestTree tree = new TestTree();
		tree.ID = "F";
		tree.FileUrl = file;
		tree.RunInit();
		AssertSameTree(rp, tree.RenderProps);
		Assert.Contains(">Leek</span>", Render(tree));
		File.Delete(file);
		File.Delete(xsl);
	}

	[Fact]
	public void RenderPropsRoundTripThroughSerialization()
	{
		RenderProps rp = RichTree();
		rp.AutoPostBack = true;
		rp.CellPadding = 0;
		new RenderDHTMLClassicTree(rp).Render(new HtmlTextWriter(new StringWriter()));	// its folder images read every leaf's (empty) Nodes
		BinaryFormatter f = new BinaryFormatter();
		MemoryStream ms = new MemoryStream();
		f.Serialize(ms, rp);
		ms.Position = 0;
		RenderProps copy = (RenderProps)f.Deserialize(ms);
		AssertSameTree(rp, copy);
		// The copy's SelectedNode is the copy's own Lemon node, not a detached duplicate.
		Assert.Same(copy.Nodes[0].Nodes[1].Nodes[0], copy.SelectedNode);
		Assert.True(copy.AutoPostBack);
		Assert.Equal(0, copy.CellPadding);

		// The menu is rendered before serializing. The copied doc item keeps Level 2, its 0-based
		// depth under File and Recent.
		UltraWebMenu menu = MakeMenu(WebMenuTarget.PopupMenu);
		Render(menu);
		ms = new MemoryStream();
		f.Serialize(ms, menu.RenderPropsMenu);
		ms.Position = 0;
		RenderProps menuCopy = (RenderProps)f.Deserialize(ms);
		Assert.Equal(ComponentTarget.PopupMenu, menuCopy.ProjectProps.componentTarget);
		Assert.Equal("doc", menuCopy.Items[0].Items[0].Items[0].Text);
		Assert.Equal(2, menuCopy.Items[0].Items[0].Items[0].Level);
	}

	[Fact]
	public void SortOrdersByTextAndSearchFindsByTextTagAndStart()
	{
		Nodes nodes = new Nodes();
		// Four roots, each with children z, Y, x, to show which level each Sort call orders.
		foreach (string text in new string[] { "b", "C", "a", "B" })
			nodes.Add(text).Nodes.AddRange(Children("z", "Y", "x"));
		// Roots are ordered ignoring case, b staying ahead of B as inserted, while children keep z
		// Y x. With the other flags the children are ordered too.
		nodes.Sort(false, true);
		Assert.Equal("a b B C", Texts(nodes));
		Assert.Equal("z Y x", Texts(nodes[0].Nodes));
		nodes.Sort(true, false);
		Assert.Equal("a", nodes[0].Text);
		Assert.Equal("C", nodes[3].Text);
		Assert.Equal("x Y z", Texts(nodes[3].Nodes));

		nodes[1].Tag = 7;
		nodes[2].Tag = 7;
		// A search with a start node returns the next match after it. Text matching ignores case
		// unless the last argument is true, and the children's "x" is not found from the root
		// collection.
		Assert.Same(nodes[1], nodes.Search(null, 7, null, false));
		Assert.Same(nodes[2], nodes.Search(null, 7, nodes[1], false));
		Assert.Same(nodes[3], nodes.Search("c", null, null, false));
		Assert.Null(nodes.Search("c", null, null, true));
		Assert.Null(nodes.Search("x", null, null, false));

		// Insert shifts the later nodes and links the new one between its neighbours through
		// PrevNode and NextNode.
		nodes.Insert(1, "inserted");
		Assert.Equal("inserted", nodes[1].Text);
		Assert.Same(nodes[2], nodes[1].NextNode);
		Assert.Same(nodes[0], nodes[1].PrevNode);
	}

	static Nodes Children(params string[] texts)
	{
		Nodes nodes = new Nodes();
		foreach (string text in texts)
			nodes.Add(text);
		return nodes;
	}

	static string Texts(Nodes nodes)
	{
		// Texts joined by single spaces, e.g. "a b B C"; an empty collection gives "".
		string s = "";
		foreach (Node node in nodes)
			s += (s.Length > 0 ? " " : "") + node.Text;
		return s;
	}
}
