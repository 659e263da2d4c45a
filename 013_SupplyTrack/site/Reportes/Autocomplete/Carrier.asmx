<%@ WebService Language="C#" Class="SupplyTrack.WS.Carrier" %>
