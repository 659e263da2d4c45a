<%@ WebService Language="C#" Class="SupplyTrack.Servicios.TransactionStatus" %>
