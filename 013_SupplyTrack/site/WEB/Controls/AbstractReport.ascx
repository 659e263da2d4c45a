<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.AbstractReport" %>
<%-- The frame of a report page (SupplyTrack.Controls.ReportPage): title, the page's fields, format list, generate and clear --%>
<asp:Label ID="lblReportStatic" runat="server" />
<asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
<asp:PlaceHolder ID="phFields" runat="server" />
<asp:DropDownList ID="rblFormats" runat="server" />
<asp:Button ID="btnGenerate" runat="server" OnClick="btnGenerate_Click" />
<asp:Label ID="lblError" runat="server" />
