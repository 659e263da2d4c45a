<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MovementNoticeTransference" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_MovementNoticeTransference (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitleDischargeForDestruction" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="txtUploadFile" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorUpload" runat="server" ControlToValidate="txtUploadFile" Text="*" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FileType %>" /> <asp:DropDownList ID="ddlFileType" runat="server">
        <asp:ListItem Value="AvisoTraslado" Text="<%$ Resources:SupplyTrack, AvisoTraslado %>" />
        <asp:ListItem Value="AcuseValidacion" Text="<%$ Resources:SupplyTrack, AcuseValidacion %>" />
    </asp:DropDownList>
    <asp:CompareValidator ID="CompareValidator3" runat="server" ControlToValidate="ddlFileType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Button ID="btnStartTransfer" Text="<%$ Resources:SupplyTrack, StartTransfer %>" runat="server" OnClick="btnStartTransfer_Click" />
    <asp:CustomValidator ID="lblMessage" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <dramwind:Dialog ID="dlgAduanas" runat="server">
    <asp:GridView ID="grdCustoms" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdCustoms_RowDataBound" OnPageIndexChanging="grdCustoms_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="Folio" HeaderText="<%$ Resources:SupplyTrack, Folio %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlCustoms" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyMsg" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyMsg_Click" CausesValidation="false" />
    <asp:Button ID="btnCancelMsg" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelMsg_Click" CausesValidation="false" />
    </dramwind:Dialog>
</asp:Content>
