<%@ WebHandler Language="C#" Class="SupplyTrack.WEB.UserControls.HandlerImage" %>
