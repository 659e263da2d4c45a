<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.TransferenciaSAAIM3" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="script" runat="server" />
    <dramwind:Dialog ID="dlgPendingLinks" runat="server">
    <asp:GridView ID="grdPendingLinks" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" /></Columns></asp:GridView>
    </dramwind:Dialog>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <input type="text" id="txtNumEntidadDespacho" runat="server" />
    <asp:Button ID="btnValEntidadDespacho" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValEntidadDespacho_Click" CausesValidation="false" />
    <input type="button" id="btnEntidadDespacho" value="<%$ Resources:SupplyTrack, EntidadDespacho %>" runat="server" />
    <input type="hidden" id="txtIdEntidadDespacho" runat="server" />
    <asp:RequiredFieldValidator ID="reqEntidadDespacho" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumEntidadDespacho" />
    <div id="lblDatosEntidadDespacho" runat="server"></div>
    <asp:UpdatePanel ID="udpPatenteAduana" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatente_OnSelectedIndexChanged" />
    <asp:CompareValidator ID="cmpDdlPatente" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" Enabled="false" ControlToValidate="ddlPatente" Operator="DataTypeCheck" Type="String" />
    <asp:RequiredFieldValidator ID="reqDdlPatente" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" Enabled="false" ControlToValidate="ddlPatente" />
    <asp:Label ID="lblAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:DropDownList ID="ddlAduana" runat="server" />
    <asp:CompareValidator ID="cmpDdlAduana" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" Enabled="false" ControlToValidate="ddlAduana" Operator="DataTypeCheck" Type="String" />
    <asp:RequiredFieldValidator ID="reqDdlAduana" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" Enabled="false" ControlToValidate="ddlAduana" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="txtUploadFile" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorUpload" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtUploadFile" />
    <asp:Label ID="lblAttachmentType" runat="server" />
    <asp:DropDownList ID="ddlAttachmentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAttachmentType_OnSelectedIndexChanged" />
    <asp:CompareValidator ID="cvAttachmentType" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlAttachmentType" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnSubirArchivo" Text="<%$ Resources:SupplyTrack, UploadFile %>" runat="server" OnClick="btnSubirArchivo_Click" />
    <asp:Button ID="btnClearList" Text="Clear list" runat="server" OnClick="btnClearList_Click" CausesValidation="false" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:UpdatePanel ID="udpResponseValidator" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblEtiquetaFileName" runat="server" />
    <asp:Label ID="lblViewResponseValidatorFileName" runat="server" />
    <asp:Label ID="lblFirmaCorrecta" runat="server" />
    <asp:GridView ID="grdValidatorResponses" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="PedimentoNumber" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" /><asp:BoundField DataField="LineNumber" HeaderText="<%$ Resources:SupplyTrack, LineNumber %>" /><asp:BoundField DataField="RegisterNumber" HeaderText="<%$ Resources:SupplyTrack, Register %>" /><asp:BoundField DataField="RegisterField" HeaderText="<%$ Resources:SupplyTrack, Field %>" /><asp:BoundField DataField="ErrorCode" HeaderText="<%$ Resources:SupplyTrack, ErrorCode %>" /><asp:BoundField DataField="ErrorDescription" HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>" /></Columns></asp:GridView>
    <div id="lblMensajes" runat="server"></div>
    <div id="dvPartidasAmbiguas" runat="server"></div>
    <div id="lblFiles" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
<script type="text/javascript">
var TransferenciaSAAIM3 = { txtNumEntidadDespacho: document.getElementById('<%= txtNumEntidadDespacho.ClientID %>') };
</script>
</asp:Content>
