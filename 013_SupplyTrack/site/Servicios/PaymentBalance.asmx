<%@ WebService Language="C#" Class="SupplyTrack.Servicios.PaymentBalance" %>
