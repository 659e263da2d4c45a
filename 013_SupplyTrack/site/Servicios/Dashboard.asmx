<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Dashboard" %>
