<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PartsAndModels" %>
