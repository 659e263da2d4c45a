<%@ WebService Language="C#" Class="SupplyTrack.Servicios.SalesOrder" %>
