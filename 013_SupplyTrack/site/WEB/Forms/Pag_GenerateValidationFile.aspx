<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GenerateValidationFile" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_GenerateValidationFile (module 04): the pedimentos of a broker, aduana, number, operation, clave and regime whose
     SAAI M3 validation file (ValidationType=1) or opening file (2) is generated with the prevalidator's code. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <%-- the file generated (RegisterStartupScript "DownLoadFile"), downloaded as the document manager does --%>
    <script type="text/javascript">function DownLoadFile(guid) { window.open('Pag_DownloadFile.aspx?GUID=' + guid, 'DownloadFile', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); }</script>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Label ID="lblBrokerNumber" runat="server" />
    <asp:DropDownList ID="ddlBrokerNumber" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBrokerNumber_SelectedIndexChange" />
    <asp:HiddenField ID="hdnBrokerNumberValue" runat="server" />
    <asp:CompareValidator ID="cvBrokerNumber" runat="server" ControlToValidate="ddlBrokerNumber" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Search" Text="*" />
    <asp:Label ID="lblCustomNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomNumber %>" /> <asp:DropDownList ID="ddlCustomNumber" runat="server" />
    <asp:CompareValidator ID="cvCustomNumber" runat="server" ControlToValidate="ddlCustomNumber" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Search" Text="*" Enabled="false" />
    <asp:Label ID="lblGALDARIONumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GALDARIONumber %>" /> <asp:TextBox ID="txtGALDARIONumber" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblGALDARIOCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GaldarioCode %>" /> <asp:DropDownList ID="ddlGALDARIOCode" runat="server" />
    <asp:Label ID="lblRegime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegime" runat="server" />
    <asp:Label ID="lblConsolidated" runat="server" Visible="false" />
    <asp:RadioButtonList ID="rblConsolidated" runat="server" RepeatDirection="Horizontal" Visible="false"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Ambos %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Consolidated %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Individual_ %>" /></asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" ValidationGroup="Search" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:GridView ID="grdResults" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPrepedimento" AllowPaging="true" PageSize="50" Visible="false"
        OnRowDataBound="grdResults_RowDataBound" OnPageIndexChanging="grdResults_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NumPedimento %>"><ItemTemplate><asp:LinkButton ID="lkbPedimento" runat="server" Text='<%# Eval("NumeroPedimento") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:BoundField DataField="ClavePedimento" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
            <asp:BoundField DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:BoundField DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundField DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkPedimento" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnGenerateSaaim3" Text="Generate SAAIM3" runat="server" Visible="false" CausesValidation="false" OnClientClick="dlgPrevalidatorCode.Open(); return false;" />
    <asp:UpdatePanel ID="udpPanel" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgPrevalidatorCode" runat="server">
        <asp:Label ID="lblPrevalidadorCode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrevalidatorCode %>" /> <asp:TextBox ID="txtPrevalidatorCode" runat="server" />
        <asp:RequiredFieldValidator ID="reqtxtPrevalidatorCode" runat="server" ControlToValidate="txtPrevalidatorCode" ValidationGroup="Generate" Text="*" />
        <asp:Button ID="btnGenerateValidationFile" Text="<%$ Resources:SupplyTrack, GenerateValidationFile %>" runat="server" OnClick="btnGenerateValidationFile_Click" ValidationGroup="Generate" />
        <asp:Button ID="btnClosedlg" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClientClick="dlgPrevalidatorCode.Close(); return false;" />
    </dramwind:Dialog>
</asp:Content>
