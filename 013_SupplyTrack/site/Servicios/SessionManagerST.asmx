<%@ WebService Language="C#" Class="SupplyTrack.Servicios.SessionManagerST" %>
