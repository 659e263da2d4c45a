<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.ActualizacionesTarifa" %>
<%-- ActualizacionesTarifa (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <input type="button" id="btnActualizarTratados" runat="server" CausesValidation="false" OnServerClick="btnActualizarTratados_ServerClick" />
    <input type="button" id="btnActualizarProsec" runat="server" CausesValidation="false" OnServerClick="btnActualizarProsec_ServerClick" />
    <input type="button" id="btnActualizarRestricciones" runat="server" CausesValidation="false" OnServerClick="btnActualizarRestricciones_ServerClick" />
    <input type="button" id="btnActualizarFactorMoneda" runat="server" CausesValidation="false" OnServerClick="btnActualizarFactorMoneda_ServerClick" />
    <input type="button" id="btnActualizarDescripcion" runat="server" CausesValidation="false" OnServerClick="btnActualizarDescripcion_ServerClick" />
    <div id="lblMensajes" runat="server"></div>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <input type="hidden" id="txtActualizando" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
