<%@ Page Language="C#" %>
<script runat="server">
    static int calls;

    protected void Page_Load(object sender, EventArgs e)
    {
        string key = Request.QueryString["key"];
        string first = galrovex.CacheManager<string>.Get(key, () => "call " + (++calls), 60);
        string second = galrovex.CacheManager<string>.Get(key, () => "call " + (++calls), 60);
        Response.Write(first + "|" + second + "|" + galrovex.CacheManager<string>.GetOnly(key));
    }
</script>
