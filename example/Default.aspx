<%@ Page Language="C#" Inherits="galrovex.SPage" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Dialog.HtmlContent = "<p>This dialog is a <b>galrovex.Dlgbox</b>. Close it without a postback.</p>";
        UserName.Label.Text = "Your name";
        Subscribe.Label.Text = "Send me the news";
        Subscribe.Element.Type = "checkbox";
        if (IsPostBack)
        {
            Posted.Text = HttpUtility.HtmlEncode("You sent: name = " + UserName.Value + ", news = " + Subscribe.Value);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <gx:Metaheader ID="Header" runat="server" />
</head>
<body>
    <form id="MainForm" runat="server">
        <h1><%= GetLocString("WELCOME") %></h1>
        <p>Culture: <b><%= CultureName %></b></p>
        <h2><%= GetLocString("LANGUAGES") %></h2>
        <ul>
        <% foreach (System.Xml.XmlNode language in kernel.CfgUtils.GetLanguages()) { %>
            <li><%= language.Attributes["name"].Value %> (<%= language.Attributes["code"].Value %>)</li>
        <% } %>
        </ul>
        <gx:Dlgbox ID="Dialog" runat="server" Caption="galrovex example" Width="420" Height="160" />
        <gx:FormCtrl ID="UserName" runat="server" />
        <gx:FormCtrl ID="Subscribe" runat="server" />
        <asp:Button ID="Send" runat="server" Text="Send" />
        <p><asp:Literal ID="Posted" runat="server" /></p>
        <gx:Widget ID="News" runat="server" Title="News" AjaxUrl="widget.html" Css="widget" CssTitleBar="widgetTitle" CssContent="widgetContent" />
    </form>
</body>
</html>
