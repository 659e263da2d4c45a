<%@ WebService Language="C#" Class="SupplyTrack.Servicios.NewMessagesByShipments" %>
