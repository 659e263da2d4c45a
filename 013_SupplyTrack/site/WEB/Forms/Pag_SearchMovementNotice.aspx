<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchMovementNotice" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_SearchMovementNotice (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" />
    <asp:Label ID="lblTitleDischargeForDestruction" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FolioOfNotice %>" /> <asp:TextBox ID="txtFolioOfNotice" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" /> <asp:TextBox ID="txtCreationDate" runat="server" />
    <dramcale:Calendar ID="calCreationDate" runat="server" DatePickerMode="true" TextBoxId="txtCreationDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtCreationDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:DropDownList ID="ddlOperationType" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransferType %>" /> <asp:DropDownList ID="ddlTransferType" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblRecords" runat="server" />
    <asp:GridView ID="grdMovementNotices" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdMovementNotice" OnRowDataBound="grdMovementNotices_OnRowDataBound" OnPageIndexChanging="grdMovementNotice_PageIndexChange">
        <Columns>
            <asp:BoundField DataField="Folio" HeaderText="<%$ Resources:SupplyTrack, Folio %>" />
            <asp:BoundField DataField="ControlNumber" HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>" />
            <asp:BoundField DataField="CreationDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
            <asp:BoundField DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, TransferType %>" DataField="TipoTraslado" />
            <asp:BoundField DataField="UbicacionOrigen" HeaderText="<%$ Resources:SupplyTrack, OriginLocation %>" />
            <asp:BoundField DataField="UbicacionDestino" HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" Checked='<%# Eval("chk") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMsgRespuesta" runat="server" />
    <asp:Timer ID="timerRespuesta" runat="server" Ontick="timerRespuesta_tick" />
    <table id="tblValidateGenerateFile" runat="server"><tr><td></td></tr></table>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnValidate" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidate_Click" />
    <asp:Button ID="btnGenerateFile" Text="<%$ Resources:SupplyTrack, GenerateFile %>" runat="server" OnClick="btnGenerateFile_Click" />
    <dramwind:Dialog ID="dlgMovementType" runat="server">
    <asp:GridView ID="grdMovementType" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdMovementType_RowDataBound" OnPageIndexChanging="grdMovementType_PageIndexChange">
        <Columns>
            <asp:BoundField DataField="Folio" HeaderText="<%$ Resources:SupplyTrack, Folio %>" />
            <asp:BoundField DataField="ControlNumber" HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MovementType %>"><ItemTemplate><asp:DropDownList ID="ddlMovementType" runat="server" DataSource='<%# getMovementType() %>' DataValueField="IdMovementNoticeLng" DataTextField="Description" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyMsg" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyMsg_Click" />
    <asp:Button ID="btnCancelMsg" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelMsg_Click" />
    </dramwind:Dialog>
</asp:Content>
