/*
 * Builds a query string of report parameters from the page's filter controls and hands it to
 * CargaReporte, picking which controls to read from the value selected in cmbReportes. The string
 * starts from the format, report key, company id and culture passed in. Most report keys append
 * their own named parameters, call CargaReporte and return at once. A key with no matching case,
 * and key "91", falls through to a generic loop that reads controls named "control3" upward,
 * appends them as cP parameters, and then loads the report through a second switch on
 * NumeroReporte. Across the cases, dates typed in text boxes are rewritten as yyyy/MM/dd, search
 * controls with an ObjectId of zero or less are sent as empty values, and some keys check required
 * input first and show a browser alert instead of loading.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BrimelorD.Logic.SaeSQLAdapterNS;
using System.Data.SqlClient;
using BrimelorD.Logic;
using System.Globalization;
using System.Threading;
using Brimelor.Shared.ViewModels;

namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {

        /// <summary>
        /// Genera la URL que abre un reporte en Crystal
        /// </summary>
        /// <param name="FormatoReporte">pdf o xls</param>
        /// <param name="NumeroReporte">Clave del reporte</param>
        /// <param name="idCompania">Id de la compañía</param>
        /// <param name="Cultura">culture del reporte</param>
        protected void GeneraURL(string FormatoReporte, string NumeroReporte, string idCompania, string Cultura) {
            // Counts TextBox controls with non-empty text that the generic loop finds, but only
            // while NumeroReporte is "63". The final switch loads report 63 only when this count
            // is above one, so at least two such boxes must be filled.
            int contadorEmpty = 0;
            // Base query string that most cases extend. Values are concatenated as they are,
            // without encoding, so every fragment added later must start with "&". For example,
            // "pdf", "5", "3" and "es" give "tipo=pdf&Reporte=5&cParam1=3&cParam2=es".
            string url = "tipo=" + FormatoReporte + "&Reporte=" + NumeroReporte + "&cParam1=" + idCompania + "&cParam2=" + Cultura;
            // This switch keys on the dropdown's selected value, while the switch after the
            // generic loop keys on the NumeroReporte argument. The two are separate inputs and are
            // not compared with each other here.
            switch (cmbReportes.SelectedValue.ToString())
            {
                case "5": //Productividad del Almacenero
                    // An ObjectId of zero or less counts as no selection. The parameter name is
                    // still written with an empty value, so an unselected exporter gives
                    // "&IdExportEntity=". The same pattern is used for every search control in
                    // this method.
                    url += "&IdExportEntity=" + (SupplyTrackSearchEntityCOExporter.ObjectId <= 0 ? string.Empty : SupplyTrackSearchEntityCOExporter.ObjectId.ToString());
                    url += "&IdImportEntity=" + (SupplyTrackSearchEntityCOImporter.ObjectId <= 0 ? string.Empty : SupplyTrackSearchEntityCOImporter.ObjectId.ToString());
                    url += "&IdPartCompany=" + (SupplyTrackSearchPartModelCO.ObjectId <= 0 ? string.Empty : SupplyTrackSearchPartModelCO.ObjectId.ToString());
                    // Blank or whitespace-only text becomes an empty value. Other text goes
                    // through Convert.ToDateTime, which parses with the current thread culture and
                    // throws FormatException on text it cannot read. In the custom format, "/"
                    // stands for the culture's date separator, so the output uses that separator
                    // rather than a literal slash.
                    url += "&StartDate=" + (!(txtStartDateCO.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateCO.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&EndDate=" + (!(txtEndDateCO.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateCO.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The first radio item selects "Imp". Any other state, including no item
                    // selected, falls to "Exp".
                    if (rblImporExportCO.Items[0].Selected)
                    {
                        url += "&OperationType=Imp";
                    }
                    else
                    {
                        url += "&OperationType=Exp";
                    }

                    // Three-way filter: item 0 sends 0, item 1 sends 1, and anything else,
                    // including no selection, sends 2. The parameter name keeps the "@" character
                    // as written.
                    if (rblTypeCO.Items[0].Selected)
                    {
                        url += "&@COFilter=0";
                    }
                    else if (rblTypeCO.Items[1].Selected)
                    {
                        url += "&@COFilter=1";
                    }
                    else
                    {
                        url += "&@COFilter=2";
                    }
                    // Returning here skips the generic cP loop and the second switch, so report 5
                    // is loaded once with only the parameters built above.
                    CargaReporte(url, false,"");
                    return;

                case "17": //Status de Liberaciones
                case "18": //Comportamiento de la Demanda
                    // Cases 17 and 18 share one body. The url is rebuilt from scratch from
                    // rblFormatos and cmbReportes, which drops the cParam1 and cParam2 values
                    // built from the method arguments. Company and culture are added again further
                    // down from the session and the resource file.
                    url = "tipo=" + rblFormatos.SelectedValue.ToString() + "&Reporte=" + cmbReportes.SelectedValue.ToString();
                    // Picks the title text by key: "18" gets the ReleaseStatus resource and "17"
                    // gets ReleaseDemandBehavior.
                    url += "&rTitle=" + (cmbReportes.SelectedValue.ToString() == "18" ? Resources.SupplyTrack.ReleaseStatus : Resources.SupplyTrack.ReleaseDemandBehavior);
                    // Only report 18 receives this long set of rXxx parameters. Each one carries a
                    // localized string from the SupplyTrack resources, so the text follows the
                    // resource culture active for the request.
                    if (cmbReportes.SelectedValue.ToString() == "18")
                    {
                        url += "&rOrder=" + Resources.SupplyTrack.Order;
                        url += "&rSupplier=" + Resources.SupplyTrack.Supplier;
                        url += "&rCustomer=" + Resources.SupplyTrack.Customer;
                        url += "&rOrigin=" + Resources.SupplyTrack.Origin;
                        url += "&rDestination=" + Resources.SupplyTrack.Destination;
                        url += "&rReleaseNumber=" + Resources.SupplyTrack.ReleaseNumber;
                        url += "&rType=" + Resources.SupplyTrack.Type;
                        url += "&rDate=" + Resources.SupplyTrack.Date;
                        url += "&rApprovalDate=" + Resources.SupplyTrack.ApprovalDate;
                        url += "&rApprovedBy=" + Resources.SupplyTrack.ApprovedBy;
                        url += "&rSale=" + Resources.SupplyTrack.Sale;
                        url += "&rPurchase=" + Resources.SupplyTrack.Purchase;
                        url += "&rReshipment=" + Resources.SupplyTrack.Reshipment;
                        // The part/model label follows ddlReleaseType: "P" sends the Part text,
                        // "S" sends the Model text, and any other value sends both joined as "Part
                        // / Model".
                        url += "&rPartModel=" + (ddlReleaseType.SelectedValue == "P" ? Resources.SupplyTrack.Part : (ddlReleaseType.SelectedValue == "S" ? Resources.SupplyTrack.Model : Resources.SupplyTrack.Part + " / " + Resources.SupplyTrack.Model));
                        url += "&rNew=" + Resources.SupplyTrack.New;
                        url += "&rConfirmed=" + Resources.SupplyTrack.Confirmed;
                        url += "&rAuthorized=" + Resources.SupplyTrack.Authorized;
                        url += "&rRejected=" + Resources.SupplyTrack.Rejected;
                        url += "&rUser=" + Resources.SupplyTrack.User;
                        url += "&rStatus=" + Resources.SupplyTrack.Status;
                    }
                    else
                    {
                        // Report 17 gets a shorter label set. The from/to texts are lower-cased
                        // with ToLower, which uses the current culture's casing rules.
                        url += "&rPurchase=" + Resources.SupplyTrack.Purchase;
                        url += "&rSale=" + Resources.SupplyTrack.Sale;
                        url += "&rReshipment=" + Resources.SupplyTrack.Reshipment;
                        url += "&rFrom=" + Resources.SupplyTrack.FromPlace.ToLower();
                        url += "&rTo=" + Resources.SupplyTrack.ToPlace.ToLower();
                    }

                    // The filter parameters from here on are shared by both reports. The release
                    // type is sent as the raw dropdown value.
                    url += "&cReleaseType=" + ddlReleaseType.SelectedValue;
                    // Part/model and order go out twice: once by ReferenceNumber here, with no
                    // zero check, and once by ObjectId below, with the usual zero-means-empty
                    // rule.
                    url += "&cPartModelNumber=" + spmReleasePartModel.ReferenceNumber;
                    url += "&cOrderNumber=" + soReleaseOrder.ReferenceNumber;
                    url += "&cIdPartModel=" + (spmReleasePartModel.ObjectId <= 0 ? string.Empty : spmReleasePartModel.ObjectId.ToString());
                    url += "&cIdOrder=" + (soReleaseOrder.ObjectId <= 0 ? string.Empty : soReleaseOrder.ObjectId.ToString());
                    url += "&cIdSupplierLocation=" + (slReleaseSupplier.ObjectId <= 0 ? string.Empty : slReleaseSupplier.ObjectId.ToString());
                    url += "&cIdCustomerLocation=" + (slReleaseCustomer.ObjectId <= 0 ? string.Empty : slReleaseCustomer.ObjectId.ToString());
                    url += "&cIdOriginLocation=" + (slReleaseOrigin.ObjectId <= 0 ? string.Empty : slReleaseOrigin.ObjectId.ToString());
                    url += "&cIdDestinationLocation=" + (slReleaseDestination.ObjectId <= 0 ? string.Empty : slReleaseDestination.ObjectId.ToString());
                    // Throws if the session holds no IdCompania entry, because ToString is called
                    // on the session value directly.
                    url += "&cIdCompany=" + Session["IdCompania"].ToString();
                    // The culture sent to the report comes from the resource string
                    // CultureNameShort, not from the Cultura argument, which was discarded when
                    // the url was rebuilt.
                    url += "&cCulture=" + Resources.SupplyTrack.CultureNameShort;

                    CultureInfo ci = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString(), true);

                    // Same blank-or-yyyy/MM/dd rule as the other date boxes, applied to the
                    // release date range.
                    url += "&cInitialDate=" + (!(txtInitialDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInitialDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(txtEndDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // Status and history options apply only to report 18. Report 17 leaves them
                    // out of the query string altogether.
                    if (cmbReportes.SelectedValue.ToString() == "18")
                    {
                        url += "&cStatus=" + ddlReleaseStatus.SelectedValue;
                        // Sends the negation of the history checkbox, and a bool concatenates as
                        // "True" or "False". A checked box therefore gives "&cShowLast=False".
                        url += "&cShowLast=" + !ckbHistory.Checked;
                    }
                    CargaReporte(url, false,"");
                    return;

                case "31": //Excepciones de Transporte
                    // Cause, causative and critical filters are sent as the raw dropdown values,
                    // with no sentinel check, unlike the search controls.
                    url += "&Cause=" + ddlCauseException.SelectedValue;
                    url += "&Causative=" + ddlCausativeException.SelectedValue;
                    url += "&Critico=" + ddlCriticoException.SelectedValue;
                    url += "&FechaIni=" + (!(txtFromExceptionDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromExceptionDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtToExceptionDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToExceptionDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "33": //Lista de Ordenes de Compra
                    url += "&cIdProveeedor=" + (CtrlSearchSupplierPO.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierPO.ObjectId.ToString());
                    // The order number is trimmed before it is sent. Blank input sends an empty
                    // value.
                    url += "&cnumeroOrden=" + (!(TextBoxPurchasOrderNo.Text.Trim() == string.Empty) ? TextBoxPurchasOrderNo.Text.Trim() : string.Empty);
                    url += "&cFecOrdenIni=" + (!(TextBoxInitDatePO.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxInitDatePO.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cFecOrdenIni=" + (!(TextBoxEndDatePO.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxEndDatePO.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // Active and purchase flags pass through as the dropdowns' selected values.
                    url += "&cActivo=" + cmbActive.SelectedValue;
                    url += "&cCompra=" + cmbPurchase.SelectedValue;
                    CargaReporte(url, false, "");
                    return;

                case "22": //Parte y Proveedor Activo
                    // Report 22 takes supplier, part and order ids, plus three date ranges (order,
                    // term and delivery), each sent as an Ini/Fin pair.
                    url += "&IdProveedor=" + (CtrlActiveItemsSearchSupplierEntity.ObjectId <= 0 ? string.Empty : CtrlActiveItemsSearchSupplierEntity.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlActiveItemsSearchCostPart.ObjectId <= 0 ? string.Empty : CtrlActiveItemsSearchCostPart.ObjectId.ToString());
                    url += "&IdOrden=" + (CtrlActiveItemsSearchCostOrder.ObjectId <= 0 ? string.Empty : CtrlActiveItemsSearchCostOrder.ObjectId.ToString());
                    url += "&OrderDateIni=" + (!(txtDateActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtDateActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&OrderDateFin=" + (!(txtToDateActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToDateActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&TermDateIni=" + (!(txtTermActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtTermActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&TermDateFin=" + (!(txtToTermActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToTermActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&DeliveryDateIni=" + (!(txtDeliveryActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtDeliveryActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&DeliveryDateFin=" + (!(txtToDeliveryActItemSupply.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToDeliveryActItemSupply.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The order type is sent as the raw dropdown value.
                    url += "&Type=" + ddlItemsActiveSupplierOrderType.SelectedValue;
                    CargaReporte(url, false, "");
                    return;
                case "36": //Reporte de Ordenes de Compra por Planner
                    // Report 36 filters by order and supplier ids and by creation and delivery
                    // date ranges.
                    url += "&idOrdenCompra=" + (CtrlSearchOrderClasification.ObjectId <= 0 ? string.Empty : CtrlSearchOrderClasification.ObjectId.ToString());
                    url += "&idSupplier=" + (CtrlSearchSupplierOrderClasification.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierOrderClasification.ObjectId.ToString());
                    url += "&fromCreationDate=" + (!(txtFromOrderCreation.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromOrderCreation.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&toCreationDate=" + (!(txtToOrderCreation.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToOrderCreation.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&fromDeliveryDate=" + (!(txtFromOrderDeliveryDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromOrderDeliveryDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&toDeliveryDate=" + (!(txtToOrderDeliveryDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToOrderDeliveryDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // Active, spot-buy and order-type flags are raw dropdown values, so whatever
                    // the option value is, including any "all" option, goes through unchanged.
                    url += "&activo=" + ddlOrderActive.SelectedValue;
                    url += "&spotBuy=" + ddlSpotBuyOrder.SelectedValue;

                    url += "&type=" + ddlOrderType.SelectedValue;
                    CargaReporte(url, false, "");
                    return;

                case "37": //Parte por Proveedor
                    // Report 37 needs nothing beyond part and supplier ids. Both are optional and
                    // sent empty when unselected.
                    url += "&cIdPart=" + (CtrlSearchPart.ObjectId <= 0 ? string.Empty : CtrlSearchPart.ObjectId.ToString());
                    url += "&cIdSupplier=" + (CtrlSearchSupplier.ObjectId <= 0 ? string.Empty : CtrlSearchSupplier.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "39": //Rating de Proveedores
                    // The supplier parameter name is spelled "cIdSuppliert" and must match
                    // whatever name the report reads.
                    url += "&cIdSuppliert=" + (CtrlSearchSupplierRating.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierRating.ObjectId.ToString());
                    url += "&cStartDate=" + (!(TextBoxIniDateRating.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxIniDateRating.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(TextBoxEndDateRating.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxEndDateRating.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "40": //proveedor moneda
                    url += "&IdProveedor=" + (CtrlSearchSupplierEntity.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierEntity.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchCostPart.ObjectId <= 0 ? string.Empty : CtrlSearchCostPart.ObjectId.ToString());
                    url += "&IdOrden=" + (CtrlSearchCostOrder.ObjectId <= 0 ? string.Empty : CtrlSearchCostOrder.ObjectId.ToString());
                    // int.Parse throws on an empty or non-numeric value. A currency value of zero
                    // or less is sent empty, and any positive value is sent as the original
                    // string.
                    url += "&IdMoneda=" + (int.Parse(ddlCurrency.SelectedValue) <= 0 ? string.Empty : ddlCurrency.SelectedValue);
                    CargaReporte(url, false, "");
                    return;

                case "46": //Tasa de cambio de Facturas
                    // An alert appears only when both date boxes are empty, so one date is enough
                    // to load. This check compares Text without trimming, while the parameters
                    // below trim, so a box holding only spaces passes here and is then sent empty.
                    if (txtInitial.Text.Equals(string.Empty) && txtFinal.Text.Equals(string.Empty))
                        ScriptManager.RegisterStartupScript(this, typeof(Page), Guid.NewGuid().ToString(), "alert('" + Resources.SupplyTrack.EnterDates + "');", true);
                    else
                    {
                        url += "&cr_FechaInicial=" + (!(txtInitial.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInitial.Text).ToString("yyyy/MM/dd") : string.Empty);
                        url += "&cr_FechaFinal=" + (!(txtFinal.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFinal.Text).ToString("yyyy/MM/dd") : string.Empty);
                        url += "&cSupplierNumber=" + (searchSupplier.ObjectId <= 0 ? string.Empty : searchSupplier.ObjectId.ToString());
                        url += "&cOrderNumber=" + (searchOrder.ObjectId <= 0 ? string.Empty : searchOrder.ObjectId.ToString());
                        CargaReporte(url, false, "");
                    }
                    // Both branches end here, so report 46 never reaches the generic loop, whether
                    // or not it was loaded.
                    return;

                case "47": //Forecast de proveedores
                    url += "&IdPart=" + (ctrlSearchPartForecast.ObjectId <= 0 ? string.Empty : ctrlSearchPartForecast.ObjectId.ToString());
                    url += "&IdSupplier=" + (ctrlSearchSupplierForecast.ObjectId <= 0 ? string.Empty : ctrlSearchSupplierForecast.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "48": //Spot Buy
                    url += "&IdSupplier=" + (CtrlSearchSupplierSpotBuy.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierSpotBuy.ObjectId.ToString());
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderSpotBuy.ObjectId <= 0 ? string.Empty : CtrlSearchOrderSpotBuy.ObjectId.ToString());
                    // The buyer counts as unselected when the box text is empty, or when valueID
                    // is "0" or empty. In all three cases an empty value is sent, and otherwise
                    // valueID is sent. The same three-part test is used for the other planner and
                    // buyer boxes in this method.
                    url += "&Buyer=" + (string.IsNullOrEmpty(ddlSpotBuyOrderBuyer.Text) || ddlSpotBuyOrderBuyer.valueID == "0" || string.IsNullOrEmpty(ddlSpotBuyOrderBuyer.valueID) ? string.Empty : ddlSpotBuyOrderBuyer.valueID);
                    url += "&FechaIniCreacion=" + (!(txtIniCreacionOrden.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtIniCreacionOrden.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinCreacion=" + (!(txtFinCreacionOrden.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFinCreacionOrden.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&OrderType=" + ddlOrderTypeSpotBuy.SelectedValue;
                    url += "&Activo=" + ddlPOClasificationSpotBuy.SelectedValue;
                    url += "&SpotBuy=" + ddlSpotBuy.SelectedValue;
                    // Order type, active flag, spot-buy flag and cause are all raw dropdown
                    // values.
                    url += "&IdCause=" + ddlCauseSpotBuy.SelectedValue;
                    CargaReporte(url, false, "");
                    return;

                case "49": //Movimientos del Proveedor
                    url += "&IdProveedor=" + (CtrlSearchSupplierPOMovement.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierPOMovement.ObjectId.ToString());
                    // Report 49 takes one supplier and one date, the date formatted like the
                    // ranges elsewhere.
                    url += "&Date=" + (!(TextBoxDateMovement.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxDateMovement.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "35": //Resumen diario de pedidos en Espera
                    // The warehouse is sent by ReferenceNumber with no ObjectId check, so an
                    // unselected control sends whatever ReferenceNumber holds.
                    url += "&NumeroAlmacen=" + ctrlSearchLocationDailyBack.ReferenceNumber;
                    url += "&Planner=" + (string.IsNullOrEmpty(cmbPlannerDailyBack.Text) || cmbPlannerDailyBack.valueID == "0" || string.IsNullOrEmpty(cmbPlannerDailyBack.valueID) ? string.Empty : cmbPlannerDailyBack.valueID);
                    CargaReporte(url, false, "");
                    return;

                case "51": //Lead Time
                    url += "&cStartDate=" + (!(TextBoxStartDateLeadTime.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxStartDateLeadTime.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(TextBoxEndDateLeadTime.Text.Trim() == string.Empty) ? Convert.ToDateTime(TextBoxEndDateLeadTime.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdProveedor=" + (CtrlSearchSupplierEntityLeadTime.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierEntityLeadTime.ObjectId.ToString());
                    url += "&cIdParte=" + (CtrlSearchPartLeadTime.ObjectId <= 0 ? string.Empty : CtrlSearchPartLeadTime.ObjectId.ToString());
                    // An empty selected value sends empty. Otherwise SelectedItem.Value is sent,
                    // which is the same string as SelectedValue.
                    url += "&UnidadTiempo=" + (cmbUnitTime.SelectedValue.Length <= 0 ? string.Empty : cmbUnitTime.SelectedItem.Value);
                    CargaReporte(url, false, "");
                    return;

                case "52": //Leadtime Planner
                    url += "&Planeador=" + (string.IsNullOrEmpty(cmbSearchPlanner.Text) || cmbSearchPlanner.valueID == "0" || string.IsNullOrEmpty(cmbSearchPlanner.valueID) ? string.Empty : cmbSearchPlanner.valueID);
                    url += "&IdProveedor=" + (CtrlSearchSupplierCR.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierCR.ObjectId.ToString());
                    // The rejected-parts flag passes straight from the dropdown.
                    url += "&BandRechazo=" + ddlBandRejectedParts.SelectedValue;
                    url += "&IdParte=" + (CtrlSearchPartModelCR.ObjectId <= 0 ? string.Empty : CtrlSearchPartModelCR.ObjectId.ToString());
                    // The selection check uses ObjectId, but the value sent is ReferenceNumber, so
                    // a selected warehouse is sent by its reference rather than its id.
                    url += "&Almacen=" + (ctrlSearchWarehouse.ObjectId <= 0 ? string.Empty : ctrlSearchWarehouse.ReferenceNumber);
                    CargaReporte(url, false, "");
                    return;

                case "53": //ESTATUS EXPADICIONES
                    // Report 53 takes purchase order, part, release and supplier, each by ObjectId
                    // with zero or less sent empty.
                    url += "&PO=" + (CtrlSearchPurchaseOrder.ObjectId <= 0 ? string.Empty : CtrlSearchPurchaseOrder.ObjectId.ToString());
                    url += "&PartNumber=" + (CtrlSearchExpeditionPart.ObjectId <= 0 ? string.Empty : CtrlSearchExpeditionPart.ObjectId.ToString());
                    url += "&ReleaseId=" + (CtrlSearchExpeditionRelease.ObjectId <= 0 ? string.Empty : CtrlSearchExpeditionRelease.ObjectId.ToString());
                    url += "&SupplierN=" + (CtrlSearchExpeditionSupplier.ObjectId <= 0 ? string.Empty : CtrlSearchExpeditionSupplier.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "55": //PRÓXIMAS ENTREGAS A PROVEEDORES              
                    url += "&IdProveedor=" + (CtrlSearchUpcomingSupplierDeliveries.ObjectId <= 0 ? string.Empty : CtrlSearchUpcomingSupplierDeliveries.ObjectId.ToString());
                    url += "&Release=" + (CtrlSearchReleaseUpcomingDeliveries.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseUpcomingDeliveries.ObjectId.ToString());
                    url += "&FechaIni=" + (!(txtStartUpcomingDeliveries.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartUpcomingDeliveries.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtEndUpcomingDeliveries.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndUpcomingDeliveries.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // Days is sent as the untrimmed text when the trimmed text is non-blank. It is
                    // not parsed as a number here.
                    url += "&Dias=" + (!(txtDays.Text.Trim() == string.Empty) ? txtDays.Text : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "58": //  BL Undermonthcoverage 
                    url += "&cStartDate=" + (!(txtStartDateBLUnderOver.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateBLUnderOver.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(txtEndDateBLUnderOver.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateBLUnderOver.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The shipment status follows the same empty-or-SelectedItem rule as the other
                    // status dropdowns.
                    url += "&ShipmentStatus=" + (cmbStatusBLUnderOver.SelectedValue.Length <= 0 ? string.Empty : cmbStatusBLUnderOver.SelectedItem.Value);
                    url += "&IdInvoice=" + (ssiInvoiceBLUnderOver.ObjectId <= 0 ? string.Empty : ssiInvoiceBLUnderOver.ObjectId.ToString());
                    // The series text is tested trimmed but sent untrimmed, so surrounding spaces
                    // reach the report.
                    url += "&Serie=" + (!(txtSerieInvoiceBLUnderOver.Text.Trim() == string.Empty) ? txtSerieInvoiceBLUnderOver.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateBLUnderOver.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateBLUnderOver.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (ssiTemporaryBLUnderOver.ObjectId <= 0 ? string.Empty : ssiTemporaryBLUnderOver.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "59": //BL Incoming                
                    url += "&cStartDate=" + (!(txtStartDateBLIncomming.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateBLIncomming.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(txtEndDateBLIncomming.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateBLIncomming.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoice=" + (ssiInvoiceBLIncomming.ObjectId <= 0 ? string.Empty : ssiInvoiceBLIncomming.ObjectId.ToString());
                    url += "&IdOrder=" + (ssoOrderBLIncomming.ObjectId <= 0 ? string.Empty : ssoOrderBLIncomming.ObjectId.ToString());
                    url += "&IdRelease=" + (ssrReleaseBLIncomming.ObjectId <= 0 ? string.Empty : ssrReleaseBLIncomming.ObjectId.ToString());
                    url += "&IdPart=" + (sspPartModelBLIncomming.ObjectId <= 0 ? string.Empty : sspPartModelBLIncomming.ObjectId.ToString());
                    url += "&IdBL=" + (ssbBLIncomming.ObjectId <= 0 ? string.Empty : ssbBLIncomming.ObjectId.ToString());
                    url += "&IdCarrier=" + (sseCarrierBLIncomming.ObjectId <= 0 ? string.Empty : sseCarrierBLIncomming.ObjectId.ToString());
                    url += "&IdShipper=" + (sshShipNameBLIncomming.ObjectId <= 0 ? string.Empty : sshShipNameBLIncomming.ObjectId.ToString());
                    url += "&IdShipperCity=" + (searchOrigin.ObjectId <= 0 ? string.Empty : searchOrigin.ObjectId.ToString());
                    // "-1" is the dropdown's no-selection value and becomes an empty parameter.
                    // Any other value is sent as is.
                    url += "&IdTransportType=" + (ddlTransportTypeIncoming.SelectedValue != "-1" ? ddlTransportTypeIncoming.SelectedValue : string.Empty);
                    url += "&Serie=" + (!(txtSerieInvoiceBLIncomming.Text.Trim() == string.Empty) ? txtSerieInvoiceBLIncomming.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateBLIncomming.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateBLIncomming.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (ssiTemporaryInvoiceBLIncomming.ObjectId <= 0 ? string.Empty : ssiTemporaryInvoiceBLIncomming.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "61": // SUPPLIER ANNUAL PURCHASES

                    // Report 61 filters by supplier, part and a start/end range, using the
                    // lower-case parameter names fechaini and fechafin.
                    url += "&IdProveedor=" + (CtrlSearchSupplierAnnualPurchase.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierAnnualPurchase.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartAnnualPurchases.ObjectId <= 0 ? string.Empty : CtrlSearchPartAnnualPurchases.ObjectId.ToString());
                    url += "&fechaini=" + (!(txtStartAnnualPurchases.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartAnnualPurchases.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&fechafin=" + (!(txtEndAnnualPurchases.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndAnnualPurchases.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "44": // REPORTE DE REL. PAGO PROVEEDOR RECHAZO REL. PAGO PROVEEDOR

                    // Report 44 takes one release id and three date ranges: created, accepted and
                    // authorized.
                    url += "&IdRelease=" + (CtrlSearchReleaseStatus.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseStatus.ObjectId.ToString());
                    url += "&FechaIniCreacion=" + (!(txtStartDateCreated.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateCreated.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinCreacion=" + (!(txtEndDateCreated.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateCreated.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIniAceptado=" + (!(txtStartDateAccepted.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateAccepted.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinAceptado=" + (!(txtEndDateAccepted.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateAccepted.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIniAutorizado=" + (!(txtStartDateAuthorized.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateAuthorized.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinAutorizado=" + (!(txtEndDateAuthorized.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateAuthorized.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "63": //  Partes Clasificadas como Critica

                    // Report 63 returns here after one CargaReporte call, so the contadorEmpty
                    // check in the final switch does not run on this path.
                    url += "&cStartDate=" + (!(txtStartDateCriticalRejectedParts.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateCriticalRejectedParts.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(txtEndDateCriticalRejectedParts.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateCriticalRejectedParts.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdSupplier=" + (sseSupplierCriticalRejectedParts.ObjectId <= 0 ? string.Empty : sseSupplierCriticalRejectedParts.ObjectId.ToString());
                    url += "&cIdPart=" + (sspPartModelCriticalRejectedParts.ObjectId <= 0 ? string.Empty : sspPartModelCriticalRejectedParts.ObjectId.ToString());
                    // The status dropdown is sent empty when no value is selected. Otherwise its
                    // selected item's value is sent.
                    url += "&Status=" + (cmbStatusCriticalRejectedParts.SelectedValue.Length <= 0 ? string.Empty : cmbStatusCriticalRejectedParts.SelectedItem.Value);
                    url += "&Planner=" + (txtPlanner.Text != string.Empty.Trim() ? txtPlanner.Text : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "65": //  OUTGOING INVOICES REPORTS

                    // Report 65 uses its own set of Outgoing search controls. All are sent as ids,
                    // with zero or less sent empty.
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchOrderOutgoing.ObjectId.ToString());
                    url += "&IdRelease=" + (CtrlSearchReleaseOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseOutgoing.ObjectId.ToString());
                    url += "&IdFactura=" + (CtrlSearchInvoiceOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceOutgoing.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartModelOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchPartModelOutgoing.ObjectId.ToString());
                    url += "&IdBl=" + (CtrlSearchBLOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchBLOutgoing.ObjectId.ToString());
                    url += "&IdShipper=" + (CtrlSearchEntityOutgoing.ObjectId <= 0 ? string.Empty : CtrlSearchEntityOutgoing.ObjectId.ToString());
                    url += "&IdShip=" + (CtrlSearchShip.ObjectId <= 0 ? string.Empty : CtrlSearchShip.ObjectId.ToString());
                    // The equipment number is tested trimmed and sent untrimmed when present.
                    url += "&NumeroEquipo=" + (!(txtNumEquipo.Text.Trim() == string.Empty) ? txtNumEquipo.Text : string.Empty);
                    url += "&IdCarrier=" + (ctrlOutgoingCarrier.ObjectId <= 0 ? string.Empty : ctrlOutgoingCarrier.ObjectId.ToString());
                    // "-1" means no transport type and is sent empty, as in report 59.
                    url += "&IdTransportType=" + (ddlTransportTypeOutgoing.SelectedValue != "-1" ? ddlTransportTypeOutgoing.SelectedValue : string.Empty);
                    url += "&Serie=" + (!(txtSerieInvoiceOutgoing.Text.Trim() == string.Empty) ? txtSerieInvoiceOutgoing.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateOutgoing.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateOutgoing.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (ssiTemporaryOutgoing.ObjectId <= 0 ? string.Empty : ssiTemporaryOutgoing.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "66": //   PART NUMBER INVENTARY AMBASSADOR

                    // Report 66 takes a single optional part id.
                    url += "&IdPart=" + (SupplyTrackSearchPartModel1.ObjectId <= 0 ? string.Empty : SupplyTrackSearchPartModel1.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "67":
                    // A pickup request id is required. Below 1, an alert is shown and nothing is
                    // loaded.
                    if (CtrlCarrierTrafficPickupRequest.ObjectId < 1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), Guid.NewGuid().ToString(), "alert('" + Resources.SupplyTrack.EnterPickupRequest + "');", true);
                        return;
                    }

                    // After the guard, ObjectId is at least 1, so the id branch of this
                    // conditional is the one taken.
                    url += "&IdPickupRequest=" + (CtrlCarrierTrafficPickupRequest.ObjectId <= 0 ? string.Empty : CtrlCarrierTrafficPickupRequest.ObjectId.ToString());
                    // The extra parameter goes onto a copy, but url is not used afterward, so the
                    // copy is what CargaReporte receives.
                    var finalUrlPicupR = url;

                    // Joins four appSettings values into one rDomainName value. A missing key
                    // returns null, and null concatenates as empty. Because nothing is encoded,
                    // the "&returnUrl=" part reads as a separate parameter of the outer query
                    // string, and the "?siteName=" part stays inside rDomainName.
                    finalUrlPicupR += "&rDomainName=" +  ConfigurationManager.AppSettings["BRIMELORSite"]
                                + ConfigurationManager.AppSettings["ValidationPageBRIMELOR"] + "?siteName=" + ConfigurationManager.AppSettings["DirSitio"] 
                                + "&returnUrl=" + ConfigurationManager.AppSettings["ReturnURL"];
                    CargaReporte(finalUrlPicupR, false, "");

                    return;

                case "68":
                    // A cargo release id is required. Below 1, an alert is shown and the method
                    // returns without loading.
                    if (scrCargoReleaseRejected.ObjectId < 1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), Guid.NewGuid().ToString(), "alert('" + Resources.SupplyTrack.EnterCargoRelease + "');", true);
                        return;
                    }

                    url += "&IdCargoRelease=" + (scrCargoReleaseRejected.ObjectId <= 0 ? string.Empty : scrCargoReleaseRejected.ObjectId.ToString());
                    // The authorized filter is sent empty when nothing is selected. Otherwise the
                    // selected item's value is sent.
                    url += "&Authorized=" + (cmbAuthorizedRejectedCargoRelease.SelectedValue.Length <= 0 ? string.Empty : cmbAuthorizedRejectedCargoRelease.SelectedItem.Value);
                    CargaReporte(url, false, "");

                    return;

                case "50":   //   PART NUMBER TRANSIT LOG 

                    // Report 50 takes one optional part id.
                    url += "&IdPart=" + (sspTransitLogPartSearch.ObjectId <= 0 ? string.Empty : sspTransitLogPartSearch.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "71": // Invoice With late/early release

                    // Report 71 combines invoice, part, order, release, max/min event and BL ids
                    // with four date ranges: release, max, pickup and general.
                    url += "&IdFactura=" + (CtrlSearchInvoiceLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceLateEarly.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartModelLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchPartModelLateEarly.ObjectId.ToString());
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchOrderLateEarly.ObjectId.ToString());
                    url += "&IdRelease=" + (CtrlSearchReleaseLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseLateEarly.ObjectId.ToString());
                    url += "&EventoMaxMin=" + (CtrlSearchMaxMinEventLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchMaxMinEventLateEarly.ObjectId.ToString());
                    url += "&idBL=" + (CtrlSearchBLLateEarly.ObjectId <= 0 ? string.Empty : CtrlSearchBLLateEarly.ObjectId.ToString());
                    url += "&FechaIniRel=" + (!(txtFromRelEvent.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromRelEvent.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinRel=" + (!(txtToRelEvent.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToRelEvent.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIniMax=" + (!(txtFromMaxDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromMaxDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinMax=" + (!(txtToMaxDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToMaxDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIniPick=" + (!(txtFromPickupDateEvent.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromPickupDateEvent.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinPick=" + (!(txtToPickupDateEvent.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToPickupDateEvent.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIni=" + (!(txtStartDateLateEarly.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateLateEarly.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtEndDateLateEarly.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateLateEarly.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The status dropdown value is sent raw, with no sentinel check.
                    url += "&Status=" + dropDownStatus.SelectedValue;
                    url += "&Serie=" + (!(txtSerieInvoiceLateEarly.Text.Trim() == string.Empty) ? txtSerieInvoiceLateEarly.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateLateEarly.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateLateEarly.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (ssiTemporaryLateEarly.ObjectId <= 0 ? string.Empty : ssiTemporaryLateEarly.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "72": //INPUT INVENTORIES REPORT
                    // Report 72 uses the WMSReception search controls. The temporary-invoice id
                    // comes from a separate control.
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchOrderWMSReception.ObjectId.ToString());
                    url += "&IdRelease=" + (CtrlSearchReleaseWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseWMSReception.ObjectId.ToString());
                    url += "&IdFactura=" + (CtrlSearchInvoiceWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceWMSReception.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartModelWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchPartModelWMSReception.ObjectId.ToString());
                    url += "&IdBl=" + (CtrlSearchBLWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchBLWMSReception.ObjectId.ToString());
                    url += "&IdReception=" + (CtrlSearchWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchWMSReception.ObjectId.ToString());
                    url += "&FechaIni=" + (!(txtFromWMSReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromWMSReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtToWMSReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToWMSReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&Serie=" + (!(txtSerieInvoiceWMSReception.Text.Trim() == string.Empty) ? txtSerieInvoiceWMSReception.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateWMSReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateWMSReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (CtrlSearchInvoiceTemporaryWMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceTemporaryWMSReception.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "73": //RECEIPT YMS REPORT                
                    // Report 73 takes an optional reception id and two date ranges, one for
                    // reception and one for departure ("Out").
                    url += "&IdYMSReception=" + (CtrlSearchYMSReception.ObjectId <= 0 ? string.Empty : CtrlSearchYMSReception.ObjectId.ToString());
                    url += "&FechaIni=" + (!(txtFromYMSReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromYMSReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtToYMSReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToYMSReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaIniOut=" + (!(txtFromOutReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromOutReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFinOut=" + (!(txtToOutReception.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToOutReception.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "74": //PREMIUM FREIGHT
                    // Report 74 filters by invoice, order, BL, series, invoice date and temporary
                    // invoice.
                    url += "&IdInvoice=" + (CtrlSearchInvoicePremium.ObjectId <= 0 ? string.Empty : CtrlSearchInvoicePremium.ObjectId.ToString());
                    url += "&IdOrder=" + (CtrlSearchOrderPremium.ObjectId <= 0 ? string.Empty : CtrlSearchOrderPremium.ObjectId.ToString());
                    url += "&IdBL=" + (CtrlSearchBLPremium.ObjectId <= 0 ? string.Empty : CtrlSearchBLPremium.ObjectId.ToString());
                    url += "&Serie=" + (!(txtSeriePremium.Text.Trim() == string.Empty) ? txtSeriePremium.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDatePremium.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDatePremium.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (CtrlSearchInvoiceTemporaryPremium.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceTemporaryPremium.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "75": //SUPPLIER ASPERA PAYMENT REPORT (MONTHLY)
                    // Reports 75 and 76 read the same supplier, part and year controls and send
                    // identical parameters. Only the Reporte key in the base string tells them
                    // apart.
                    url += "&IdProveedor=" + (CtrlSearchSupplierASP.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierASP.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartASP.ObjectId <= 0 ? string.Empty : CtrlSearchPartASP.ObjectId.ToString());
                    // The year is sent as the raw text with no numeric check. The parameter name
                    // contains a non-ASCII letter and is concatenated without encoding.
                    url += "&Año=" + (txtYear.Text != string.Empty ? txtYear.Text : string.Empty);

                    CargaReporte(url, false, "");
                    return;

                case "76": //SUPPLIER ASPERA PAYMENT REPORT (DETAILED)
                    url += "&IdProveedor=" + (CtrlSearchSupplierASP.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierASP.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartASP.ObjectId <= 0 ? string.Empty : CtrlSearchPartASP.ObjectId.ToString());
                    url += "&Año=" + (txtYear.Text != string.Empty ? txtYear.Text : string.Empty);

                    CargaReporte(url, false, "");
                    return;

                case "77": //Shipments without Service Invoice
                    // Report 77 filters by BL, pedimento, document type and a date range. The
                    // document type is the raw dropdown value.
                    url += "&IdBL=" + (CtrlSearchBLWithOutServiceInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchBLWithOutServiceInvoice.ObjectId.ToString());
                    url += "&IdPedimento=" + (CtrlSearchPedimentoWithOutServiceInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchPedimentoWithOutServiceInvoice.ObjectId.ToString());
                    url += "&TipoDocumento=" + ddlDocumentType.SelectedValue;
                    url += "&FechaIni=" + (!(txtFromWithOutServiceInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromWithOutServiceInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtToWithOutServiceInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToWithOutServiceInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    CargaReporte(url, false, "");
                    return;

                case "78": //TRANSIT INVOICES BY PART NUMBER
                    // Report 78 takes one optional part id.
                    url += "&IdParte=" + (CtrlSearchPartTransitInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchPartTransitInvoice.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "79": //AFFIDAVIT REPORT
                    url += "&IdOriginEntity=" + (ctrlSearchVendor.ObjectId <= 0 ? string.Empty : ctrlSearchVendor.ObjectId.ToString());
                    // The affidavit filter is three-way, as in report 5: item 0 sends 0, item 1
                    // sends 1, and anything else sends 2.
                    if (rblTypeAff.Items[0].Selected)
                    {
                        url += "&@AffFilter=0";
                    }
                    else if (rblTypeAff.Items[1].Selected)
                    {
                        url += "&@AffFilter=1";
                    }
                    else
                    {
                        url += "&@AffFilter=2";
                    }

                    url += "&IdPartCompany=" + (spmPartModelAffidavit.ObjectId <= 0 ? string.Empty : spmPartModelAffidavit.ObjectId.ToString());
                    // The HTS texts are trimmed and always written, so empty boxes give empty
                    // parameters.
                    url += "&HtsOrigin=" + txtHTSOriginAffidavit.Text.Trim();
                    url += "&HtsDestiny=" + txtHTSDestinyAffidavit.Text.Trim();
                    url += "&StartDate=" + (!(txtStartDateAffidavit.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateAffidavit.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&EndDate=" + (!(txtEndDateAffidavit.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateAffidavit.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // int.Parse throws when the country value is not numeric. Zero or less is sent
                    // empty.
                    url += "&IdOriginCountryPrimary=" + (int.Parse(ddlOriginCountryPrimaryAffidavit.SelectedValue.ToString()) <= 0 ? string.Empty : ddlOriginCountryPrimaryAffidavit.SelectedValue.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "80": //DIFFERENCES B/W FINANCIAL STATEMENTS             
                    // Report 80 filters by order, invoice and reception ids, a date range, an
                    // order type and the usual invoice series, date and temporary-invoice trio.
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderDIferencia.ObjectId <= 0 ? string.Empty : CtrlSearchOrderDIferencia.ObjectId.ToString());
                    url += "&IdFactura=" + (CtrlSearchInvoiceDiferencia.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceDiferencia.ObjectId.ToString());
                    url += "&IdReception=" + (CtrlSearchReceptionDiferencia.ObjectId <= 0 ? string.Empty : CtrlSearchReceptionDiferencia.ObjectId.ToString());
                    url += "&FechaIni=" + (!(txtFromDiferencia.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromDiferencia.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&FechaFin=" + (!(txtToDiferencia.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToDiferencia.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&Tipo=" + ddlOrderTypeDifference.SelectedValue;
                    url += "&Serie=" + (!(txtSerieInvoiceDiferencia.Text.Trim() == string.Empty) ? txtSerieInvoiceDiferencia.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateDiferencia.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateDiferencia.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (CtrlSearchInvoiceTemporaryDiferencia.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceTemporaryDiferencia.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "62": //Reportes de Estatus de Factura
                    // Report 62 takes an invoice, a date range, a supplier, an ERP status, a
                    // series and a temporary-invoice id.
                    url += "&IdInvoice=" + (CtrlTrackSearchStatusInvoice.ObjectId <= 0 ? string.Empty : CtrlTrackSearchStatusInvoice.ObjectId.ToString());
                    url += "&StartDate=" + (!(txtFromStatusInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromStatusInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&EndDate=" + (!(txtToStatusInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToStatusInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdSupplier=" + (CtrlSearchSupplierStatusInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierStatusInvoice.ObjectId.ToString());
                    // The status is sent empty when the selected value is empty. Otherwise the
                    // selected item's value is sent.
                    url += "&StatusInvoiceERP=" + (ddlStatusInvoice.SelectedValue.Length <= 0 ? string.Empty : ddlStatusInvoice.SelectedItem.Value);
                    url += "&Serie=" + (!(txtSerieInvoiceStatus.Text.Trim() == string.Empty) ? txtSerieInvoiceStatus.Text : string.Empty);
                    url += "&IdInvoiceTemp=" + (CtrlSearchStatusInvoiceTemporary.ObjectId <= 0 ? string.Empty : CtrlSearchStatusInvoiceTemporary.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "82": //Reporte de Rel. sin factura
                    // Report 82 takes a date range, a supplier and a part.
                    url += "&StartDate=" + (!(txtStartDateReleaseWithoutInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtStartDateReleaseWithoutInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&EndDate=" + (!(txtEndDateReleaseWithoutInvoice.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtEndDateReleaseWithoutInvoice.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdSupplier=" + (CtrlSearchSupplierReleaseWithoutInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierReleaseWithoutInvoice.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartModelReleaseWithoutInvoice.ObjectId <= 0 ? string.Empty : CtrlSearchPartModelReleaseWithoutInvoice.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "83": //Reporte Status de Pago de Proveedor
                    // Report 83 takes a single optional supplier id.
                    url += "&IdSupplier=" + (SupplyTrackSearchEntitySupplier.ObjectId <= 0 ? string.Empty : SupplyTrackSearchEntitySupplier.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "84": //Diferencias de cantidad en Ordenes
                    // Report 84 filters by order, supplier, part, carrier, release and invoice
                    // ids, plus the planner, series, invoice date and temporary invoice.
                    url += "&IdOrdenCompra=" + (CtrlSearchOrderQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchOrderQtyDifference.ObjectId.ToString());
                    url += "&IdProveedor=" + (CtrlSearchSupplierQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchSupplierQtyDifference.ObjectId.ToString());
                    url += "&IdParte=" + (CtrlSearchPartQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchPartQtyDifference.ObjectId.ToString());
                    url += "&Idtransportista=" + (CtrlSearchCarrierQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchCarrierQtyDifference.ObjectId.ToString());
                    url += "&IdRelease=" + (CtrlSearchReleaseQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchReleaseQtyDifference.ObjectId.ToString());
                    url += "&IdFactura=" + (CtrlSearchInvoiceQtyDifference.ObjectId <= 0 ? string.Empty : CtrlSearchInvoiceQtyDifference.ObjectId.ToString());
                    // The planner follows the same three-part unselected test as the buyer in
                    // report 48.
                    url += "&Planner=" + (string.IsNullOrEmpty(ddlPlannerQtyDifference.Text) || ddlPlannerQtyDifference.valueID == "0" || string.IsNullOrEmpty(ddlPlannerQtyDifference.valueID) ? string.Empty : ddlPlannerQtyDifference.valueID);
                    url += "&Serie=" + (!(txtSerieInvoiceQtyDifference.Text.Trim() == string.Empty) ? txtSerieInvoiceQtyDifference.Text : string.Empty);
                    url += "&InvoiceDate=" + (!(txtInvoiceDateQtyDifference.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtInvoiceDateQtyDifference.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&IdInvoiceTemp=" + (ssiTemporaryQtyDifference.ObjectId <= 0 ? string.Empty : ssiTemporaryQtyDifference.ObjectId.ToString());
                    CargaReporte(url, false, "");
                    return;

                case "69": //Estado de Cuenta
                    url += "&fechainicial=" + (!(txtFechaInicial.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The literal "01" in the format pins the day, so this sends the first day of
                    // the start date's month. A start date in month 07 gives yyyy/07/01.
                    url += "&fechainicialmes=" + (!(txtFechaInicial.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyy/MM/01") : string.Empty);
                    url += "&fechafinal=" + (!(txtFechaFinal.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The account id is read from the control's Value and sent as is, with no
                    // empty check.
                    url += "&idcuenta=" + txtIdCuenta.Value;
                    // The report's labels travel as rXxx parameters holding localized resource
                    // text, as in report 18.
                    url += "&rTituloInforme=" + Resources.SupplyTrack.StatementofAccount;
                    url += "&rAgenteAduanal=" + Resources.SupplyTrack.CustomsBroker;
                    url += "&rNumeroCuenta=" + Resources.SupplyTrack.AccountNumber;
                    url += "&rBanco=" + Resources.SupplyTrack.Bank;
                    url += "&rSucursal=" + Resources.SupplyTrack.Branch;
                    url += "&rMoneda=" + Resources.SupplyTrack.Currency;
                    url += "&rSaldoInicial=" + Resources.SupplyTrack.BalanceOpening;
                    url += "&rSaldoFinal=" + Resources.SupplyTrack.BalanceFinal;
                    url += "&rFecha=" + Resources.SupplyTrack.Date;
                    url += "&rConcepto=" + Resources.SupplyTrack.Concept;
                    url += "&rRetiro=" + Resources.SupplyTrack.Withdrawal;
                    url += "&rDeposito=" + Resources.SupplyTrack.Deposit;
                    url += "&rSaldoAcumulado=" + Resources.SupplyTrack.BalanceAccumulated;
                    // The title line uses the raw text of both date boxes, not the yyyy/MM/dd
                    // form, joined as "From <start> To <end>" with single spaces.
                    url += "&rFechaTitulo=" + Resources.SupplyTrack.From + " " + txtFechaInicial.Text + " " + Resources.SupplyTrack.To + " " + txtFechaFinal.Text;
                    CargaReporte(url, false, "");
                    return;

                case "86":
                    // All four range boxes are parsed with decimal.Parse before anything else. An
                    // empty or invalid box throws FormatException and stops the report. Parsing
                    // and the later ToString both use the current culture, so the decimal
                    // separator sent matches the user's culture.
                    decimal DifLI = decimal.Parse(txtDifferencesRangeFrom.Text);
                    decimal DifLS = decimal.Parse(txtDifferencesRangeTo.Text);
                    decimal TCLI = decimal.Parse(txtExchangeRateRangeFrom.Text);
                    decimal TCLS = decimal.Parse(txtExchangeRateRangeTo.Text);
                    url += "&cStartDate=" + (!(txtFromDateEntry.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtFromDateEntry.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cEndDate=" + (!(txtToDateEntry.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtToDateEntry.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The import/export choice is sent twice, under cReportType and rReportType,
                    // with the same value.
                    url += "&cReportType=" + radioImpExp.SelectedValue;
                    url += "&cDifferenceLI=" + DifLI.ToString();
                    url += "&cDifferenceLIS=" + DifLS.ToString();
                    url += "&cExchangeRateLI=" + TCLI.ToString();
                    url += "&cExchangeRateLS=" + TCLS.ToString();
                    url += "&rReportType=" + radioImpExp.SelectedValue;
                    CargaReporte(url, false, "");
                    return;

                case "87":
                    // The pedimento goes out by ReferenceNumber and the reference text as typed,
                    // with neither checked for empty.
                    url += "&cNumber=" + ctrlSearchPedimento.ReferenceNumber;
                    url += "&cReference=" + txtPedReference.Text;
                    url += "&cPresentationDate=" + (!(txtPedPresentationDate.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtPedPresentationDate.Text).ToString("yyyy/MM/dd") : string.Empty);
                    // The authorizer is sent as valueID unless the box text is empty or valueID is
                    // "0" or empty.
                    url += "&cAuthorizedBy=" + (string.IsNullOrEmpty(ddlPedAuthorizedBy.Text) || ddlPedAuthorizedBy.valueID == "0" || string.IsNullOrEmpty(ddlPedAuthorizedBy.valueID) ? string.Empty : ddlPedAuthorizedBy.valueID);
                    url += "&cSAAIM3Date=" + (!(txtPedSAAIM3Date.Text.Trim() == string.Empty) ? Convert.ToDateTime(txtPedSAAIM3Date.Text).ToString("yyyy/MM/dd") : string.Empty);
                    url += "&cTypeOperation=" + ddlPedOperationType.SelectedValue;
                    // Each validation flag below is a radio list's SelectedValue, passed through
                    // unchanged. An empty string is sent when nothing is selected.
                    url += "&cOBRILIOTransfer=" + rblOBRILIOTransfer.SelectedValue;
                    url += "&cItemsError=" + rblItemsError.SelectedValue;
                    url += "&cFractionItemsError=" + rblFractionItemsError.SelectedValue;
                    url += "&cFractionPartError=" + rblFractionPartError.SelectedValue;
                    url += "&cDistinctFractionsError=" + rblDistinctFractionsError.SelectedValue;
                    url += "&cUnitMeasureError=" + rblUnitMeasureError.SelectedValue;
                    url += "&cExpensesAccount=" + rblExpensesAccount.SelectedValue;
                    url += "&cWithoutDetail=" + rblWithoutDetail.SelectedValue;
                    CargaReporte(url, false, "");
                    return;

                case "88":

                    //Revisar si es parte o modelos
                    string type = rdbTypePart.Checked ? rdbTypePart.Value : rdbTypeModel.Value;
                    //Revisar si es sin DTA
                    bool empty_HTS = rdbHTSWithout.Checked;
                    // bool.ToString gives "True" or "False", so cEmptyHTS carries one of those two
                    // words.
                    string empty = empty_HTS.ToString();//("true", "false");   
                    // cNoCoded stays empty when neither classification radio is checked, which
                    // leaves that filter without a value.
                    string noCoded = string.Empty;

                    if (rdbClassifNoCoded.Checked)
                    {
                        // Written in the same capitalized form that bool.ToString produces, to
                        // match cEmptyHTS.
                        noCoded = "True";
                    }
                    else if (rdbClassifCoded.Checked)
                    {
                        noCoded = "False";
                    }

                    // cType carries the raw radio value, taken from rdbTypePart when it is checked
                    // and from rdbTypeModel otherwise.
                    url += "&cType=" + type;
                    // The HTS text is sent untrimmed, including surrounding spaces.
                    url += "&cTextHTS=" + txtHTSPlant.Text;
                    url += "&cEmptyHTS=" + empty;
                    url += "&cNoCoded=" + noCoded;

                    // Runs after cType is already in the url, so the query keeps the raw value,
                    // and only the third CargaReporte argument gets the word form: "P" maps to
                    // "Parts", and any other value maps to "Models".
                    type = (type == "P" ? "Parts" : "Models");

                    CargaReporte(url, false, type);
                    return;

                //REPORTE DE INVOICES
                case "89":
                    //Serie
                    string serie = txtSerie.Text;
                    // Both branches write cSerie, with an empty value when the box is empty, so
                    // the parameter is always present.
                    if (serie != string.Empty)
                        url = url + "&cSerie=" + serie;
                    else
                        url += "&cSerie=";

                    //Fecha de Invoice Desde 
                    if (txtFromDate.Text != string.Empty)
                    {
                        // DateTime.Parse uses the current culture. Concatenating the DateTime
                        // calls its default ToString, which gives the culture's general
                        // date-and-time pattern with a time part. This differs from the yyyy/MM/dd
                        // form used by the other reports.
                        DateTime dtmInvoiceDateFrom = DateTime.Parse(txtFromDate.Text);
                        url = url + "&cInvoiceDateFrom=" + dtmInvoiceDateFrom+"";
                    }
                    else
                        url += "&cInvoiceDateFrom=";

                    //Facha de invoice Hasta
                    if (txtToDate.Text != string.Empty)
                    {
                        // Parsed and appended the same way as the from date, in the culture's
                        // general date-and-time form.
                        DateTime dtmInvoiceDateTo = DateTime.Parse(txtToDate.Text);
                        url = url + "&cInvoiceDateTo=" + dtmInvoiceDateTo + "";
                    }
                    else
                        url += "&cInvoiceDateTo=";

                    //Invoice Number
                    if (txtInvoiceNumber.Text != string.Empty)
                    {
                        // The guard checks the box's Text, but the number parsed is valueID.
                        // int.Parse throws if valueID is empty or not numeric even though Text is
                        // filled.
                        int intInvoiceNumber = int.Parse(txtInvoiceNumber.valueID);
                        url = url + "&cInvoiceNumber=" + intInvoiceNumber + "";
                    }
                    else
                        url += "&cInvoiceNumber=";

                    //Supplier
                    if (txtSupplier.Text != string.Empty)
                    {
                        // The supplier id comes from valueID under the same Text guard, and it
                        // throws the same way on a non-numeric valueID.
                        int intidSupplier = int.Parse(txtSupplier.valueID);
                        url = url + "&cIdSupplier=" + intidSupplier + "";
                    }
                    else
                        url += "&cIdSupplier=";

                    //Authorized
                    if (rblInvoiceAuthorized.SelectedValue != "0")
                    {
                        // "0" is the no-filter value for the authorized radio list and sends an
                        // empty parameter. Any other value is sent as is.
                        string strAuthorized = rblInvoiceAuthorized.SelectedValue;
                        url = url + "&cAuthorized=" + strAuthorized;
                    }
                    else
                        url += "&cAuthorized=";

                    //Autorizado Por
                    if (ddlAuthorizedby.SelectedValue != "-1")
                    {
                        // "-1" is the dropdown's no-selection value, and it sends an empty
                        // cAuthorizedBy.
                        string strAuthorizedBy = ddlAuthorizedby.SelectedValue;
                        url = url + "&cAuthorizedBy=" + strAuthorizedBy;
                    }
                    else
                        url += "&cAuthorizedBy=";

                    //Fecha Autorización Desde
                    if (txtFromA.Text != string.Empty)
                    {
                        // Authorization dates use the same culture-dependent date-and-time text as
                        // the invoice dates above.
                        DateTime dtmAuthorizedDateFrom = DateTime.Parse(txtFromA.Text);
                        url = url + "&cAuthorizedDateFrom=" + dtmAuthorizedDateFrom;
                    }
                    else
                        url += "&cAuthorizedDateFrom=";

                    //Fecha Autorización Hasta
                    if (txtToA.Text != string.Empty)
                    {
                        DateTime dtmAuthorizedDateTo = DateTime.Parse(txtToA.Text);
                        url = url + "&cAuthorizedDateTo=" + dtmAuthorizedDateTo;
                    }
                    else
                        url += "&cAuthorizedDateTo=";

                    // Report 89 is loaded once here and returns before the generic loop.
                    CargaReporte(url, false, "");
                    return;

                //REPORTE DE BILLING COSTED
                case "90":
                    // A null or empty year writes the TypeValidYear message to lblMensajes instead
                    // of loading. The method returns in either case.
                    if (ddlYearsBilling.SelectedValue != null && ddlYearsBilling.SelectedValue != string.Empty)
                    {
                        //Year
                        url = url + "&cYear=" + ddlYearsBilling.SelectedValue + "";

                        CargaReporte(url, false, "");
                    }
                    else
                    {
                        lblMensajes.Text = Resources.SupplyTrack.TypeValidYear;
                    }
                    return;

                //REPORTE INVENTARY & PURCHASING REPORT
                case "91":

                    // Report 91 leaves the switch and is built by the generic loop below, as is
                    // any key no case above matches.
                    break;
            }

            // Set only on this path. None of the cases that return early touch it.
            generar = true;
            // Declared outside the loop and not reset between iterations. A control whose type
            // matches none of the four cases below reuses the previous control's value.
            string str = "";

            // Reads controls named "control3" up to "control" plus numParametros minus one. With
            // numParametros at 6, it reads control3, control4 and control5 and appends cP3, cP4
            // and cP5. If a name is not found, FindControl returns null and GetType throws.
            for (int i = 3; i < numParametros; i++)
            {
                Control c = FindControl("control" + i.ToString());
                Type t = c.GetType();

                // Matches on the full type name string, so only these exact types are handled and
                // subclasses of them fall through with no case.
                switch (t.ToString())
                {
                    case "System.Web.UI.HtmlControls.HtmlInputHidden":
                        System.Web.UI.HtmlControls.HtmlInputHidden ci3 = (System.Web.UI.HtmlControls.HtmlInputHidden)c;
                        // A hidden input's value is used as it is.
                        str = ci3.Value;
                        break;
                    case "System.Web.UI.HtmlControls.HtmlInputText":
                        System.Web.UI.HtmlControls.HtmlInputText ci = (System.Web.UI.HtmlControls.HtmlInputText)c;
                        // A text input is treated as a date only when a sibling named "botonCal"
                        // plus the same index exists. Without one, its text is sent unchanged.
                        if (FindControl("botonCal" + i) != null)
                        {
                            if (ci.Value != "")
                            {
                                //ponemos las fechas en formato yyyy/mm/dd
                                CultureInfo culture = new CultureInfo(Thread.CurrentThread.CurrentCulture.ToString(), true);
                                // Parses with the current culture and user overrides, then
                                // rewrites the value as yyyy/MM/dd, where "/" again stands for
                                // that culture's date separator.
                                str = Convert.ToDateTime(ci.Value, culture).ToString("yyyy/MM/dd");
                            }
                            else
                                str = ci.Value;
                        }
                        else
                            str = ci.Value;
                        break;
                    case "System.Web.UI.HtmlControls.HtmlSelect":
                        System.Web.UI.HtmlControls.HtmlSelect csC = (System.Web.UI.HtmlControls.HtmlSelect)c;
                        // "-1" marks no selection in an HTML select and is sent as an empty value.
                        if (csC.Value == "-1")
                            str = "";
                        else
                            str = csC.Value;
                        break;
                    case "System.Web.UI.WebControls.TextBox":
                        System.Web.UI.WebControls.TextBox ci2 = (System.Web.UI.WebControls.TextBox)c;
                        // Counting happens only when NumeroReporte is "63", and only TextBox
                        // controls count, not HTML inputs.
                        if (NumeroReporte == "63")
                            if (ci2.Text != string.Empty)
                                contadorEmpty++;
                        str = ci2.Text;
                        break;
                }

                // Appends each value under its index. For example, index 4 with the value "abc"
                // adds "&cP4=abc".
                url = url + "&cP" + i + "=" + str;
            }

            // This switch keys on the NumeroReporte argument, not on the dropdown.
            switch (NumeroReporte)
            {
                case "63":
                    // Report 63 loads only when at least two TextBox values were non-empty.
                    if (contadorEmpty > 1)
                    {
                        CargaReporte(url, false, "");
                    }
                    else
                    {
                        // Otherwise the EnterDates alert is shown and nothing is loaded.
                        ScriptManager.RegisterStartupScript(this, typeof(Page), Guid.NewGuid().ToString(), "alert('" + Resources.SupplyTrack.EnterDates + "');", true);
                    }
                    break;

                default:
                    // Every other key that reaches this point is loaded with the full query
                    // string, including the cP parameters.
                    CargaReporte(url, false, "");
                    break;
            }
            
        }
    }
}
