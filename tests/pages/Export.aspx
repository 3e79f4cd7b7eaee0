<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string dir = Request.QueryString["dir"];
        if (Request.QueryString["missing"] == "1")
        {
            galrovex.Export_pdf.OpenPDF(this, "none.pdf", dir + "none.pdf");
            return;
        }
        galrovex.Export_pdf.GeneratePdf(this, dir + "template.pdf", dir + "export.pdf", "export.pdf", dir + "logo.png", new[] { 400, 650 },
            new[] { "<h1>White title</h1><p>First &amp; block</p>", "<h2>Second block</h2><ul><li>Item one</li></ul>" },
            new float[,] { { 50, 700, 350, 830 }, { 50, 400, 350, 650 } }, new string[,] { { "FF", "FF", "FF" }, { "00", "80", "00" } });
    }
</script><p>Export page</p>
