<%@ WebService Language="C#" Class="SupplyTrack.Servicios.Autocomplete.Users" %>
