<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WMSReceptionWS" %>
