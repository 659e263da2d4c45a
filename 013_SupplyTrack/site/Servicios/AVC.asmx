<%@ WebService Language="C#" Class="SupplyTrack.Servicios.AVC" %>
