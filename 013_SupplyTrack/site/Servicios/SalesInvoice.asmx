<%@ WebService Language="C#" Class="SupplyTrack.Servicios.SalesInvoice" %>
