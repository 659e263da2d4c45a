<%@ WebService Language="C#" Class="SupplyTrack.Servicios.CargoReleaseWS" %>
