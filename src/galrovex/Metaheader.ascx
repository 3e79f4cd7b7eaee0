<%@ Control Language="C#" AutoEventWireup="true" Inherits="galrovex.Metaheader" %>
<asp:PlaceHolder ID="PH_Title" runat="server" />
<asp:PlaceHolder ID="PH_Description" runat="server" />
<asp:PlaceHolder ID="PH_Keywords" runat="server" />
<asp:PlaceHolder ID="PH_Icon" runat="server" />
<asp:PlaceHolder ID="PH_Css" runat="server" />
<asp:PlaceHolder ID="PH_Javascript" runat="server" />
