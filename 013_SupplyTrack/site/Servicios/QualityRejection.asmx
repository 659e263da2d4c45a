<%@ WebService Language="C#" Class="SupplyTrack.Servicios.QualityRejection" %>
