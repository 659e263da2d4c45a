<%@ WebService Language="C#" Class="SupplyTrack.Servicios.CostCenterWS" %>
