/*
 * Code-behind for a reports page where the user picks a report in cmbReportes, fills in that
 * report's filter controls and chooses an output format. Loadlabels turns parameter tag names into
 * localized captions. ClearAll resets the filters of whichever report value is selected, then asks
 * the selected report control to clear its own fields. Choosing a different report applies that
 * report's default output format. The account lookup button checks the typed bank account against
 * the database and fills the bank labels. Two helpers bind a data table to a Crystal Reports
 * subreport and fill the billing year list from the invoice business layer.
 */
#pragma warning disable 105

using SupplyTrack.Resources;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dundas.BubbleChart.WebControl;
using Dundas.Charting.WebControl;
using MELTEMEX.SupplyTrack.Clases;
using BrimelorD.Logic.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using AjaxControlToolkit;
using SupplyTrack.ManadeCoreServices;

using SupplyTrack.BDwarehouse;
using System.ServiceModel;



using SupplyTrack.DAL;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
	
#pragma warning restore 105

namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        #region Variables
        /// <summary>
        /// Page state is held in instance fields, which start again at these initial values on
        /// every request, since ASP.NET builds a new page object for each one; anything that must
        /// survive a postback has to be stored elsewhere.
        /// </summary>
        FileXmlReportes fileXML = null;        
        int numParametros = 0;
        /// <summary>
        /// The culture name defaults to Spanish ("es") until other code replaces it.
        /// </summary>
        string cultura = "es";
        bool generar = false;
        /// <summary>
        /// The protected fields can be read from the .aspx markup, because the generated page class
        /// derives from this code-behind class.
        /// </summary>
        protected string tipoUsuario = string.Empty;
        /// <summary>
        /// Starts at -1 rather than 0, so a real index can be told apart from the initial state.
        /// </summary>
        protected int parameterImage = -1;
        protected string supplierNumber = string.Empty;

        /// <summary>
        /// Starts false for every request.
        /// </summary>
        bool AllReports = false;
        #endregion

        #region Metodos

        /// <summary>
        /// Metodo para obtener los recursos de etiqueta para los reportes
        /// </summary>
        protected string Loadlabels(string strEtiqueta)
        {
            // The switch matches tag names exactly and is case-sensitive, so "FechaIni" yields the
            // InitialDate caption but "fechaini" falls through to the default.
            switch (strEtiqueta)
            {
                // Three spellings share one caption, so Spanish tags (FechaIni, FechaInicial) and
                // the English tag (InitialDate) all show the same localized initial-date text.
                case "FechaIni":
                case "InitialDate":
                case "FechaInicial":
                    return Resources.SupplyTrack.InitialDate;
                // The same three-way aliasing as the initial date, here for the final-date
                // caption.
                case "FechaFin":
                case "FinalDate":
                case "FechaFinal":
                    return Resources.SupplyTrack.FinalDate;
                case "Country":
                    return Resources.SupplyTrack.Country;
                case "Cost":
                    return Resources.SupplyTrack.Cost;
                case "MaterialGroup":
                    return Resources.SupplyTrack.MaterialGroup;
                case "LeadTime":
                    return Resources.SupplyTrack.LeadTime;
                case "Undershipment":
                    return Resources.SupplyTrack.Undershipment;
                case "Overshipment":
                    return Resources.SupplyTrack.Overshipment;
                case "Correct":
                    return Resources.SupplyTrack.Correct;
                case "Early":
                    return Resources.SupplyTrack.Early;
                case "Late":
                    return Resources.SupplyTrack.Late;
                case "OnTime":
                    return Resources.SupplyTrack.OnTime;
                case "Creator":
                    return Resources.SupplyTrack.Creator;
                // The tag and the resource name differ here: "GLOSAFile" maps to the FileGLOSA
                // resource.
                case "GLOSAFile":
                    return Resources.SupplyTrack.FileGLOSA;
                // An unknown tag gives an empty string rather than null, so callers can
                // concatenate or display the result without a null check.
                default:
                    return "";
            }
        }
        #endregion

        #region Manejo de Objetos

        /// <summary>
        /// Metodo para limpiar los controles seleccionados en los reportes
        /// </summary>
        protected void ClearAll()
        {
            // The selected value is the report code as a string, such as "20". Codes with no case
            // here skip straight to the generic ClearFields step after the switch.
            switch (cmbReportes.SelectedValue.ToString())
            {
                // Each text box is cleared together with its calendar. Setting the calendar to
                // DateTime.MinValue removes the highlighted day, so the calendar and its text box
                // do not disagree after the reset.
                case "20": // Resumen de excepciones
                    ddlCauseException.SelectedIndex = 0;
                    ddlCriticoException.SelectedIndex = 0;
                    ddlCausativeException.SelectedIndex = 0;
                    txtFromExceptionDate.Text = string.Empty;
                    calFromExceptionDate.SelectedDate = DateTime.MinValue;
                    txtToExceptionDate.Text = string.Empty;
                    calToExceptionDate.SelectedDate = DateTime.MinValue;
                    break;
                // This purchase-order report resets a supplier search, the order number, a date
                // range and the active filter back to its first entry.
                case "21":
                    CtrlSearchSupplierPO.Clear();
                    TextBoxPurchasOrderNo.Text = string.Empty;
                    TextBoxInitDatePO.Text = string.Empty;
                    Calendar8.SelectedDate = DateTime.MinValue;
                    TextBoxEndDatePO.Text = string.Empty;
                    Calendar9.SelectedDate = DateTime.MinValue;
                    // Index 0 is the first entry in the list, used here and in the other
                    // drop-downs as the reset value.
                    cmbActive.SelectedIndex = 0;

                    break;
                // Three separate date ranges are reset: creation, term and delivery. Each range is
                // a pair of text boxes, each with its own calendar.
                case "22": // Control de surtimiento de partidas
                    CtrlActiveItemsSearchSupplierEntity.Clear();
                    CtrlActiveItemsSearchCostOrder.Clear();
                    CtrlActiveItemsSearchCostPart.Clear();
                    ddlItemsActiveSupplierOrderType.SelectedIndex = 0;

                    txtDateActItemSupply.Text = string.Empty;
                    calDateActItemSupply.SelectedDate = DateTime.MinValue;
                    txtToDateActItemSupply.Text = string.Empty;
                    calToDateActItemSupply.SelectedDate = DateTime.MinValue;

                    txtTermActItemSupply.Text = string.Empty;
                    calTermActItemSupply.SelectedDate = DateTime.MinValue;
                    txtToTermActItemSupply.Text = string.Empty;
                    calToTermActItemSupply.SelectedDate = DateTime.MinValue;

                    txtDeliveryActItemSupply.Text = string.Empty;
                    calDeliveryActItemSupply.SelectedDate = DateTime.MinValue;
                    txtToDeliveryActItemSupply.Text = string.Empty;
                    calToDeliveryActItemSupply.SelectedDate = DateTime.MinValue;
                    break;
                // Nothing is reset in the switch for this report; only the generic ClearFields
                // call after the switch applies.
                case "23": // Detalle de control de surtimiento de partidas      
                    break;
                // This report has two groups of filters, order-level and supplier-level, each with
                // its own search control and date range; both groups are reset.
                case "24": // Control de clasificacion de pedidos
                    CtrlSearchOrderClasification.Clear();
                    txtFromOrderCreation.Text = string.Empty;
                    CalendarFromOrderCreation.SelectedDate = DateTime.MinValue;
                    txtToOrderCreation.Text = string.Empty;
                    CalendarToOrderCreation.SelectedDate = DateTime.MinValue;
                    ddlOrderActive.SelectedIndex = 0;
                    ddlOrderType.SelectedIndex = 0;

                    CtrlSearchSupplierOrderClasification.Clear();
                    txtFromOrderDeliveryDate.Text = string.Empty;
                    CalendarFromOrderDeliveryDate.SelectedDate = DateTime.MinValue;
                    txtToOrderDeliveryDate.Text = string.Empty;
                    CalendarToOrderDeliveryDate.SelectedDate = DateTime.MinValue;
                    ddlSpotBuyOrder.SelectedIndex = 0;
                    break;
                // Instead of clearing named controls, this report's fields are rebuilt by
                // cargarCamposParametros.
                case "25": // Control de parametros
                    cargarCamposParametros();
                    break;
                case "26":
                    CtrlSearchPart.Clear();
                    CtrlSearchSupplier.Clear();
                    break;
                // Reuses the exception drop-downs and exception date range that reports 20 and 34
                // also reset, plus its own rating date range and supplier search.
                case "27": // no viene configurado
                    CtrlSearchSupplierRating.Clear();
                    ddlCauseException.SelectedIndex = 0;
                    ddlCriticoException.SelectedIndex = 0;
                    TextBoxIniDateRating.Text = string.Empty;
                    Calendar1.SelectedDate = DateTime.MinValue;
                    TextBoxEndDateRating.Text = string.Empty;
                    Calendar2.SelectedDate = DateTime.MinValue;
                    ddlCausativeException.SelectedIndex = 0;
                    txtFromExceptionDate.Text = string.Empty;
                    calFromExceptionDate.SelectedDate = DateTime.MinValue;
                    txtToExceptionDate.Text = string.Empty;
                    calToExceptionDate.SelectedDate = DateTime.MinValue;
                    break;
                // Only the entity, order and part searches and the currency selection are reset
                // here.
                case "28": // analisis de costo
                    CtrlSearchSupplierEntity.Clear();
                    CtrlSearchCostOrder.Clear();
                    CtrlSearchCostPart.Clear();
                    ddlCurrency.SelectedIndex = 0;
                    break;
                case "29": //	Ordenes pendientes					
                    txtInitial.Text = string.Empty;
                    calendarDate.SelectedDate = DateTime.MinValue;
                    txtFinal.Text = string.Empty;
                    calendar10.SelectedDate = DateTime.MinValue;
                    searchSupplier.Clear();
                    searchOrder.Clear();
                    break;
                // The PO viewer has no filters of its own to reset in this switch.
                case "30": // PO viewer	
                    break;
                // Like report 25, this one rebuilds its fields through cargarCamposParametros.
                case "31":
                    cargarCamposParametros();
                    break;
                // ddlSpotBuyOrderBuyer is reset with Clear() instead of SelectedIndex, so despite
                // its prefix it is a control that exposes Clear.
                case "32": // 	Analisis PO Spot vs Normal 
                    CtrlSearchSupplierSpotBuy.Clear();
                    ddlSpotBuyOrderBuyer.Clear();
                    ddlOrderTypeSpotBuy.SelectedIndex = 0;
                    ddlSpotBuy.SelectedIndex = 0;
                    CtrlSearchOrderSpotBuy.Clear();
                    txtIniCreacionOrden.Text = string.Empty;
                    calIniCreacionOrden.SelectedDate = DateTime.MinValue;
                    txtFinCreacionOrden.Text = string.Empty;
                    calFinCreacionOrden.SelectedDate = DateTime.MinValue;
                    ddlPOClasificationSpotBuy.SelectedIndex = 0;
                    ddlCauseSpotBuy.SelectedIndex = 0;
                    break;
                case "33": // Movimientos partidas de ordenes abiertas	
                    CtrlSearchSupplierPOMovement.Clear();
                    TextBoxDateMovement.Text = string.Empty;
                    Calendar5.SelectedDate = DateTime.MinValue;
                    break;
                // This report does both kinds of reset: it clears the shared exception controls,
                // then also calls cargarCamposParametros to rebuild its parameter fields.
                case "34": // Resumen de facturas rechazadas	
                    ddlCauseException.SelectedIndex = 0;
                    ddlCriticoException.SelectedIndex = 0;
                    ddlCausativeException.SelectedIndex = 0;
                    txtFromExceptionDate.Text = string.Empty;
                    calFromExceptionDate.SelectedDate = DateTime.MinValue;
                    txtToExceptionDate.Text = string.Empty;
                    calToExceptionDate.SelectedDate = DateTime.MinValue;
                    cargarCamposParametros();
                    break;
                // Reports 35, 36 and 63 only rebuild their parameter fields through
                // cargarCamposParametros.
                case "35": // Reporte de control de cambio recuperado por queries...
                    cargarCamposParametros();
                    break;
                case "36": // Reporte de proyeccion de pagos recuperado por queries...					
                    cargarCamposParametros();
                    break;
                // Resets the supplier and part searches, the lead-time date range and the
                // time-unit selection.
                case "37": // reporte de material LeadTime	
                    CtrlSearchSupplierEntityLeadTime.Clear();
                    TextBoxStartDateLeadTime.Text = string.Empty;
                    Calendar6.SelectedDate = DateTime.MinValue;
                    TextBoxEndDateLeadTime.Text = string.Empty;
                    Calendar7.SelectedDate = DateTime.MinValue;
                    CtrlSearchPartLeadTime.Clear();
                    cmbUnitTime.SelectedIndex = 0;
                    break;
                case "38": // Reporte de No Conformidades	
                    CtrlSearchSupplierCR.Clear();
                    CtrlSearchPartModelCR.Clear();
                    ddlBandRejectedParts.SelectedIndex = 0;
                    break;
                // Only search controls are cleared; this report has no date filters.
                case "39": // Resumen Embarques/Ordenes de compra	
                    CtrlSearchPurchaseOrder.Clear();
                    CtrlSearchExpeditionRelease.Clear();
                    CtrlSearchExpeditionPart.Clear();
                    CtrlSearchExpeditionSupplier.Clear();
                    break;
                // Besides the date range and searches, the free-text days field is emptied.
                case "40": // Upcoming Deliveries	
                    CtrlSearchUpcomingSupplierDeliveries.Clear();
                    txtStartUpcomingDeliveries.Text = string.Empty;
                    clrStartUpcomingDeliveries.SelectedDate = DateTime.MinValue;
                    txtEndUpcomingDeliveries.Text = string.Empty;
                    clrEndUpcomingDeliveries.SelectedDate = DateTime.MinValue;
                    CtrlSearchReleaseUpcomingDeliveries.Clear();
                    txtDays.Text = string.Empty;
                    break;
                // The invoice series text is cleared separately from the invoice search control
                // ssiInvoiceBLUnderOver.
                case "41": // Resumen de embarques - Incoming/Overshipment/Undershipment/Mislabel	
                    txtSerieInvoiceBLUnderOver.Text = string.Empty;
                    ssiInvoiceBLUnderOver.Clear();
                    txtStartDateBLUnderOver.Text = string.Empty;
                    calStartDateBLUnderOver.SelectedDate = DateTime.MinValue;
                    txtEndDateBLUnderOver.Text = string.Empty;
                    calEndDateBLUnderOver.SelectedDate = DateTime.MinValue;
                    txtInvoiceDateBLUnderOver.Text = string.Empty;
                    calInvoiceDateBLUnderOver.SelectedDate = DateTime.MinValue;
                    ssiTemporaryBLUnderOver.Clear();
                    cmbStatusBLUnderOver.SelectedIndex = 0;
                    break;
                // This report has the widest set of search controls: invoice, order, part,
                // carrier, origin, release, BL and ship name, plus three dates and the transport
                // type.
                case "42": // BL/Invoice Incoming	
                    txtSerieInvoiceBLIncomming.Text = string.Empty;
                    ssiInvoiceBLIncomming.Clear();
                    ssoOrderBLIncomming.Clear();
                    sspPartModelBLIncomming.Clear();
                    sseCarrierBLIncomming.Clear();
                    searchOrigin.Clear();
                    txtStartDateBLIncomming.Text = string.Empty;
                    calStartDateBLIncomming.SelectedDate = DateTime.MinValue;
                    txtEndDateBLIncomming.Text = string.Empty;
                    calEndDateBLIncomming.SelectedDate = DateTime.MinValue;
                    txtInvoiceDateBLIncomming.Text = string.Empty;
                    calInvoiceDateBLIncomming.SelectedDate = DateTime.MinValue;
                    ssiTemporaryInvoiceBLIncomming.Clear();
                    ssrReleaseBLIncomming.Clear();
                    ssbBLIncomming.Clear();
                    sshShipNameBLIncomming.Clear();
                    ddlTransportTypeIncoming.SelectedIndex = 0;
                    break;
                // Resets the supplier and part searches and the annual purchase date range.
                case "43": // Reporte de materiales y compras anuales	
                    CtrlSearchSupplierAnnualPurchase.Clear();
                    txtStartAnnualPurchases.Text = string.Empty;
                    CalendarStartAnnual.SelectedDate = DateTime.MinValue;
                    txtEndAnnualPurchases.Text = string.Empty;
                    CalendarEndAnnual.SelectedDate = DateTime.MinValue;
                    CtrlSearchPartAnnualPurchases.Clear();
                    break;
                // Three date ranges are reset, one each for created, accepted and authorized.
                case "44": // 	Reporte de envios Status
                    CtrlSearchReleaseStatus.Clear();
                    txtStartDateCreated.Text = string.Empty;
                    clrStartDateCreated.SelectedDate = DateTime.MinValue;
                    txtEndDateCreated.Text = string.Empty;
                    clrEndDateCreated.SelectedDate = DateTime.MinValue;
                    txtStartDateAccepted.Text = string.Empty;
                    clrStartDateAccepted.SelectedDate = DateTime.MinValue;
                    txtEndDateAccepted.Text = string.Empty;
                    clrEndDateAccepted.SelectedDate = DateTime.MinValue;
                    txtStartDateAuthorized.Text = string.Empty;
                    clrStartDateAuthorized.SelectedDate = DateTime.MinValue;
                    txtEndDateAuthorized.Text = string.Empty;
                    clrEndDateAuthorized.SelectedDate = DateTime.MinValue;
                    break;
                // Clears the free-text planner box along with the supplier and part searches, the
                // date range and the status selection.
                case "45": // 	Reporte de partes criticas y rechazos
                    sseSupplierCriticalRejectedParts.Clear();
                    txtStartDateCriticalRejectedParts.Text = string.Empty;
                    calStartDateCriticalRejectedParts.SelectedDate = DateTime.MinValue;
                    txtEndDateCriticalRejectedParts.Text = string.Empty;
                    calEndDateCriticalRejectedParts.SelectedDate = DateTime.MinValue;
                    txtPlanner.Text = string.Empty;
                    sspPartModelCriticalRejectedParts.Clear();
                    cmbStatusCriticalRejectedParts.SelectedIndex = 0;
                    break;
                // The export shipment report resets invoice, order, entity, BL, release, part,
                // ship and carrier searches, the equipment number, the transport type and the
                // invoice date.
                case "46": // 	Reporte de embarques de exportacion	
                    txtSerieInvoiceOutgoing.Text = string.Empty;
                    CtrlSearchInvoiceOutgoing.Clear();
                    CtrlSearchOrderOutgoing.Clear();
                    CtrlSearchEntityOutgoing.Clear();
                    CtrlSearchBLOutgoing.Clear();
                    txtNumEquipo.Text = string.Empty;
                    ddlTransportTypeOutgoing.SelectedIndex = 0;
                    txtInvoiceDateOutgoing.Text = string.Empty;
                    calInvoiceDateOutgoing.SelectedDate = DateTime.MinValue;
                    ssiTemporaryOutgoing.Clear();
                    CtrlSearchReleaseOutgoing.Clear();
                    CtrlSearchPartModelOutgoing.Clear();
                    CtrlSearchShip.Clear();
                    ctrlOutgoingCarrier.Clear();
                    break;
                // Only the part search is cleared for reports 47, 48 and 50.
                case "47": // 	Reporte de control de partes
                    SupplyTrackSearchPartModel1.Clear();
                    break;
                case "48": // Transito nacional
                    CtrlCarrierTrafficPickupRequest.Clear();
                    break;
                // Clears the cargo release search and sets the authorized filter back to its first
                // entry.
                case "49":
                    scrCargoReleaseRejected.Clear();
                    cmbAuthorizedRejectedCargoRelease.SelectedIndex = 0;
                    break;
                case "50":
                    sspTransitLogPartSearch.Clear();
                    break;
                // Five date ranges are reset: release event, max date, pickup event and the
                // overall start/end pair, plus the invoice date. Each pair is a text box with its
                // own calendar.
                case "51": // 	Reporte de embarques Late / early	
                    txtSerieInvoiceLateEarly.Text = string.Empty;
                    CtrlSearchInvoiceLateEarly.Clear();
                    CtrlSearchPartModelLateEarly.Clear();
                    CtrlSearchReleaseLateEarly.Clear();
                    CtrlSearchMaxMinEventLateEarly.Clear();
                    CtrlSearchBLLateEarly.Clear();
                    dropDownStatus.SelectedIndex = 0;
                    txtInvoiceDateLateEarly.Text = string.Empty;
                    calInvoiceDateLateEarly.SelectedDate = DateTime.MinValue;
                    ssiTemporaryLateEarly.Clear();
                    CtrlSearchOrderLateEarly.Clear();
                    txtFromRelEvent.Text = string.Empty;
                    calFromRelEvent.SelectedDate = DateTime.MinValue;
                    txtToRelEvent.Text = string.Empty;
                    calToRelEvent.SelectedDate = DateTime.MinValue;

                    txtFromMaxDate.Text = string.Empty;
                    calFromMaxDate.SelectedDate = DateTime.MinValue;
                    txtToMaxDate.Text = string.Empty;
                    calToMaxDate.SelectedDate = DateTime.MinValue;

                    txtFromPickupDateEvent.Text = string.Empty;
                    calFromPickupDateEvent.SelectedDate = DateTime.MinValue;
                    txtToPickupDateEvent.Text = string.Empty;
                    calToPickupDateEvent.SelectedDate = DateTime.MinValue;

                    txtStartDateLateEarly.Text = string.Empty;
                    CalendarStartLateEarly.SelectedDate = DateTime.MinValue;
                    txtEndDateLateEarly.Text = string.Empty;
                    CalendarEndLateEarly.SelectedDate = DateTime.MinValue;
                    break;
                // The third-party warehouse reception report resets order, invoice, BL, release,
                // part and warehouse searches, the reception date range and the invoice date.
                case "52": // 	Reporte de recepcion en almacen de terceros	
                    CtrlSearchOrderWMSReception.Clear();
                    CtrlSearchInvoiceWMSReception.Clear();
                    CtrlSearchBLWMSReception.Clear();
                    txtSerieInvoiceWMSReception.Text = string.Empty;
                    txtFromWMSReception.Text = string.Empty;
                    CalendarFromWMSReception.SelectedDate = DateTime.MinValue;
                    txtToWMSReception.Text = string.Empty;
                    CalendarToWMSReception.SelectedDate = DateTime.MinValue;
                    CtrlSearchReleaseWMSReception.Clear();
                    CtrlSearchPartModelWMSReception.Clear();
                    CtrlSearchWMSReception.Clear();
                    txtInvoiceDateWMSReception.Text = string.Empty;
                    calInvoiceDateWMSReception.SelectedDate = DateTime.MinValue;
                    CtrlSearchInvoiceTemporaryWMSReception.Clear();
                    break;
                // Two ranges are reset, one for yard entry and one for yard exit.
                case "53": // 	Tiempos de recepcion en yarda	
                    CtrlSearchYMSReception.Clear();
                    txtFromYMSReception.Text = string.Empty;
                    CalendarFromYMSReception.SelectedDate = DateTime.MinValue;
                    txtToYMSReception.Text = string.Empty;
                    CalendarToYMSReception.SelectedDate = DateTime.MinValue;
                    txtFromOutReception.Text = string.Empty;
                    CalendarFromOutReception.SelectedDate = DateTime.MinValue;
                    txtToOutReception.Text = string.Empty;
                    CalendarToOutReception.SelectedDate = DateTime.MinValue;
                    break;
                // Resets the invoice, BL, order and temporary-invoice searches, the series text
                // and the invoice date.
                case "54": // 	Reporte de Transferencia en plataforma	
                    CtrlSearchInvoicePremium.Clear();
                    CtrlSearchBLPremium.Clear();
                    txtInvoiceDatePremium.Text = string.Empty;
                    calInvoiceDatePremium.SelectedDate = DateTime.MinValue;
                    CtrlSearchOrderPremium.Clear();
                    txtSeriePremium.Text = string.Empty;
                    CtrlSearchInvoiceTemporaryPremium.Clear();
                    break;
                // The year is a free-text box, cleared to empty rather than reset to a list entry.
                case "55": // 	Materiales ASP
                    CtrlSearchPartASP.Clear();
                    txtYear.Text = string.Empty;
                    CtrlSearchSupplierASP.Clear();
                    break;
                // Resets the BL and pedimento searches, the document type and the date range.
                case "56": // 	CALCULO DE PAGO ADELANTADO
                    CtrlSearchBLWithOutServiceInvoice.Clear();
                    ddlDocumentType.SelectedIndex = 0;
                    CtrlSearchPedimentoWithOutServiceInvoice.Clear();
                    txtFromWithOutServiceInvoice.Text = string.Empty;
                    calFromWithOutServiceInvoice.SelectedDate = DateTime.MinValue;
                    txtToWithOutServiceInvoice.Text = string.Empty;
                    calToWithOutServiceInvoice.SelectedDate = DateTime.MinValue;
                    break;

                // Only the part search is cleared for this report.
                case "57": // Cálculo de pago adelantado - Importación temporal
                    CtrlSearchPartTransitInvoice.Clear();
                    break;

                // Resets the vendor and part searches, both HTS text boxes, the date range, the
                // primary origin country and the affidavit type radio list (back to its first
                // option).
                case "59": // Consulta affidavit
                    ctrlSearchVendor.Clear();
                    txtHTSOriginAffidavit.Text = string.Empty;
                    txtStartDateAffidavit.Text = string.Empty;
                    calendar11.SelectedDate = DateTime.MinValue;
                    txtEndDateAffidavit.Text = string.Empty;
                    calendar12.SelectedDate = DateTime.MinValue;
                    ddlOriginCountryPrimaryAffidavit.SelectedIndex = 0;
                    spmPartModelAffidavit.Clear();
                    txtHTSDestinyAffidavit.Text = string.Empty;
                    rblTypeAff.SelectedIndex = 0;
                    break;

                // Clears the order, reception, invoice and temporary-invoice searches, the series
                // text, the date range, the invoice date and the order type.
                case "61": // Consulta de diferencias                    
                    CtrlSearchOrderDIferencia.Clear();
                    txtSerieInvoiceDiferencia.Text = string.Empty;
                    CtrlSearchReceptionDiferencia.Clear();
                    txtFromDiferencia.Text = string.Empty;
                    calFromDiferencia.SelectedDate = DateTime.MinValue;
                    txtToDiferencia.Text = string.Empty;
                    calToDiferencia.SelectedDate = DateTime.MinValue;
                    CtrlSearchInvoiceDiferencia.Clear();
                    txtInvoiceDateDiferencia.Text = string.Empty;
                    calInvoiceDateDiferencia.SelectedDate = DateTime.MinValue;
                    ddlOrderTypeDifference.SelectedIndex = 0;
                    CtrlSearchInvoiceTemporaryDiferencia.Clear();
                    break;
                // The To text box is cleared together with calStatusInvoice, the calendar paired
                // with it in this case.
                case "62": // Consulta de estatus de factura
                    CtrlTrackSearchStatusInvoice.Clear();
                    txtSerieInvoiceStatus.Text = string.Empty;
                    txtFromStatusInvoice.Text = string.Empty;
                    calFromStatusInvoice.SelectedDate = DateTime.MinValue;
                    txtToStatusInvoice.Text = string.Empty;
                    calStatusInvoice.SelectedDate = DateTime.MinValue;
                    CtrlSearchSupplierStatusInvoice.Clear();
                    ddlStatusInvoice.SelectedIndex = 0;
                    CtrlSearchStatusInvoiceTemporary.Clear();
                    break;
                case "63": // Reporte de Situacion
                    cargarCamposParametros();
                    break;
                // Resets the supplier and part searches and the release date range.
                case "64": // Releases Sin Facturas
                    CtrlSearchSupplierReleaseWithoutInvoice.Clear();
                    txtStartDateReleaseWithoutInvoice.Text = string.Empty;
                    CalendarStartReleaseWithoutInvoice.SelectedDate = DateTime.MinValue;
                    txtEndDateReleaseWithoutInvoice.Text = string.Empty;
                    CalendarEndReleaseWithoutInvoice.SelectedDate = DateTime.MinValue;
                    CtrlSearchPartModelReleaseWithoutInvoice.Clear();
                    break;

                // Only the entity supplier search is cleared.
                case "65":
                    SupplyTrackSearchEntitySupplier.Clear();
                    break;

                // ddlPlannerQtyDifference is reset with Clear() rather than SelectedIndex, like
                // ddlSpotBuyOrderBuyer above.
                case "66":
                    txtSerieInvoiceQtyDifference.Text = string.Empty;
                    CtrlSearchInvoiceQtyDifference.Clear();
                    CtrlSearchOrderQtyDifference.Clear();
                    CtrlSearchPartQtyDifference.Clear();
                    CtrlSearchReleaseQtyDifference.Clear();
                    txtInvoiceDateQtyDifference.Text = string.Empty;
                    calInvoiceDateQtyDifference.SelectedDate = DateTime.MinValue;
                    ssiTemporaryQtyDifference.Clear();
                    CtrlSearchSupplierQtyDifference.Clear();
                    CtrlSearchCarrierQtyDifference.Clear();
                    ddlPlannerQtyDifference.Clear();
                    break;

                // new DateTime() equals DateTime.MinValue, so this resets the calendars the same
                // way as the other cases. It then asks the udpFields update panel to re-render, so
                // the emptied fields reach the browser on a partial postback.
                case "69":
                    txtFechaInicial.Text = string.Empty;
                    calFecha.SelectedDate = new DateTime();
                    txtFechaFinal.Text = string.Empty;
                    CalendarFinalDate.SelectedDate = new DateTime();
                    udpFields.Update();
                    break;

            }
            // This runs for every report code, whether or not it had a case. A report control, if
            // get_selected_report finds one for the selection, clears the fields it owns on top of
            // the page-level controls reset above.
            SupplyTrack.Tools.ReportControl ctl_current_report = get_selected_report();
            if (ctl_current_report != null)
            {
                ctl_current_report.ClearFields();
            }
        }
        #endregion

        #region Validaciones

        /// <summary>
        /// Valida la Cuenta Ingresada
        /// </summary>
        private void ValidarCuenta()
        {
            // The trimmed value is written back to the text box, so the lookup and what the user
            // sees use the same text; input of only spaces becomes empty and is rejected.
            txtCuenta.Text = txtCuenta.Text.Trim();
            // An empty account only marks the reqCuenta validator invalid; no database query is
            // made.
            if (txtCuenta.Text == String.Empty)
                reqCuenta.IsValid = false;
            else
            {
                // The query uses the company id and culture stored in session, so both session
                // keys must already be set. Int32.Parse throws if IdCompania is not an integer
                // string.
                DataTable dt = clsCuentasBancarias.Consultar(ApplicationSettings.ConnectionString, txtCuenta.Text, true, Int32.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString()).Tables[0];
                // The number of matching rows decides the outcome: none, exactly one, or several.
                switch (dt.Rows.Count)
                {
                    // With no match nothing is changed, so the id, bank and branch labels keep
                    // whatever they showed before.
                    case 0:
                        return;
                    // A single match fills the hidden account id, replaces the typed text with the
                    // stored account number, and shows the bank, branch and company name.
                    case 1:
                        txtIdCuenta.Value = dt.Rows[0]["IdCuenta"].ToString();
                        txtCuenta.Text = dt.Rows[0]["NumeroCuenta"].ToString();
                        lblBanco.Text = dt.Rows[0]["Banco"].ToString();
                        lblSucursal.Text = dt.Rows[0]["Sucursal"].ToString();
                        lblRazonSocial.Text = dt.Rows[0]["RazonSocial"].ToString();
                        break;
                    // With several matches a popup of ConsultarCuentas.aspx is opened so the user
                    // can choose. The typed text is URL-encoded for the query string and then
                    // JavaScript-string-encoded, so it fits inside the quoted window.open
                    // argument.
                    default:
                        // The script is registered against the udpFields update panel, so it also
                        // runs after a partial postback.
                        ScriptManager.RegisterStartupScript(FindControl("udpFields") as UpdatePanel, GetType(), "me", "javascript:window.open('ConsultarCuentas.aspx?Cuenta=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(txtCuenta.Text)) + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                        break;
                }
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Evento Que Consulta Cuenta
        /// </summary>
        protected void btnConsultarCuenta_Click(object sender, EventArgs e)
        {
            // Any SupplyTrackValidationException raised during the lookup is caught and dropped,
            // so the click ends quietly and the page shows whatever state the lookup left. Other
            // exception types still propagate.
            try
            {
                ValidarCuenta();
            }
            catch (SupplyTrackValidationException)
            {
            }

        }

        /// <summary>
        /// Fills ddlYearsBilling with the years that have billing for the logged-in user's company.
        /// </summary>
        private void LoadYearsBilling()
        {
            LoginInfo loginInfo = getLoginInfo();
            // The finder is scoped by IdCompania from the login info, so only that company's
            // billing years come back.
            var ds = new FacturaBLL(loginInfo).GetYearsOfBilling(new FacturaFinder { IdCompania = loginInfo.IdCompany });
            ddlYearsBilling.DataSource = ds;
            // Year is used as both the shown text and the submitted value, so the selected value
            // is the year itself.
            ddlYearsBilling.DataTextField = "Year";
            ddlYearsBilling.DataValueField = "Year";
            ddlYearsBilling.DataBind();
        }

        /// <summary>
        /// Runs when the user picks another report and applies that report's preferred output
        /// format.
        /// </summary>
        protected void cmbReportes_SelectedIndexChanged(object sender, EventArgs e)
        {
            SupplyTrack.Tools.ReportControl ctl_current_report = get_selected_report();
            if (ctl_current_report != null)
            {
                // set default output for newly selected report
                Nullable <SupplyTrack.Tools.ReportFormat> default_format = ctl_current_report.GetDefaultFormat();
                // When a report has no default format, the format chosen earlier stays selected.
                if (default_format.HasValue)
                {
                    set_selected_format(default_format.Value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the browser to the no-access page. Response.Redirect ends the current response by
        /// default, so code after a call to this method does not run.
        /// </summary>
        protected void RedirectNoAcceso()
        {
            Response.Redirect("noacceso.aspx");
        }

        /// <summary>
        /// Binds the PermisosPartidas table, when the data set has one, to the
        /// SectionPermisosPartidas.rpt subreport of the given report.
        /// </summary>
        private void ConfigureReport_PedimentoFormatoAgenteAduanal(ReportDocument reportDocument, DataSet ds)
        {            
            // With an empty data set, nothing is bound and the subreport is left unchanged.
            if (ds.Tables.Count > 0)
            {
                foreach (DataTable dt in ds.Tables)
                {
                    // The table name must match exactly. If no table has this name, the subreport
                    // gets no data from here.
                    if (dt.TableName == "PermisosPartidas")
                    {
                        // The subreport is looked up by its file name inside the main report.
                        ReportDocument reportPromise = reportDocument.OpenSubreport(@"SectionPermisosPartidas.rpt");
                        if (reportPromise != null)
                        {
                            // Only the matching table goes to the subreport; other tables in the
                            // data set are ignored here.
                            reportPromise.SetDataSource(dt);
                        }
                        // The loop stops at the first table named PermisosPartidas, so a later
                        // table with the same name is never bound.
                        break;
                    }
                }            
            }
        }

        
    }
}
