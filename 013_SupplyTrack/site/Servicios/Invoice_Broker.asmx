<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Invoice_Broker" %>
