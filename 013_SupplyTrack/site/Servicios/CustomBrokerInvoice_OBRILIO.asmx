<%@ WebService Language="C#" Class="SupplyTrack.Servicios.CustomBrokerInvoice_OBRILIO" %>
