<%@ WebService Language="C#" Class="SupplyTrack.Servicios.FamiliesAndGroups" %>
