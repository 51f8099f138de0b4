/*
 * Tests a web toolbar control. A shared builder makes a toolbar with one item of each kind. Each
 * test takes its own copy and checks one of four things: the rendered HTML, state restored from
 * simulated post data, a deep clone of the item list, or a binary-serialization round trip. The
 * tests find items by position, so the builder's item order sets every expected index and element
 * ID.
 */
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebToolbar;
using Xunit;

public class ToolbarTests
{
	/// <summary>
	/// Items land at fixed indexes: 0 Save, 1 Bold, 2 group, 3 separator, 4 label, 5 find, 6 notes,
	/// 7 password, 8 literal, 9 disabled. Reordering them shifts IDs such as TB_Item_9 in the
	/// assertions.
	/// </summary>
	static UltraWebToolbar MakeToolbar()
	{
		UltraWebToolbar tb = new UltraWebToolbar();
		tb.ID = "TB";
		TBarButton save = new TBarButton("Save");
		save.Image = "save.gif";
		save.ToolTip = "Save it";
		save.HoverStyle.BackColor = System.Drawing.Color.Yellow;
		tb.Items.Add(save);
		TBarButton bold = new TBarButton("Bold");
		bold.ToggleButton = true;
		tb.Items.Add(bold);
		TBButtonGroup group = new TBButtonGroup();
		group.Buttons.Add(new TBarButton("Left"));
		group.Buttons.Add(new TBarButton("Right"));
		// With Left preselected, the hidden field renders as "2,0;", and the clone and
		// serialization tests expect "Left" as the selected button.
		group.Buttons[0].Selected = true;
		tb.Items.Add(group);
		tb.Items.Add(new TBSeparator());
		tb.Items.Add(new TBLabel("Find:"));
		TBTextBox find = new TBTextBox();
		// The '<' lets the render test confirm the value is HTML-encoded as "a&lt;b".
		find.Text = "a<b";
		tb.Items.Add(find);
		TBTextBox notes = new TBTextBox();
		notes.TextMode = TextBoxMode.MultiLine;
		tb.Items.Add(notes);
		TBTextBox pwd = new TBTextBox();
		pwd.TextMode = TextBoxMode.Password;
		tb.Items.Add(pwd);
		tb.Items.Add(new Literal() { Text = "<b>custom</b>" });
		TBarButton off = new TBarButton("Off");
		off.Enabled = false;
		off.DisabledImage = "off.gif";
		tb.Items.Add(off);
		return tb;
	}

	/// <summary>
	/// Renders straight into a string writer with no page or request, so the tests can search the
	/// markup as text.
	/// </summary>
	static string Render(Control c)
	{
		StringWriter sw = new StringWriter();
		c.RenderControl(new HtmlTextWriter(sw));
		return sw.ToString();
	}

	[Fact]
	public void RendersEveryItemKind()
	{
		UltraWebToolbar tb = MakeToolbar();
		tb.Movable = true;
		string html = Render(tb);
		Assert.Contains("src=\"/ig_scripts/ig_webtoolbar.js\"", html);
		Assert.Contains("var TBUniqueID = \"TB\";", html);
		// The hidden field lists selections as semicolon-separated entries, with "item,button" for
		// a group button. Here "2,0" is button 0 of item 2.
		Assert.Contains("name=\"TB_hidden\" value=\"2,0;\"", html);
		Assert.Contains("<div id=\"TB_Item_0\"", html);
		Assert.Contains("TITLE=\"Save it\"", html);
		Assert.Contains("<img src=\"save.gif\" align=\"AbsMiddle\" id=\"TB_Item_0_img\" >", html);
		Assert.Contains(".TB0hov\n{\n background:#FFFF00;", html);
		Assert.Contains("igtbar_register(\"HoverStyle\",\"TB_Item_0\",\"TB0hov\");", html);
		Assert.Contains("igtbar_ButtonDown(this,true,true)", html);
		Assert.Contains("igtbar_groupButtonDown(this,true,\"TB_Item_2\",false)", html);
		Assert.Contains("igtbar_register(\"SelectedButton\",\"TB_Item_2\",\"TB_Item_2_0\");", html);
		Assert.Contains("<DIV STYLE=\"BACKGROUND-COLOR: #848284;WIDTH: 1px\"></DIV>", html);
		Assert.Contains("id=\"TB_Item_4\"", html);
		Assert.Contains("Find:", html);
		// Element IDs are the toolbar ID plus "_Item_" and the item index. A group button adds "_"
		// and its index within the group, as in TB_Item_2_1.
		Assert.Contains("ID=\"TB_Item_5\"  NAME=\"TB_Item_5\"", html);
		Assert.Contains("value= \"a&lt;b\"", html);
		Assert.Contains("<TEXTAREA", html);
		Assert.Contains("<INPUT type =\"Password\"", html);
		Assert.Contains("<b>custom</b>", html);
		Assert.Contains("onmouseover='igtbar_mouseOver(this,false)'", html);
		Assert.Contains("<img src=\"off.gif\" align=\"AbsMiddle\" id=\"TB_Item_9_img\" >", html);
		Assert.Contains("document.onmousemove=igtbar_moveMe;", html);
		Assert.Contains("igtbar_pickUp();", html);
		Assert.Contains("igtbar_register(\"Index\",\"TB_Item_2_1\",\"2,1\");", html);
	}

