<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_VarianceInTime" %>
<%-- Pop_VarianceInTime (module 18): the costs of a quote line by period (?IdQuoteDetail=N&History=Y from the quotes' logistic
     routes; &Temp=1: those of a new line, kept in the session): listed, picked to change (Select), added and removed (cbDelete). --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" OnServerClick="btnNew_Click" CausesValidation="false" />
    <table><tr id="trControls" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateStart %>" /> <asp:TextBox ID="txtDateStart" runat="server" />
    <dramcale:Calendar ID="calStart" runat="server" DatePickerMode="true" TextBoxId="txtDateStart" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeStart" runat="server" TargetControlID="txtDateStart" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvStart" runat="server" ControlToValidate="txtDateStart" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtTo" runat="server" />
    <dramcale:Calendar ID="calTo" runat="server" DatePickerMode="true" TextBoxId="txtTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeTo" runat="server" TargetControlID="txtTo" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvTo" runat="server" ControlToValidate="txtTo" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cost %>" /> <asp:TextBox ID="txtCost" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCost" runat="server" ControlToValidate="txtCost" Text="*" />
    <asp:HiddenField ID="hdnIdQuoteDetail" runat="server" />
    <asp:HiddenField ID="hdnIdCostVariance" runat="server" />
    <asp:HiddenField ID="hdnIdTemp" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnTempApply" Text="<%$ Resources:SupplyTrack, ApplyTemporarily %>" runat="server" OnClick="btnTempApply_Click" />
    <table><tr id="trHistory" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtSearchIni" runat="server" />
    <dramcale:Calendar ID="calSearchIni" runat="server" />
    <ajax:MaskedEditExtender ID="meeSearchIni" runat="server" TargetControlID="txtSearchIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevSearchIni" runat="server" ControlExtender="meeSearchIni" ControlToValidate="txtSearchIni" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchTo %>" /> <asp:TextBox ID="txtSearchEnd" runat="server" />
    <dramcale:Calendar ID="calSearchEnd" runat="server" />
    <ajax:MaskedEditExtender ID="meeSearchEnd" runat="server" TargetControlID="txtSearchEnd" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevSearchEnd" runat="server" ControlExtender="meeSearchEnd" ControlToValidate="txtSearchEnd" Text="*" />
    <asp:Button ID="btnSearchHistory" Text="<%$ Resources:SupplyTrack, SearchHistory %>" runat="server" OnClick="btnSearchHistory_Click" CausesValidation="false" />
    <asp:GridView ID="grdCost" runat="server" AutoGenerateColumns="false" DataKeyNames="IdServiceQuoteDetailCostVariance" OnSelectedIndexChanged="grdCost_SelectedIndexChanged"><Columns><asp:BoundField DataField="DateStart" HeaderText="<%$ Resources:SupplyTrack, DateStart %>" /><asp:BoundField DataField="DateEnd" HeaderText="<%$ Resources:SupplyTrack, DateEnd %>" /><asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /></ItemTemplate></asp:TemplateField><asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" /></Columns></asp:GridView>
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <table><tr id="trGridTemp" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdTemp" runat="server" AutoGenerateColumns="false" DataKeyNames="IdTemp" OnSelectedIndexChanged="grdTemp_SelectedIndexChanged"><Columns><asp:BoundField DataField="DateStart" HeaderText="<%$ Resources:SupplyTrack, DateStart %>" /><asp:BoundField DataField="DateEnd" HeaderText="<%$ Resources:SupplyTrack, DateEnd %>" /><asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="cbDelete" runat="server" /></ItemTemplate></asp:TemplateField><asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" /></Columns></asp:GridView>
    <asp:Button ID="btnDeleteTemp" Text="<%$ Resources:SupplyTrack, DeleteTemporary %>" runat="server" OnClick="btnDeleteTemp_Click" />
</asp:Content>
