<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_WorkSchedule" %>
<%-- Pop_WorkSchedule (module 18): the work schedule of an entity or location (?idEntity=N or ?idLocation=N), by year. --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:UpdatePanel ID="udpWorkDays" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Days %>" /> <asp:CheckBoxList ID="cklWorkDays" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Sunday %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Monday %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Tuesday %>" /><asp:ListItem Value="3" Text="<%$ Resources:SupplyTrack, Wednesday %>" /><asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, Thursday %>" /><asp:ListItem Value="5" Text="<%$ Resources:SupplyTrack, Friday %>" /><asp:ListItem Value="6" Text="<%$ Resources:SupplyTrack, Saturday %>" /></asp:CheckBoxList>
    <asp:UpdatePanel ID="udpYear" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:DropDownList ID="ddlYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYear_OnSelectedIndexChanged" />
    <asp:UpdatePanel ID="udpCalendar" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramcale:Calendar ID="calWorkSchedule" runat="server" />
    <asp:CustomValidator ID="cusHolidays" runat="server" Text="*" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnNextFromActual" Text="<%$ Resources:SupplyTrack, NextFromCurrent %>" runat="server" OnClick="btnNextFromActual_Click" />
    <asp:HiddenField ID="hdnIdWorkSchedule" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
