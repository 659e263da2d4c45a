<%@ WebService Language="C#" Class="SupplyTrack.WS.PickupRequest" %>
