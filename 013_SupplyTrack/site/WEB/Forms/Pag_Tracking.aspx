<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Tracking" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:SupplyTrackSearchBL ID="ctrlSearchBLTracking" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, TransportDocument %>" />
    <asp:Label ID="lblTrackingDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateFrom %>" /> <asp:TextBox ID="txtFromDateTracking" runat="server" />
    <dramcale:Calendar ID="CalendarFromDateTracking" runat="server" />
    <ajax:MaskedEditExtender ID="meeFromDateTracking" runat="server" TargetControlID="txtFromDateTracking" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromDateTracking" runat="server" ControlExtender="meeFromDateTracking" ControlToValidate="txtFromDateTracking" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtToDateTracking" runat="server" />
    <dramcale:Calendar ID="CalendarToDateTracking" runat="server" />
    <ajax:MaskedEditExtender ID="meeToDateTracking" runat="server" TargetControlID="txtToDateTracking" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToDateTracking" runat="server" ControlExtender="meeToDateTracking" ControlToValidate="txtToDateTracking" Text="*" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="upTracking" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdTracking" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdTracking_RowDataBound" OnPageIndexChanging="grdTracking_PageIndexChanging">
      <Columns>
        <asp:BoundField DataField="WayBillNumber" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>">
          <ItemTemplate>
            <asp:HiddenField ID="hdnIdEntity" runat="server" Value="0" />
            <asp:Panel ID="pnlCompanyName" runat="server"><a id="hrefCompany" runat="server"><asp:Label ID="lblCompanyName" runat="server" /></a><asp:Label ID="lblLocationComp" runat="server" /></asp:Panel>
            <asp:Label ID="lblLocation" runat="server" Text='<%# Eval("Destination") %>' />
          </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
        <asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
      </Columns>
    </asp:GridView>
<script type="text/javascript">
function Openpopup(url) { stOpenWindow(url, 800, 600); }
</script>
</asp:Content>
