<%@ WebService Language="C#" Class="SupplyTrack.Servicios.InventoryLevel" %>
