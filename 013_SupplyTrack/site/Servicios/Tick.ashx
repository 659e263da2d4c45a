<%@ WebHandler Language="C#" Class="SupplyTrack.Servicios.Tick" %>
