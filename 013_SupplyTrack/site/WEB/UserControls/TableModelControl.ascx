<%-- One table of the table tree (SupplyTrack.WEB.UserControls.TableModelControl): it builds its rows in code --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.TableModelControl" %>
