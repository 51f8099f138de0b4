<%@ Page Language="C#" %>
<%@ Register TagPrefix="igtbar" Namespace="Infragistics.WebUI.UltraWebToolbar" Assembly="Infragistics.WebUI.UltraWebToolbar" %>
<script runat="server">
	void Page_PreRender(object sender, EventArgs e)
	{
		string selected = "";
		foreach (object item in Toolbar1.Items)
		{
			if (item is TBarButton && ((TBarButton)item).Selected) selected += ((TBarButton)item).Text + " ";
			if (item is TBButtonGroup && ((TBButtonGroup)item).SelectedButton != null) selected += ((TBButtonGroup)item).SelectedButton.Text + " ";
		}
		State.Text = "Selected: " + selected + "| Find: " + ((TBTextBox)Toolbar1.Items[5]).Text
			+ " | Notes: " + ((TBTextBox)Toolbar1.Items[6]).Text + " | Size: " + Size.SelectedValue;
	}
</script>
<html>
<head><title>UltraWebToolbar</title></head>
<body>
<form id="Form1" runat="server">
	<igtbar:UltraWebToolbar id="Toolbar1" runat="server" Movable="true" BackColor="#E0E0E0" BorderStyle="Outset" BorderWidth="1px">
		<HoverStyle BackColor="#FFE0A0" BorderStyle="Outset" BorderWidth="1px" />
		<SelectedStyle BackColor="#A0C0FF" BorderStyle="Inset" BorderWidth="1px" />
		<Items>
			<igtbar:TBarButton Text="Save" Image="images/save.gif" HoverImage="images/save_hover.gif" ToolTip="Save the page" />
			<igtbar:TBarButton Text="Bold" ToggleButton="true" />
			<igtbar:TBButtonGroup>
				<Buttons>
					<igtbar:TBarButton Text="Left" />
					<igtbar:TBarButton Text="Center" Selected="true" />
					<igtbar:TBarButton Text="Right" />
				</Buttons>
			</igtbar:TBButtonGroup>
			<igtbar:TBSeparator />
			<igtbar:TBLabel Text="Find:" />
			<igtbar:TBTextBox Text="" Columns="10" />
			<igtbar:TBTextBox TextMode="MultiLine" Rows="2" Columns="16" />
			<igtbar:TBCustom>
				<asp:DropDownList id="Size" runat="server">
					<asp:ListItem>Small</asp:ListItem>
					<asp:ListItem>Large</asp:ListItem>
				</asp:DropDownList>
			</igtbar:TBCustom>
		</Items>
	</igtbar:UltraWebToolbar>
	<p><asp:Button id="Submit" runat="server" Text="Post back" /></p>
	<p><asp:Label id="State" runat="server" /></p>
	<p><a href="Listbar.aspx">Listbar</a></p>
</form>
</body>
</html>
