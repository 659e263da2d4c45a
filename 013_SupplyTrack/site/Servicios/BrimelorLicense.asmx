<%@ WebService Language="C#" Class="SupplyTrack.Servicios.BrimelorLicense" %>
