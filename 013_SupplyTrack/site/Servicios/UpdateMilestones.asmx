<%@ WebService Language="C#" Class="SupplyTrack.Servicios.UpdateMilestones" %>
