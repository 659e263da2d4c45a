<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_BankConciliationCharts" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pop_BankConciliationCharts (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <div id="h1Titulo" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromDate %>" /> <asp:TextBox ID="txtFromDate" runat="server" />
    <dramcale:Calendar ID="CalendarFromDate" runat="server" DatePickerMode="true" TextBoxId="txtFromDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="cmvFromDate" runat="server" ControlToValidate="txtFromDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="mskFromDate" runat="server" TargetControlID="txtFromDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mke" runat="server" ControlExtender="mskFromDate" ControlToValidate="txtFromDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToDate %>" /> <asp:TextBox ID="txtToDate" runat="server" />
    <dramcale:Calendar ID="CalendarToDate" runat="server" DatePickerMode="true" TextBoxId="txtToDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="cmvToDate" runat="server" ControlToValidate="txtToDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="mskToDate" runat="server" TargetControlID="txtToDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mkeToDate" runat="server" ControlExtender="mskToDate" ControlToValidate="txtToDate" Text="*" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="pnlChart" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dundcharwebc:Chart ID="crtMovimientos" runat="server" OnPrePaint="crtMovimientos_PrePaint" />
</asp:Content>
