<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WMSHeaderDetail" %>
