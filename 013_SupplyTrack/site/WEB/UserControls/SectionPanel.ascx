<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SectionPanel" %>
<%@ Register TagPrefix="stc" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<div style="<%= BorderStyle %>">
    <div id="<%= TitleClientID %>" style="<%= TitleStyle %>">
        <input type="hidden" id="hdnContent" runat="server" />
        <asp:Button ID="btnContent" Text="<%$ Resources:SupplyTrack, Content %>" runat="server" OnClick="btnContent_Click" />
        <asp:PlaceHolder ID="phTitle" runat="server" />
    </div>
    <asp:UpdatePanel ID="upContent" runat="server" UpdateMode="Conditional" ClientIDMode="AutoID">
        <ContentTemplate>
            <div id="<%= ContentClientID %>" style="<%= ContentStyle %>"><asp:PlaceHolder ID="phContent" runat="server" /></div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<stc:ScriptSection ID="scrContent" runat="server" />
