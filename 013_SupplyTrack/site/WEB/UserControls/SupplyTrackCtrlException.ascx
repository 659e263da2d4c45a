<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackCtrlException" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
Cause factor <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCausa" runat="server" />
<asp:Button ID="btnCritical" Text="<%$ Resources:SupplyTrack, Critical %>" runat="server" />
<asp:Button ID="btnAddForums" Text="<%$ Resources:SupplyTrack, AddForums %>" runat="server" />
<dtw:Dialog ID="dlgForumCreate" runat="server" />
