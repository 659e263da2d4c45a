<%@ WebService Language="C#" Class="SupplyTrack.Servicios.ManualStandIn" %>
