<%@ Application Language="C#" Inherits="SupplyTrack.Global" %>
