<%@ WebService Language="C#" Class="SupplyTrack.Servicios.WSCompanyUser" %>
