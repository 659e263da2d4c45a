<%@ WebService Language="C#" Class="SupplyTrack.WS.Supplier" %>
