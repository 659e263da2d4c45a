<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PaymentTerms" %>
