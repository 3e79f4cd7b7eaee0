<%@ Page Language="C#" Inherits="galrovex.SPage" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        var countries = new System.Data.DataSet();
        countries.Tables.Add("unused");
        System.Data.DataTable table = countries.Tables.Add("countries");
        table.Columns.Add("code");
        table.Columns.Add("name");
        table.Rows.Add("fr", "France");
        table.Rows.Add("de", "Germany");
        Country.Label.Text = "Country";
        Country.Element.Type = "dropdownlist";
        Country.Element.DataSource = countries;
        Country.Element.StartWithEmptyLine = true;
        Secret.Element.IsPassword = true;
        Search.Element.Autocompleter = true;
        Search.Element.ACAjaxUrl = "/find.aspx";
        Search.Element.ACIncremental = true;
        Search.Element.ACNamedVar = true;
        Notes.Element.Type = "richtext";
        Token.Element.Type = "hidden";
        Go.Element.Type = "button";
        Go.Element.Text = "Go";
        if (!IsPostBack)
        {
            Secret.Value = "hunter2";
            Token.Value = "t-42";
            Country.Value = "de";
        }
        else
        {
            Values.Text = "values=" + Country.Value + "|" + Country.SelectedText + "|" + Token.Value;
        }
    }
</script>
<html><body><form id="Main" runat="server">
<gx:Dlgbox ID="Plain" runat="server" />
<gx:FormCtrl ID="Country" runat="server" />
<gx:FormCtrl ID="Secret" runat="server" />
<gx:FormCtrl ID="Search" runat="server" />
<gx:FormCtrl ID="Notes" runat="server" />
<gx:FormCtrl ID="Token" runat="server" />
<gx:FormCtrl ID="Go" runat="server" />
<asp:Literal ID="Values" runat="server" />
</form></body></html>
