<%@ Page Language="C#" %>
<%@ Register TagPrefix="ignav" Namespace="Infragistics.WebUI.UltraWebNavigator" Assembly="Infragistics.WebUI.UltraWebNavigator" %>
<script runat="server">
	void Tree_NodeClicked(object sender, WebTreeNodeEventArgs e)
	{
		Clicked.Text = "Clicked: " + e.Node.Text;
	}
</script>
<html>
<head><title>UltraWebTree</title></head>
<body>
<form id="Form1" runat="server">
	<table><tr valign="top">
	<td>
		<b>Hierarchical</b>
		<ignav:UltraWebTree id="Tree1" runat="server" ImageDirectory="/ig_images/" ExpandImage="plus.gif" CollapseImage="minus.gif"
			HoverClass="Hover" OnNodeClicked="Tree_NodeClicked" Width="220px" Height="220px" BorderStyle="Solid" BorderWidth="1px">
			<Styles>
				<ignav:Style CssClass="Hover" ForeColor="Red" Font-Underline="true" />
			</Styles>
			<Nodes>
				<ignav:Node Text="Fruit" Expanded="true">
					<Nodes>
						<ignav:Node Text="Apple" />
						<ignav:Node Text="Citrus">
							<Nodes>
								<ignav:Node Text="Lemon" />
								<ignav:Node Text="Orange" />
							</Nodes>
						</ignav:Node>
					</Nodes>
				</ignav:Node>
				<ignav:Node Text="Vegetables">
					<Nodes>
						<ignav:Node Text="Carrot" />
						<ignav:Node Text="Leek" />
					</Nodes>
				</ignav:Node>
				<ignav:Node Text="Listbar page" TargetUrl="Listbar.aspx" />
			</Nodes>
		</ignav:UltraWebTree>
	</td>
	<td>
		<b>Classic (nodes from tree.xml)</b>
		<ignav:UltraWebTree id="Tree2" runat="server" WebTreeTarget="ClassicTree" FileUrl="tree.xml" ImageDirectory="/ig_images/" Width="220px" />
	</td>
	<td>
		<b>Down-level classic</b>
		<ignav:UltraWebTree id="Tree3" runat="server" WebTreeTarget="ClassicTree" BrowserTarget="DownLevel" ImageDirectory="/ig_images/" OnNodeClicked="Tree_NodeClicked">
			<Nodes>
				<ignav:Node Text="Fruit">
					<Nodes>
						<ignav:Node Text="Apple" />
						<ignav:Node Text="Citrus">
							<Nodes>
								<ignav:Node Text="Lemon" />
								<ignav:Node Text="Orange" />
							</Nodes>
						</ignav:Node>
					</Nodes>
				</ignav:Node>
				<ignav:Node Text="Vegetables">
					<Nodes>
						<ignav:Node Text="Carrot" />
						<ignav:Node Text="Leek" />
					</Nodes>
				</ignav:Node>
			</Nodes>
		</ignav:UltraWebTree>
	</td>
	</tr></table>
	<p><asp:Label id="Clicked" runat="server" /></p>
</form>
</body>
</html>
