<%-- The documentary audit report (report 78 of Formas/Reportes.aspx): its data are built in code. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportDocumentaryAudit" %>
