<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.StatusValueBar" %>
<%@ Register TagPrefix="dg" Namespace="Dundas.Gauges.WebControl" Assembly="Dundas.Gauges.WebControl" %>
<%-- StatusValueBar: a bar gauge of a balance (pointer Balance) against its critical value (pointer Minimum), with both values as labels. --%>
<dg:GaugeContainer ID="Container" runat="server" Width="300" Height="60">
    <LinearGauges>
        <dg:LinearGauge Name="AccountBalance">
            <Scales><dg:LinearScale Name="Limits" /></Scales>
            <Pointers><dg:Pointer Name="Balance" /><dg:Pointer Name="Minimum" /></Pointers>
        </dg:LinearGauge>
    </LinearGauges>
    <Labels><dg:GaugeLabel Name="Balance" /><dg:GaugeLabel Name="Minimum" /></Labels>
</dg:GaugeContainer>
