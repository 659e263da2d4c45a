<%@ WebService Language="C#" Class="SupplyTrack.Reportes.ReporteCoberturas" %>
