<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.DRADENOR.Header" %>
<div id="page-header"></div>
