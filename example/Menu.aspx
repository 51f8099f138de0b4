<%@ Page Language="C#" %>
<%@ Register TagPrefix="ignav" Namespace="Infragistics.WebUI.UltraWebNavigator" Assembly="Infragistics.WebUI.UltraWebNavigator" %>
<script runat="server">
	void Menu_ItemClicked(object sender, WebMenuItemEventArgs e)
	{
		Clicked.Text = "Clicked: " + e.Item.Text;
	}
</script>
<html>
<head><title>UltraWebMenu</title></head>
<body>
<form id="Form1" runat="server">
	<ignav:UltraWebMenu id="Menu1" runat="server" DefaultIslandClass="Island" HoverClass="Hover" ImageDirectory="/ig_images/" ExpandImage="plus.gif" OnMenuItemClicked="Menu_ItemClicked">
		<Styles>
			<ignav:Style CssClass="Island" BackColor="#E0E0E0" BorderStyle="Outset" BorderWidth="1px" />
			<ignav:Style CssClass="Hover" BackColor="#303080" ForeColor="White" />
		</Styles>
		<Items>
			<ignav:Item Text="File">
				<Items>
					<ignav:Item Text="New" />
					<ignav:Item Text="Recent">
						<Items>
							<ignav:Item Text="report.txt" />
							<ignav:Item Text="notes.txt" />
						</Items>
					</ignav:Item>
				</Items>
			</ignav:Item>
			<ignav:Item Text="Pages">
				<Items>
					<ignav:Item Text="Listbar" TargetUrl="Listbar.aspx" />
					<ignav:Item Text="Tree" TargetUrl="Tree.aspx" />
				</Items>
			</ignav:Item>
			<ignav:Item Text="Help" />
		</Items>
	</ignav:UltraWebMenu>
	<br>
	<table><tr valign="top"><td>
	<ignav:UltraWebMenu id="Menu2" runat="server" WebMenuTarget="VerticalMenu" DefaultIslandClass="Island" HoverClass="Hover" ImageDirectory="/ig_images/" ExpandImage="plus.gif" OnMenuItemClicked="Menu_ItemClicked">
		<Styles>
			<ignav:Style CssClass="Island" BackColor="#E0E0E0" BorderStyle="Outset" BorderWidth="1px" />
			<ignav:Style CssClass="Hover" BackColor="#303080" ForeColor="White" />
		</Styles>
		<Items>
			<ignav:Item Text="File">
				<Items>
					<ignav:Item Text="New" />
					<ignav:Item Text="Recent">
						<Items>
							<ignav:Item Text="report.txt" />
						</Items>
					</ignav:Item>
				</Items>
			</ignav:Item>
			<ignav:Item Text="Listbar page" TargetUrl="Listbar.aspx" />
			<ignav:Item Text="Help" />
		</Items>
	</ignav:UltraWebMenu>
	</td><td>
	<ignav:UltraWebMenu id="Menu3" runat="server" WebMenuTarget="PopupMenu" DefaultIslandClass="PopIsland" HoverClass="PopHover" OnMenuItemClicked="Menu_ItemClicked">
		<Styles>
			<ignav:Style CssClass="PopIsland" BackColor="#FFFFE0" BorderStyle="Solid" BorderWidth="1px" />
			<ignav:Style CssClass="PopHover" BackColor="#806030" ForeColor="White" />
		</Styles>
		<Items>
			<ignav:Item Text="Cut" />
			<ignav:Item Text="Copy" />
			<ignav:Item Text="More">
				<Items>
					<ignav:Item Text="Paste special" />
				</Items>
			</ignav:Item>
		</Items>
	</ignav:UltraWebMenu>
	</td></tr></table>
	<p><asp:Label id="Clicked" runat="server" /></p>
</form>
</body>
</html>
