<%@ WebService Language="C#" Class="SupplyTrack.Servicios.YMSReceptionWS" %>
