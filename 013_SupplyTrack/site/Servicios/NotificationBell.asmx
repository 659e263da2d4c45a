<%@ WebService Language="C#" Class="SupplyTrack.Servicios.NotificationBell" %>
