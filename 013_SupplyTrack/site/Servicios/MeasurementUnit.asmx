<%@ WebService Language="C#" Class="SupplyTrack.Servicios.MeasurementUnit" %>
