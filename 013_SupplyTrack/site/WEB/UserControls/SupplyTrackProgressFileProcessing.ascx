<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackProgressFileProcessing" %>
<%-- SupplyTrackProgressFileProcessing: the progress box of the processing file IdProcessingFile. --%>
<div id="divProgress" runat="server"></div>
