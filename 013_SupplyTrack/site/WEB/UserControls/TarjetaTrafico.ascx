<%-- A shipment's card on the dashboard map (SupplyTrack.WEB.UserControls.TarjetaTrafico): DashboardMap calls CargarTarjeta(Id),
     which fills the tracking number, purchase orders, invoices and each leg (PE, PEPOS, POS, POSPDA, PDA, PDADF, DF) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.TarjetaTrafico" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:UpdatePanel ID="updTrackingNumber" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIsUrgent" runat="server" />
    <asp:HiddenField ID="hdnIdShipment" runat="server" />
    <asp:HiddenField ID="hdnSendNotification" runat="server" />
    <asp:ImageButton ID="imgbtnMensajes" runat="server" ImageUrl="~/WEB/Images/icons/DashboardNotificaciones-mensajes.png" OnClick="imgbtnMensajes_Click" />
    <asp:ImageButton ID="imgbtnRiesgos" runat="server" ImageUrl="~/WEB/Images/icons/DashboardNotificaciones-riesgos-inactivo.png" />
    <asp:ImageButton ID="imgbtnUrgente" runat="server" ImageUrl="~/WEB/Images/icono - urgente-inactivo.png" />
    <asp:LinkButton ID="lkbTrafico" Text="<%$ Resources:SupplyTrack, Trafico %>" runat="server" />
    <div id="DivPO" runat="server"></div>
    <asp:LinkButton ID="lblPOValue" Text="<%$ Resources:SupplyTrack, POValue %>" runat="server" />
    <asp:LinkButton ID="lbtnFacturasV" runat="server" />
    <asp:Label ID="lblEstatusTrafico" runat="server" />
    <div id="DivETA" runat="server"></div>
    <asp:Label ID="lblFechaETA" runat="server" />
    <asp:Label ID="lblDetallesRuta" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico1" runat="server" />
    <asp:Image ID="imgJointPE" runat="server" />
    <asp:Image ID="imgTramoPE" runat="server" />
    <asp:Label ID="lblEntidadUbicacionPEV" runat="server" />
    <asp:Label ID="lblEntidadShipFrom" runat="server" />
    <asp:Label ID="lblUbicacionGeoPEV" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico2" runat="server" />
    <asp:Image ID="imgJointPEPOS" runat="server" />
    <asp:Image ID="imgTramoPEPOS" runat="server" />
    <asp:Label ID="lblEntidadUbicacionPEPOSV" runat="server" />
    <asp:Label ID="lblGuiaPEPOS" runat="server" />
    <asp:Label ID="lblGuiaPEPOSV" runat="server" />
    <asp:Label ID="lblEquipoPEPOSV" runat="server" />
    <asp:ImageButton ID="imgbtnEquipoPEPOS" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_equipo.svg" ToolTip="<%$ Resources:SupplyTrack, Equipment %>" />
    <asp:Label ID="lblEmbarcadoPEPOS" runat="server" />
    <asp:Label ID="lblEmbarcadoPEPOSV" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico3" runat="server" />
    <asp:Image ID="imgJointPOS" runat="server" />
    <asp:Image ID="imgTramoPOS" runat="server" />
    <asp:Label ID="lblUbicacionGeoPOSV" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico4" runat="server" />
    <asp:Image ID="imgJointPOSPDA" runat="server" />
    <asp:Image ID="imgTramoPOSPDA" runat="server" />
    <asp:Label ID="lblEntidadUbicacionPOSPDAV" runat="server" />
    <asp:Label ID="lblEquipoPOSPDAV" runat="server" />
    <asp:ImageButton ID="imgbtnEquiposPOSPDA" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_equipo.svg" ToolTip="<%$ Resources:SupplyTrack, Equipment %>" />
    <asp:Label ID="lblArriboPOSPDA" runat="server" />
    <asp:Label ID="lblArriboPOSPDAV" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico5" runat="server" />
    <asp:Image ID="imgJointPDA" runat="server" />
    <asp:Image ID="imgTramoPDA" runat="server" />
    <asp:Label ID="lblEntidadUbicacionPDAV" runat="server" />
    <asp:Label ID="lblUbicacionGeoPDA" runat="server" />
    <asp:Label ID="lblUbicacionGeoPOSPDAV" runat="server" />
    <asp:Label ID="lblFechaBodegaPDA" runat="server" />
    <asp:Label ID="lblFechaBodegaPDAV" runat="server" />
    <asp:Label ID="lblPedimentoPDA" runat="server" />
    <asp:LinkButton ID="lbtnPedimentoPDAV" runat="server" />
    <asp:ImageButton ID="imgbtnPedimentosPDA" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_pedimento.svg" ToolTip="<%$ Resources:SupplyTrack, Pedimentos %>" />
    <asp:Label ID="lblEventosPDA" runat="server" />
    <asp:Label ID="lblEventosPDAV" runat="server" />
    <asp:ImageButton ID="imgbtnEventosPDA" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_eventos.svg" ToolTip="<%$ Resources:SupplyTrack, Events %>" />
    <asp:Image ID="imgIconoEstatusTrafico6" runat="server" />
    <asp:Image ID="imgJointPDADF" runat="server" />
    <asp:Image ID="imgTramoPDAPDF" runat="server" />
    <asp:Label ID="lblNumeroOrdenPDADF" runat="server" />
    <asp:LinkButton ID="lblNumeroOrdenPDADFV" runat="server" />
    <asp:Label ID="lblOrdenCargaPDADFV" runat="server" />
    <asp:ImageButton ID="imgbtnOrdenCargaPDADF" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_orden_carga.svg" ToolTip="<%$ Resources:SupplyTrack, CargoOrder %>" />
    <asp:Label ID="lblEquipoPDADFV" runat="server" />
    <asp:ImageButton ID="imgbtnEquipoPDADF" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_equipo.svg" ToolTip="<%$ Resources:SupplyTrack, Equipment %>" />
    <asp:Label ID="lblETAPDADFV" runat="server" />
    <asp:Label ID="lblRecibioV" runat="server" />
    <asp:Image ID="imgIconoEstatusTrafico7" runat="server" />
    <asp:Image ID="imgJointEnd" runat="server" />
    <asp:Label ID="lblEntidadUbicacionDFV" runat="server" />
    <asp:Label ID="lblUbicacionGeoDFV" runat="server" />
    <asp:Label ID="lblOrdenCargaDFV" runat="server" />
    <asp:ImageButton ID="imgbtnOrdenCargaDFV" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/icono_orden_carga.svg" ToolTip="<%$ Resources:SupplyTrack, CargoOrder %>" />
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgressTarjeta" runat="server" TargetControlID="pnlPopup" />
