<%@ WebService Language="C#" Class="SupplyTrack.Servicios.V2.WSTraffic" %>
