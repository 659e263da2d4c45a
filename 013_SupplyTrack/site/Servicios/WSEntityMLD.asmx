<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSEntityMLD" %>
