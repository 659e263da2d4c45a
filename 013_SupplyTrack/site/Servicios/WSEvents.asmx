<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSEvents" %>
