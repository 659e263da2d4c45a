<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddTaxesByLocation" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddTaxesByLocation (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdateProgress ID="pgsGrdPaymentPeriods" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="udpGrdPaymentPeriods" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdTaxesByLocation" runat="server" OnInsertCommand="grdTaxesByLocation_InsertCommand" OnUpdateCommand="grdTaxesByLocation_UpdateCommand" OnRebind="grdTaxesByLocation_Rebind" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" />
</asp:Content>
