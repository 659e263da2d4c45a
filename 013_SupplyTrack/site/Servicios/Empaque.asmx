<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Empaque" %>
