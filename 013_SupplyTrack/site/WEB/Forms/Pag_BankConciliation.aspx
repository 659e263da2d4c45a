<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_BankConciliation" %>
<%-- Pag_BankConciliation: a bank account's statement files (a CSV line per movement: date dd/MM/yyyy, reference, description,
     transaction code, branch, deposit, withdrawal, balance, operation number, "ADUANA aa SECCION s", "PAGO PATENTE pppp
     PEDIMENTO nnnnnnn"), uploaded into ~/BankConciliation/ and each line matched to the company's pedimento it pays; a
     file picked in the grid shows its lines with the pedimento and its contributions (red when they differ). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <input type="hidden" id="txtIdCuenta" runat="server" />
    <input type="text" id="txtCuenta" runat="server" />
    <asp:Button ID="btnConsultarCuenta" Text="<%$ Resources:SupplyTrack, CheckAccount %>" runat="server" CausesValidation="false" OnClick="btnConsultarCuenta_Click" />
    <input type="button" id="btnConsultarCuentas" value="<%$ Resources:SupplyTrack, SearchAccounts %>" runat="server" />
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" Text="*" />
    <asp:Label ID="lblBanco" runat="server" />
    <asp:Label ID="lblSucursal" runat="server" />
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Label ID="lblMoneda" runat="server" />
    <%-- ConsultarCuentas writes the picked account's tax id here too --%>
    <asp:Label ID="lblTaxID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BankConciliation %>" /> <asp:FileUpload ID="uplBankConcilitaion" runat="server" />
    <asp:Button ID="btnUpload" Text="<%$ Resources:SupplyTrack, LoadFile %>" runat="server" CausesValidation="false" OnClick="btnUpload_Click" />
    <asp:Label ID="FileExist" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" CausesValidation="false" OnClick="lnkLayout_OnClick" />
    <asp:Label ID="lblAccount" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BankAccount %>" /> <asp:DropDownList ID="ddlAccount" runat="server" AutoPostBack="true" CausesValidation="false" DataTextField="AccountName" DataValueField="IdAccount" OnSelectedIndexChanged="ddlAccount_SelectedIndexChanged" />
    <table id="tblFiles" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdUploadedFiles" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnRowCommand="grdUploadedFiles_RowCommand" OnPageIndexChanging="grdUploadedFiles_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, File %>"><ItemTemplate><asp:LinkButton ID="lnkFile" runat="server" CausesValidation="false" CommandName="SelectFileRow" CommandArgument='<%# Eval("IdFile") %>' Text='<%# Eval("FileName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="UploadDate" HeaderText="<%$ Resources:SupplyTrack, UploadDate %>" />
            <asp:BoundField DataField="User" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        </Columns>
    </asp:GridView>
    <table id="tblBankStatement" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblBankGrid" runat="server" />
    <asp:Label ID="lblPedimentoGrid" runat="server" />
    <asp:GridView ID="grdBankStatement" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdBankStatement_RowDataBound">
        <Columns>
            <asp:BoundField DataField="OperationDate" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, OperationDate %>" />
            <asp:BoundField DataField="ReferenceNumber" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Patent" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
            <asp:BoundField DataField="CustomOffice" HeaderText="<%$ Resources:SupplyTrack, Customs %>" />
            <asp:BoundField DataField="Withdrawal" HeaderText="<%$ Resources:SupplyTrack, Withdrawal %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Pediment %>"><ItemTemplate><asp:Label ID="lblBankDocument" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PedimentoContributions %>"><ItemTemplate><asp:Label ID="lblAmount" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="cust" runat="server" Text="*" />
</asp:Content>
