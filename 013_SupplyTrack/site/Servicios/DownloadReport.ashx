<%@ WebHandler Language="C#" Class="SupplyTrack.Servicios.DownloadReport" %>
