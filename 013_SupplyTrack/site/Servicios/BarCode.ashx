<%@ WebHandler Language="C#" Class="SupplyTrack.Servicios.Barcode" %>
