<%@ WebService Language="C#" Class="SupplyTrack.Servicios.ACC" %>
