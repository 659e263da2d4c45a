<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSMilestone" %>
