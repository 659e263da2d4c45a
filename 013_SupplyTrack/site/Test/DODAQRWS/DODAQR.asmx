<%@ WebService Language="C#" Class="SupplyTrack.Test.DODAQRWS.DODAQR" %>
