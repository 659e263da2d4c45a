<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Bienvenida" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="txtMensaje" runat="server" />
    <table width="100%">
        <tr>
            <td id="tdCeldaIzq" runat="server" valign="top">
                <asp:Literal ID="ltrContent" runat="server" />
            </td>
            <td id="tdCeldaDer" runat="server" valign="top" width="35%">
                <div id="divContactos" runat="server"></div>
                <%-- the contact link shows and hides this block by its id --%>
                <div id="divDatosContacto" runat="server" ClientIDMode="Static" style="display: none"></div>
                <asp:Label ID="Sings" runat="server" />
                <span id="lblProceso" runat="server"></span>
            </td>
        </tr>
    </table>
</asp:Content>
