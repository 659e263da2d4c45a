<%@ WebService Language="C#" Class="SupplyTrack.Servicios.OperationsAnalysis" %>
