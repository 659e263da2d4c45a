<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSUpdatesMyML" %>
