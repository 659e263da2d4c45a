<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PhysicalInventory" %>
