<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackCtrlException" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:DropDownList ID="DropDownCauseFactor" runat="server" />
<asp:DropDownList ID="ddlCausa" runat="server" />
<asp:Button ID="btnCritical" runat="server" />
<asp:Button ID="btnAddForums" runat="server" />
<dtw:Dialog ID="dlgForumCreate" runat="server" />
