<%@ Page Language="C#" Inherits="galrovex.SPage" %>
<script runat="server">
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Request.QueryString["xml"] != null) Header.DefaultXmlFile = Request.QueryString["xml"];
        if (Request.QueryString["cache"] == "off") Header.EnabledCache = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Header.AddCss("/extra.css", "print", "Extra");
        Header.AddJavascript("/extra.js");
    }
</script>
<html><head><gx:Metaheader ID="Header" runat="server" /></head><body></body></html>
