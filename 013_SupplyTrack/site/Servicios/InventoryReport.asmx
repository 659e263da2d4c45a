<%@ WebService Language="C#" Class="SupplyTrack.Servicios.InventoryReport" %>
