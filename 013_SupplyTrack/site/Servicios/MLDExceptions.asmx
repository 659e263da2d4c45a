<%@ WebService Language="C#" Class="SupplyTrack.Servicios.MLDExceptions" %>
