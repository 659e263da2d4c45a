<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PurchaseOrderService" %>
