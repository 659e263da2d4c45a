<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PedimentoByInboundControlNumber" %>
