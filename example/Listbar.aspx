<%@ Page Language="C#" %>
<%@ Register TagPrefix="igl" Namespace="Infragistics.WebUI.UltraWebListbar" Assembly="Infragistics.WebUI.UltraWebListbar" %>
<script runat="server">
	void Page_PreRender(object sender, EventArgs e)
	{
		Item item = Listbar1.SelectedItem;
		State.Text = "SelectedGroup=" + Listbar1.SelectedGroup + "; SelectedItem=" + (item == null ? "(none)" : item.Text);
	}
</script>
<html>
<head><title>UltraWebListbar</title></head>
<body>
<form id="Form1" runat="server">
	<igl:UltraWebListbar id="Listbar1" runat="server" Width="200px" Height="360px" PostBackGroup="true" SelectedGroup="1">
		<Groups>
			<igl:Group Text="Mail">
				<Items>
					<igl:Item Text="Inbox" Image="images/inbox.gif" TargetUrl="Toolbar.aspx" TargetFrame="_self" />
					<igl:Item Text="Sent" Image="images/notes.gif" />
				</Items>
			</igl:Group>
			<igl:Group Text="Calendar" TextAlign="Center">
				<ButtonStyle BackColor="#FFE0A0" Font-Bold="true" />
				<GroupStyle BackColor="#EEEEFF" />
				<Items>
					<igl:Item Text="Today" Image="images/calendar.gif" />
					<igl:Item Text="This week" Image="images/calendar.gif" />
				</Items>
			</igl:Group>
			<igl:Group Text="Contacts">
				<Items>
					<igl:Item Text="Everyone" Image="images/contacts.gif" />
				</Items>
			</igl:Group>
		</Groups>
	</igl:UltraWebListbar>
	<p><asp:Label id="State" runat="server" /></p>
</form>
</body>
</html>
