<%@ WebService Language="C#" Class="SupplyTrack.Reportes.Autocomplete.Shipment" %>
