<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeManual" %>
<%-- Pag_DischargeManual (module 06): the pedimentos open to manual discharge (Mode=regime: regime changes and
     regularizations; Mode=returns: returns) by patent, clave, number, customs office and status. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" />
    <asp:Label ID="lblIncorrectModePage" runat="server" Visible="false" />
    <table>
        <tr id="trControlsPage" runat="server"><td>
            <table>
                <tr><td><asp:Label ID="lblPatente" Text="<%$ Resources:SupplyTrack, Patente %>" runat="server" /></td><td><asp:TextBox ID="txtPatente" runat="server" /></td>
                    <td><asp:Label ID="lblClaveDocumento" Text="<%$ Resources:SupplyTrack, ClaveDocumento %>" runat="server" /></td><td><asp:TextBox ID="txtClaveDocumento" runat="server" /></td></tr>
                <tr><td><asp:Label ID="lblPedimento" Text="<%$ Resources:SupplyTrack, Pediment %>" runat="server" /></td><td><asp:TextBox ID="txtPedimento" runat="server" /></td>
                    <td><asp:Label ID="lblStatus" Text="<%$ Resources:SupplyTrack, Status %>" runat="server" /></td><td><asp:DropDownList ID="ddlStatus" runat="server" /></td></tr>
                <tr><td><asp:Label ID="lblAduana" Text="<%$ Resources:SupplyTrack, Aduana %>" runat="server" /></td><td><asp:TextBox ID="txtAduana" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" />
            <asp:Label ID="lblSearchError" runat="server" />
            <asp:Label ID="lblResults" runat="server" />
            <ogrid:Grid ID="tblResults" runat="server" AutoGenerateColumns="false" Visible="false">
                <Columns>
                    <ogrid:Column Visible="false" DataField="IdPrepedimento"><TemplateSettings TemplateId="griTempTPAction" /></ogrid:Column>
                    <ogrid:Column DataField="NumeroPatente" HeaderText="<%$ Resources:SupplyTrack, PatentNumber %>" />
                    <ogrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
                    <ogrid:Column DataField="NumeroAduana" HeaderText="<%$ Resources:SupplyTrack, CustomNumber %>" />
                    <ogrid:Column DataField="ClaveDocumento" HeaderText="<%$ Resources:SupplyTrack, ClaveDocumento %>" />
                    <ogrid:Column DataField="AvailableQuantity" HeaderText="<%$ Resources:SupplyTrack, AvaiableQuantity %>" />
                    <ogrid:Column DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
                </Columns>
                <Templates>
                    <ogrid:GridTemplate ID="griTempTPAction" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
                </Templates>
            </ogrid:Grid>
        </td></tr>
    </table>
</asp:Content>
