<%@ WebService Language="C#" Class="SupplyTrack.Servicios.InvoiceDelivery" %>
