<%@ WebService Language="C#" Class="SupplyTrack.Servicios.InvoiceFromKentico" %>
