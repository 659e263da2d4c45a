<%@ WebService Language="C#" Class="SupplyTrack.Reportes.Autocomplete.ActivosFijos" %>
