<%@ WebHandler Language="C#" Class="SupplyTrack.Servicios.InventoryEngineSynchronization" %>
