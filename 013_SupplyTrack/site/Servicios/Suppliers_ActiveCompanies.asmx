<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Suppliers_ActiveCompanies" %>
