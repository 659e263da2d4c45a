<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.DRADENOR.Footer" %>
<div id="page-footer"></div>
