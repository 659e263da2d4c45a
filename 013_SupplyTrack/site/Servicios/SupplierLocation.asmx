<%@ WebService Language="C#" Class="SupplyTrack.Servicios.SupplierLocation" %>
