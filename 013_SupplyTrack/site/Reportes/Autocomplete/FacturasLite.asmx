<%@ WebService Language="C#" Class="SupplyTrack.Reportes.Autocomplete.FacturasLite" %>
