<%@ WebService Language="C#" Class="SupplyTrack.Servicios.GeoLocation" %>