	[Fact]
	public void PostBackRestoresSelectionAndText()
	{
		UltraWebToolbar tb = MakeToolbar();
		Render(tb);
		NameValueCollection form = new NameValueCollection();
		// "1;2,1;" marks toggle item 1 (Bold) as selected and button 1 of group 2. The test then
		// checks that Save and Left are not selected.
		form["TB_hidden"] = "1;2,1;";
		form["TB_Item_5"] = "typed";
		form["TB_Item_6"] = "line1\nline2";
		// Field names must match the rendered IDs, so TB_Item_5 and TB_Item_6 reach the find and
		// notes boxes.
		tb.LoadPostData("TB", form);
		TBButtonGroup group = (TBButtonGroup)tb.Items[2];
		Assert.True(((TBarButton)tb.Items[1]).Selected);
		Assert.False(((TBarButton)tb.Items[0]).Selected);
		Assert.Same(group.Buttons[1], group.SelectedButton);
		Assert.False(group.Buttons[0].Selected);
		Assert.Equal("typed", ((TBTextBox)tb.Items[5]).Text);
		Assert.Equal("line1\nline2", ((TBTextBox)tb.Items[6]).Text);
	}

	[Fact]
	public void CloneCopiesItemsAndLeavesTheOriginalGroupSelected()
	{
		UltraWebToolbar tb = MakeToolbar();
		((TBButtonGroup)tb.Items[2]).SelectedStyle.BackColor = System.Drawing.Color.Blue;
		((TBLabel)tb.Items[4]).Image = "find.gif";
		// The clone gets new button objects but keeps the text, selection, images and styles. The
		// original group's selection stays unchanged.
		Items copy = (Items)tb.Items.Clone();
		TBButtonGroup original = (TBButtonGroup)tb.Items[2];
		TBButtonGroup cloned = (TBButtonGroup)copy[2];
		Assert.Same(original.Buttons[0], original.SelectedButton);
		Assert.NotSame(original.Buttons[0], cloned.Buttons[0]);
		Assert.Equal("Left", cloned.SelectedButton.Text);
		Assert.Equal(System.Drawing.Color.Blue, cloned.SelectedStyle.BackColor);
		Assert.Equal("find.gif", ((TBLabel)copy[4]).Image);
		Assert.Equal("Save", ((TBarButton)copy[0]).Text);
		Assert.Equal(System.Drawing.Color.Yellow, ((TBarButton)copy[0]).HoverStyle.BackColor);
		Assert.Equal(tb.Items.Count, copy.Count);
	}

	[Fact]
	public void ItemsRoundTripThroughSerialization()
	{
		UltraWebToolbar tb = MakeToolbar();
		// With ten items, Count - 2 is 8, so the Literal is removed before serializing.
		tb.Items.RemoveAt(tb.Items.Count - 2);
		((TBLabel)tb.Items[4]).DefaultStyle.CssClass = "lbl";
		// The empty group checks that a group with no selection comes back with a null
		// SelectedButton.
		tb.Items.Add(new TBButtonGroup());
		BinaryFormatter f = new BinaryFormatter();
		MemoryStream ms = new MemoryStream();
		f.Serialize(ms, tb.Items);
		ms.Position = 0;
		Items copy = (Items)f.Deserialize(ms);

		Assert.Equal(tb.Items.Count, copy.Count);
		TBarButton save = (TBarButton)copy[0];
		Assert.Equal("Save", save.Text);
		Assert.Equal("save.gif", save.Image);
		Assert.Equal("Save it", save.ToolTip);
		// Comparing ARGB values checks only the color channels, not whether the color is a named
		// known color.
		Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), save.HoverStyle.BackColor.ToArgb());
		Assert.Null(save.DefaultStyle.CssClass);
		Assert.True(((TBarButton)copy[1]).ToggleButton);
		TBButtonGroup group = (TBButtonGroup)copy[2];
		Assert.Equal(2, group.Buttons.Count);
		Assert.Equal("Left", group.SelectedButton.Text);
		Assert.IsType<TBSeparator>(copy[3]);
		Assert.Equal("lbl", ((TBLabel)copy[4]).DefaultStyle.CssClass);
		Assert.Equal("a<b", ((TBTextBox)copy[5]).Text);
		// The builder never sets MaxLength or Columns, so the value 20 comes from the text box and
		// survives deserialization.
		Assert.Equal(20, ((TBTextBox)copy[5]).MaxLength);
		Assert.Equal(20, ((TBTextBox)copy[5]).Columns);
		Assert.Null(((TBButtonGroup)copy[copy.Count - 1]).SelectedButton);
		Assert.Equal(TextBoxMode.MultiLine, ((TBTextBox)copy[6]).TextMode);
	}
}
