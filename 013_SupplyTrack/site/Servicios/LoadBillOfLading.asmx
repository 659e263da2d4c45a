<%@ WebService Language="C#" Class="SupplyTrack.Servicios.LoadBillOfLading" %>
