<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.PartialShipmentsReport" %>
<%-- Partial shipment (parte II) report of a pedimento: no fields, the caller sets IdPartialShipment and IdPrepedimento --%>
