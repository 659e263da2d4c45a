<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.HeaderDashboard" %>
<%@ Register TagPrefix="st" TagName="LoadingPageControl" Src="~/WEB/UserControls/LoadingPageControl.ascx" %>
<%@ Register TagPrefix="st" TagName="Banner" Src="~/WEB/Sections/Banner.ascx" %>
<%@ Register TagPrefix="st" TagName="MenuForDashboard" Src="~/WEB/Sections/MenuForDashboard.ascx" %>
<div id="page-header">
    <st:LoadingPageControl ID="LoadingPageControl1" runat="server" />
    <div style="<%= StyleFS %>"><st:Banner ID="Banner1" runat="server" /></div>
    <st:MenuForDashboard ID="Menu1" runat="server" />
</div>
