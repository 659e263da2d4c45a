<%@ WebService Language="C#" Class="SupplyTrack.Servicios.ShipmentTrafico" %>
