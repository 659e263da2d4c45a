<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.ActualizacionesTarifa" %>
<%-- ActualizacionesTarifa (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <input type="button" id="btnActualizarTratados" value="Actualizar tratados" runat="server" CausesValidation="false" OnServerClick="btnActualizarTratados_ServerClick" />
    <input type="button" id="btnActualizarProsec" value="Actualizar prosec" runat="server" CausesValidation="false" OnServerClick="btnActualizarProsec_ServerClick" />
    <input type="button" id="btnActualizarRestricciones" value="Actualizar restricciones" runat="server" CausesValidation="false" OnServerClick="btnActualizarRestricciones_ServerClick" />
    <input type="button" id="btnActualizarFactorMoneda" value="Actualizar factor moneda" runat="server" CausesValidation="false" OnServerClick="btnActualizarFactorMoneda_ServerClick" />
    <input type="button" id="btnActualizarDescripcion" value="Actualizar descripcion" runat="server" CausesValidation="false" OnServerClick="btnActualizarDescripcion_ServerClick" />
    <div id="lblMensajes" runat="server"></div>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <input type="hidden" id="txtActualizando" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
