<%-- The import/export form layout load report (report 80 of Formas/Reportes.aspx), not listed: no file says its data. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportImportExportFormLayoutLoad" %>
