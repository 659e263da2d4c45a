<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Parts_Supplier" %>
