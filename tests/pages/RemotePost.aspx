<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        bool newWindow = Request.QueryString["new"] == "1";
        var post = new galrovex.RemotePost { Url = "https://pay.test/checkout?a=1&b=2", FormName = "pay", NewWindow = newWindow };
        if (newWindow) post.RedirectUrl = "/thanks.aspx?o='1'";
        post.Add("amount", "12.50");
        post.Add("note", "Tom & \"Jerry\" <3");
        post.Post();
    }
</script>
<p>page content</p>
