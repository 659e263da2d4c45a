<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.RecepcionUbicacion" %>
<%-- RecepcionUbicacion: a warehouse reception by IdRecepcion (ConsultarCI's advances, the master pages' RU command),
     shown by Pag_WMSReception (idReception; its popup form when the opener passes Menu=0). --%>
