<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PurchaseInvoice" %>
