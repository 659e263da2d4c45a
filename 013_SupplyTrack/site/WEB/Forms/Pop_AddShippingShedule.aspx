<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddShippingShedule" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:Label ID="lblOrigin" runat="server" />
    <asp:Label ID="lblDestination" runat="server" />
    <asp:GridView ID="grdShippingShedule" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowCommand="grdShippingShedule_RowCommand" OnRowEditing="grdShippingShedule_RowEditing" OnCancelingEdit="grdShippingShedule_CancelingEdit" OnRowUpdating="grdShippingShedule_RowUpdating">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, StartTime %>"><ItemTemplate><asp:TextBox ID="txtTimeStart" runat="server" Enabled="false" Text='<%# Eval("StartTimeStr") %>' /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtTimeStartFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EndTime %>"><ItemTemplate><asp:TextBox ID="txtTimeEnd" runat="server" Enabled="false" Text='<%# Eval("EndTimeStr") %>' /><asp:CustomValidator ID="cvTimeEnd" runat="server" ControlToValidate="txtTimeEnd" OnServerValidate="ValidateTime" Text="*" /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtTimeEndFooter" runat="server" /><asp:CustomValidator ID="cvTimeEndFooter" runat="server" ControlToValidate="txtTimeEndFooter" OnServerValidate="ValidateTimeFooter" EnableClientScript="false" Text="*" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Monday %>"><ItemTemplate><asp:CheckBox ID="chkMonday" runat="server" Enabled="false" Checked='<%# Eval("Mon") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkMondayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Tuesday %>"><ItemTemplate><asp:CheckBox ID="chkTuesday" runat="server" Enabled="false" Checked='<%# Eval("Tue") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkTuesdayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Wednesday %>"><ItemTemplate><asp:CheckBox ID="chkWednesday" runat="server" Enabled="false" Checked='<%# Eval("Wed") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkWednesdayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Thursday %>"><ItemTemplate><asp:CheckBox ID="chkThursday" runat="server" Enabled="false" Checked='<%# Eval("Thu") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkThursdayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Friday %>"><ItemTemplate><asp:CheckBox ID="chkFriday" runat="server" Enabled="false" Checked='<%# Eval("Fri") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkFridayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Saturday %>"><ItemTemplate><asp:CheckBox ID="chkSaturday" runat="server" Enabled="false" Checked='<%# Eval("Sat") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkSaturdayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Sunday %>"><ItemTemplate><asp:CheckBox ID="chkSunday" runat="server" Enabled="false" Checked='<%# Eval("Sun") %>' /></ItemTemplate><FooterTemplate><asp:CheckBox ID="chkSundayFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="DeleteConfirmation" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddConfirmation" /></FooterTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="udpSearchRelease" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
