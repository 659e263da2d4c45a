<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.FormResultReport" %>
<%-- Report of a reconciliation result (inventory engine result report) --%>
<asp:Label ID="lblReconciliation" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reconciliation %>" /> <asp:DropDownList ID="ddlReconciliation" runat="server" />
<asp:RequiredFieldValidator ID="rfvReconciliation" runat="server" ControlToValidate="ddlReconciliation" InitialValue="(---)" Text="*" />
