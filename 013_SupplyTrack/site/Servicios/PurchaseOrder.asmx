<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PurchaseOrder" %>
