/*
 * Renders an UltraWebListbar into a string and checks fragments of the markup, the selection it
 * reads back from posted form data, and a BinaryFormatter round trip of its RenderProps. The
 * fixture has two groups: Mail, with one item carrying an image, and Calendar, with "Today", which
 * links to a page, and "<b>Week</b>", whose text must come out HTML-encoded. The ID "LB" prefixes
 * every element id, the hidden field and the CSS class names, so the expected strings are built
 * from it.
 */
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI;
using Infragistics.WebUI.UltraWebListbar;
using Xunit;

public class ListbarTests
{
	static UltraWebListbar MakeListbar()
	{
		// This ID becomes the prefix of every id and name the assertions look for.
		UltraWebListbar lb = new UltraWebListbar();
		lb.ID = "LB";
		Group mail = lb.Groups.Add("Mail");
		mail.Items.Add(new Item("Inbox", "inbox.gif"));
		Group cal = lb.Groups.Add("Calendar");
		cal.Items.Add("Today").TargetUrl = "today.aspx";
		cal.Items.Add("<b>Week</b>");
		return lb;
	}

	static string Render(Control c)
	{
		// RenderControl is called with no page, so the output is just this control's markup.
		StringWriter sw = new StringWriter();
		c.RenderControl(new HtmlTextWriter(sw));
		return sw.ToString();
	}

	[Fact]
	public void RendersGroupsItemsStylesAndScript()
	{
		UltraWebListbar lb = MakeListbar();
		lb.SelectedGroup = 1;
		lb.SelectedItem = lb.Groups[1].Items[1];
		lb.PostBackGroup = true;
		lb.Groups[1].ButtonStyle.BackColor = System.Drawing.Color.Red;
		lb.Groups[1].ButtonStyle.Margin.Left = new System.Web.UI.WebControls.Unit("3px");
		lb.Groups[1].ButtonStyle.Padding.Top = new System.Web.UI.WebControls.Unit("1px");
		string html = Render(lb);
		Assert.Contains("src=\"/ig_scripts/ig_weblistbar.js\"", html);
		Assert.Contains("name=\"LB_hidden\" value=\"1,1\"", html);
		Assert.Contains("id=\"LB_top_Group_1\"", html);
		Assert.Contains("iglbar_adjust(\"LB\",0,2,true)", html);
		Assert.Contains("iglbar_hoverImage(this,true)", html);
		Assert.Contains("id=\"LB_0_Item_0_img\" src=\"inbox.gif\"", html);
		Assert.Contains(".LB1def\n{ background:#FF0000;", html);
		Assert.Contains(" margin-left:3px; padding-top:1px;", html);
		Assert.DoesNotContain(" margin:", html);
		Assert.Contains("&lt;b&gt;Week&lt;/b&gt;", html);
		Assert.Contains("iglbar_register(\"SelectedItem\",\"LB\",\"LB_1_Item_1\");", html);
		Assert.Contains("iglbar_navigate(this,\"today.aspx\",\"LB_InnerFrame\",true,false)", html);
		// Booleans in the script must be lowercase, and the inner frame gets no src because the
		// selected item ("Week") has no URL.
		Assert.DoesNotContain("True", html);
		Assert.DoesNotContain("LB_InnerFrame\" src", html);
	}

	[Fact]
	public void GroupsBelowTheSelectedOneShowAtTheBottom()
	{
		UltraWebListbar lb = MakeListbar();
		string html = Render(lb);
		Assert.Contains("<tr style='display: \"\";' id=\"LB_top_Group_0\"", html);
		Assert.Contains("<tr style='display: none;' id=\"LB_top_Group_1\"", html);
		Assert.Contains("<tr style='display: \"\";' id=\"LB_bottom_Group_1\"", html);
		Assert.Contains("id=\"LB_BotGroup\" style=\"display:''\"", html);
	}

	[Fact]
	public void NarrowBarRendersInnerFrameWithSelectedItemsUrl()
	{
		// With a 120px bar and "Today" selected, the inner frame is rendered with that item's URL
		// as its src.
		UltraWebListbar lb = MakeListbar();
		lb.BarWidth = new System.Web.UI.WebControls.Unit("120px");
		lb.SelectedGroup = 1;
		lb.SelectedItem = lb.Groups[1].Items[0];
		Assert.Contains("<iframe id=\"LB_InnerFrame\" src='today.aspx'", Render(lb));
	}

	[Fact]
	public void EmptyListbarRenders()
	{
		// With no groups the hidden field reads "0,-1", meaning group 0 and no item, and the
		// bottom section is hidden.
		UltraWebListbar lb = new UltraWebListbar();
		lb.ID = "E";
		string html = Render(lb);
		Assert.Contains("name=\"E_hidden\" value=\"0,-1\"", html);
		Assert.Contains("id=\"E_BotGroup\" style=\"display:none\"", html);
	}

	[Fact]
	public void PostBackReadsSelectedGroupAndItem()
	{
		UltraWebListbar lb = MakeListbar();
		NameValueCollection form = new NameValueCollection();
		form["LB_hidden"] = "1,1";
		// LoadPostData returns false even when the selection changes, so no change event is
		// requested.
		Assert.False(lb.LoadPostData("LB", form));
		Assert.Equal(1, lb.SelectedGroup);
		Assert.Same(lb.Groups[1].Items[1], lb.SelectedItem);

		// An item index of -1 clears SelectedItem.
		form["LB_hidden"] = "0,-1";
		lb.LoadPostData("LB", form);
		Assert.Equal(0, lb.SelectedGroup);
		Assert.Null(lb.SelectedItem);
	}

	[Fact]
	public void GroupsItemsAndStylesRoundTrip()
	{
		UltraWebListbar lb = MakeListbar();
		Group cal = lb.Groups[1];
		cal.GroupStyle.Cursor = "hand";
		cal.GroupStyle.Margin.Top = new System.Web.UI.WebControls.Unit("3px");
		cal.ButtonStyle.Font.Bold = true;
		cal.ButtonStyle.CssClass = "btn";
		cal.Items[0].DefaultStyle.BackColor = System.Drawing.Color.Blue;
		cal.Items[0].TargetFrame = "main";

		BinaryFormatter f = new BinaryFormatter();
		MemoryStream ms = new MemoryStream();
		f.Serialize(ms, lb.RenderProps);
		ms.Position = 0;
		RenderProps copy = (RenderProps)f.Deserialize(ms);
		Groups groups = (Groups)typeof(RenderProps).GetProperty("Groups", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(copy, null);

		Assert.Equal(2, groups.Count);
		Group g = groups[1];
		Assert.Equal("Calendar", g.Text);
		Assert.Equal("hand", g.GroupStyle.Cursor);
		Assert.Equal("3px", g.GroupStyle.Margin.Top.ToString());
		Assert.True(g.ButtonStyle.Font.Bold);
		Assert.Equal("btn", g.ButtonStyle.CssClass);
		Assert.Equal(2, g.Items.Count);
		Assert.Equal("today.aspx", g.Items[0].TargetUrl);
		Assert.Equal("main", g.Items[0].TargetFrame);
		Assert.Equal(System.Drawing.Color.Blue.ToArgb(), g.Items[0].DefaultStyle.BackColor.ToArgb());
		Assert.Equal("inbox.gif", groups[0].Items[0].Image);
	}
}
