<%@ WebService Language="C#" Class="SupplyTrack.Servicios.TrackingWS" %>
