<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.PedimentosSinConsumos" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- PedimentosSinConsumos (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="cldDateStart" runat="server" />
    <ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" />
    <ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="cldDateEnd" runat="server" />
    <ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" />
    <ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" />
</asp:Content>
