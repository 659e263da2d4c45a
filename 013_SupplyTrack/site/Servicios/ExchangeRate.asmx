<%@ WebService Language="C#" Class="SupplyTrack.Servicios.ExchangeRate" %>
