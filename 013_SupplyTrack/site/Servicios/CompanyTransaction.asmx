<%@ WebService Language="C#" Class="SupplyTrack.Servicios.CompanyTransaction" %>
