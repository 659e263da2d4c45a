<%@ WebService Language="C#" Class="SupplyTrack.WS.SsPKYK" %>
