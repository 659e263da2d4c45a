<%@ WebService Language="C#" Class="SupplyTrack.Servicios.DischargeResults_OBRILIO" %>
