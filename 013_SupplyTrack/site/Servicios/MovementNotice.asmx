<%@ WebService Language="C#" Class="SupplyTrack.Servicios.MovementNotice" %>
