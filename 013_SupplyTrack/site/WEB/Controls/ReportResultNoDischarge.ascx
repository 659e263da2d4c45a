<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportResultNoDischarge" %>
<%-- Report of the materials a discharge result left undischarged --%>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DischargeName %>" /> <asp:DropDownList ID="ddlDischargeName" runat="server" />
<asp:RequiredFieldValidator ID="reqddlDischargeName" runat="server" ControlToValidate="ddlDischargeName" InitialValue="-1" Text="*" />
