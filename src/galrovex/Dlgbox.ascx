<%@ Control Language="C#" AutoEventWireup="true" Inherits="galrovex.Dlgbox" %>
<div id="dlgOverlay" runat="server"></div>
<div id="dlgBoxMarker" runat="server">
    <div id="dlgBox" runat="server">
        <div id="dlgBoxCaption" runat="server"></div>
        <div id="dlgBoxContent" runat="server"></div>
        <div id="dlgClose" runat="server"><asp:Button ID="dlgCloseBtn" runat="server" /></div>
    </div>
</div>
