<%@ WebService Language="C#" Class="SupplyTrack.Servicios.ReleaseHeaderDetail" %>
