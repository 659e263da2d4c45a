<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSUser" %>
