<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.DateTimePicker" %>
<%-- DateTimePicker: a date box (its text box txtDate is made by the control). --%>
