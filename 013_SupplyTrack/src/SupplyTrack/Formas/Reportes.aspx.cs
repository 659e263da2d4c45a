/*
 * Sets up the parameter area of the report page for the report chosen by the IdReporte query
 * string or the cmbReportes dropdown. cargarCamposParametros first resets the output formats and
 * hides every fixed parameter row. A switch on the report id then checks a role code, or the role
 * that grants all reports. It either shows the matching row or report user control, fills that
 * panel's dropdowns and clears its search controls, or redirects elsewhere. When the selected id
 * has no report control, inputs are generated from the parameters of the stored procedure named in
 * an XML catalog. Finally the catalog's Pantalla flag and the returned control's formats decide
 * which output formats stay enabled.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using System.Web.Configuration;
using System.Data.SqlClient;
using SupplyTrack.WEB.UserControls;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        #region Methods

        /// <summary>
        /// Loads the report controls.
        /// </summary>
        private Tools.ReportControl cargarCamposParametros()
        {
            // Each call starts from the same baseline: formats 0 to 4 can be picked and format 5
            // is off. Format 4 is decided again from the catalog's Pantalla flag at the end. A
            // report control found in the default branch can change the set again through
            // activate_formats.
            rblFormatos.Items.FindByValue("0").Enabled = true;
            rblFormatos.Items.FindByValue("1").Enabled = true;
            rblFormatos.Items.FindByValue("2").Enabled = true;
            rblFormatos.Items.FindByValue("3").Enabled = true;
            rblFormatos.Items.FindByValue("4").Enabled = true;
            rblFormatos.Items.FindByValue("5").Enabled = false;

            // Every fixed parameter row and the release-demand extras are hidden here, so only the
            // panel turned on by the switch below stays visible. Without this reset, a panel made
            // visible for an earlier report id would stay on screen next to the new one.
            trExeptions.Visible = false;
            trCriticalRejectedParts.Visible = false;
            trReleaseDemand.Visible = false;
            trPercentPart.Visible = false;
            trSupplierRating.Visible = false;
            trSupplierCostPart.Visible = false;
            trPurchaseOrderMovement.Visible = false;
            ddlReleaseStatus.Visible = false;
            ckbHistory.Visible = false;
            lblViewHistory.Visible = false;
            lblStatus.Visible = false;
            // The part/model validator is off by default. Only the "17" branch below turns it back
            // on and marks its field as required.
            cmvPartModel.Enabled = false;
            trRealLeadTime.Visible = false;
            trBLUnderOverShipment.Visible = false;
            trAnnualPurchases.Visible = false;
            trStatusRelease.Visible = false;
            trOutgoing.Visible = false;
            trExpedition.Visible = false;
            trUpcomingSupplierDeliveries.Visible = false;
            trBLIncomming.Visible = false;
            trPurchaseOrdersBySupplier.Visible = false;
            trActiveItemsBySupplier.Visible = false;
            trRejectedCargoRelease.Visible = false;
            trLateEarly.Visible = false;
            trWMSReception.Visible = false;
            trCoverageReport.Visible = false;
            trYMSInventory.Visible = false;
            trPremiumShipment.Visible = false;
            trAnnualServicePurchase.Visible = false;
            trTransitInvoices.Visible = false;
            trVendor.Visible = false;
            trPart1.Visible = false;
            trUpcommingReleases.Visible = false;
            trUpcommingReleasesControls.Visible = false;
            trDiferenciasFacturaOrdenCompra.Visible = false;
            trStatusInvoice.Visible = false;
            trPurchaseOrderClasification.Visible = false;
            trInvoiceWithoutBL.Visible = false;
            trReleaseWithoutInvoice.Visible = false;
            trReleaseBLQtyDifference.Visible = false;
            trDocumentWithOutServiceInvoice.Visible = false;
            trSpotBuyPurchaseOrder.Visible = false;
            trCertificateOfOrigin.Visible = false;
            trTransitLog.Visible = false;
            // tdParametros holds the inputs generated from stored-procedure parameters. It stays
            // hidden unless the default branch builds them.
            tdParametros.Visible = false;
            trCarrierTrafficNotification.Visible = false;
            trForecastRelease.Visible = false;
            trDailyBackOrder.Visible = false;
            trStatementofAccount.Visible = false;
            trAuditoriaGlosaVsCyrito.Visible = false;
            trDiagnosticoTransferenciaPedimentos.Visible = false;
            trPartsReport.Visible = false;
            trExpenditureAccount.Visible = false;
            trBillingListReport.Visible = false;

            // Runs before the switch, whose cases turn single report user controls (rptBuyers,
            // ResultReport and the like) visible again.
            hide_report_controls();
            
            // The date labels are set to the generic initial and final date texts on every call,
            // whatever report is chosen.
            lblInital.Text = Resources.SupplyTrack.InitialDate;
            lblFinal.Text = Resources.SupplyTrack.FinalDate;

            // AllReports is worked out again on each call. When the user holds role 1471, every
            // "role or AllReports" test below passes, including the cases that ask a report
            // control's HasAccess.
            AllReports = false;
            SecurityBLL bllSecurity = new SecurityBLL(getLoginInfo());
            if (bllSecurity.IsInRole("1471"))
            {
                AllReports = true;
            }
            // c stays null for every case except the default branch when get_report_control_by_id
            // finds a control. Only then do the control's own formats apply at the end.
            ReportControl c = null;
            // The query string wins over the dropdown. Some branches below still read
            // cmbReportes.SelectedValue directly: the 17/18 branch, the default lookup and the
            // final catalog lookup. For those, the dropdown selection decides what happens. For
            // example, with ?IdReporte=999 the switch falls to the default case, which then
            // searches for the dropdown's value, not 999.
            string reportId = Request.QueryString["IdReporte"] != null ? Request.QueryString["IdReporte"].ToString() : cmbReportes.SelectedValue.ToString();
            switch (reportId)
            {
                //Carga de Certificado de Origen
                case "5":
                    // The import/export radio list is filled only when empty, so the user's choice
                    // survives later calls instead of going back to Import. The Clear just before
                    // the fill finds nothing to remove.
                    trCertificateOfOrigin.Visible = true;
                    if (rblImporExportCO.Items.Count == 0)
                    {
                        rblImporExportCO.Items.Clear();
                        rblImporExportCO.Items.Add(((Resources.SupplyTrack.Import)));
                        rblImporExportCO.Items.Add(((Resources.SupplyTrack.Export)));
                        rblImporExportCO.Items[0].Selected = true;
                    }
                    // ClearControls takes fourteen positional slots of client IDs. Several IDs for
                    // one slot are joined with commas, as the exporter and importer searches are
                    // here in the first slot.
                    this.ClearControls(SupplyTrackSearchEntityCOExporter.ClientID + "," + SupplyTrackSearchEntityCOImporter.ClientID, string.Empty, SupplyTrackSearchPartModelCO.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty); ;
                    break;

                //Expediciones asociadas (Purchase Orders P1)
                case "20":
                    // Like the guarded cases below, this one needs either its own role code or the
                    // all-reports role. Otherwise it calls RedirectNoAcceso instead of showing the
                    // row.
                    if (bllSecurity.IsInRole("1405") || AllReports)
                        trExeptions.Visible = true;
                    else
                        RedirectNoAcceso();
                    break;

                //Resumen de cumplimiento (Purchase Orders P2)
                case "21":
                    if (bllSecurity.IsInRole("1406") || AllReports)
                    {
                        trPurchaseOrdersBySupplier.Visible = true;
                        // The search control's Type is set before ClearControls runs, so the
                        // control is cleared as a supplier search.
                        CtrlSearchSupplierPO.Type = SupplyTrackEntityType.Supplier;

                        // Only cmbPurchase's count guards this block, and cmbActive is refilled
                        // inside it too. Both lists get the same three values: "" for all, "1" for
                        // yes and "0" for no. cmbPurchase is hidden right after its first fill,
                        // while cmbActive stays visible.
                        if (cmbPurchase.Items.Count == 0)
                        {
                            cmbPurchase.Items.Clear();
                            cmbActive.Items.Clear();
                            cmbActive.Items.Add(new ListItem((Resources.SupplyTrack.All), ""));
                            cmbActive.Items.Add(new ListItem((Resources.SupplyTrack.Yes), "1"));
                            cmbActive.Items.Add(new ListItem((Resources.SupplyTrack.No), "0"));
                            cmbPurchase.Items.Add(new ListItem((Resources.SupplyTrack.All), ""));
                            cmbPurchase.Items.Add(new ListItem((Resources.SupplyTrack.Yes), "1"));
                            cmbPurchase.Items.Add(new ListItem((Resources.SupplyTrack.No), "0"));
                            cmbPurchase.Visible = false;
                        }

                        // Only the first slot, the supplier search, is cleared for this report.
                        ClearControls(CtrlSearchSupplierPO.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        // LoadSupplierFilter is applied to the report's supplier search when the
                        // user type is "P" or a supplier number is set. The same test is repeated
                        // in most cases below that have a supplier search.
                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierPO.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Numero y costo de items activos por Proveedor (active Items By Supplier R3)
                case "22":
                    if (bllSecurity.IsInRole("1407") || AllReports)
                    {
                        // The supplier, order-cost and part-cost searches go in slots one to
                        // three. This is the same slot layout as case "28".
                        trActiveItemsBySupplier.Visible = true;
                        CtrlActiveItemsSearchSupplierEntity.Type = SupplyTrackEntityType.Supplier;
                        ClearControls(CtrlActiveItemsSearchSupplierEntity.ClientID, CtrlActiveItemsSearchCostOrder.ClientID, CtrlActiveItemsSearchCostPart.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlActiveItemsSearchSupplierEntity.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Clasificacion de ordenes (Purchase Order Clasification)
                case "24":
                    if (bllSecurity.IsInRole("1409") || AllReports)
                    {
                        // The supplier search and the order-classification search go in the first
                        // two slots. The supplier filter below then targets the supplier search.
                        trPurchaseOrderClasification.Visible = true;
                        ClearControls(CtrlSearchSupplierOrderClasification.ClientID, CtrlSearchOrderClasification.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierOrderClasification.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Porcentaje de embarques (Percent Part Shipped R1)
                case "26":
                    if (bllSecurity.IsInRole("1411") || AllReports)
                    {
                        trPercentPart.Visible = true;
                        // The supplier search gets the Supplier type and is cleared together with
                        // the part search in slot three.
                        CtrlSearchSupplier.Type = SupplyTrackEntityType.Supplier;
                        ClearControls(CtrlSearchSupplier.ClientID, string.Empty, CtrlSearchPart.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplier.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Desempeño del Proveedor (Supplier Rating R2)
                case "27":
                    if (bllSecurity.IsInRole("1412") || AllReports)
                    {
                        trSupplierRating.Visible = true;
                        // This report's entity search uses AllExceptCompany rather than the
                        // Supplier type that the other supplier searches get.
                        CtrlSearchSupplierRating.Type = SupplyTrackEntityType.AllExceptCompany;
                        ClearControls(CtrlSearchSupplierRating.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierRating.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Embarques por parte y proveedor (Supplier Cost R4)
                case "28":
                    if (bllSecurity.IsInRole("1413") || AllReports)
                    {
                        trSupplierCostPart.Visible = true;
                        CtrlSearchSupplierEntity.Type = SupplyTrackEntityType.Supplier;
                        ClearControls(CtrlSearchSupplierEntity.ClientID, CtrlSearchCostOrder.ClientID, CtrlSearchCostPart.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierEntity.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Embarques próximos por proveedor (Upcomming Releases R9)
                case "29":
                    if (bllSecurity.IsInRole("1414") || AllReports)
                    {
                        // This report needs two rows visible at once: its controls row and its
                        // results row.
                        trUpcommingReleasesControls.Visible = true;
                        trUpcommingReleases.Visible = true;
                        ClearControls(searchSupplier.ClientID, searchOrder.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, searchSupplier.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Embarques próximos forecast (Upcomming Released Forecast R10)
                case "30":
                    if (bllSecurity.IsInRole("1415") || AllReports)
                    {
                        trForecastRelease.Visible = true;
                        // The forecast supplier search and the forecast part search go in slots
                        // one and three.
                        ClearControls(ctrlSearchSupplierForecast.ClientID, string.Empty, ctrlSearchPartForecast.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, ctrlSearchSupplierForecast.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Demanda y Forecast y Embarques (Release / Part Forecast / Demand R7-R8-R11)   
                case "":
                // reportId is "" only when there is no IdReporte query string and the dropdown
                // value is empty. In that case nothing becomes visible and c stays null.
                case "17":
                case "18":
                    // This test reads the dropdown, not reportId. For "18" it shows the release
                    // status list, the history checkbox and their labels. For "17" it enables the
                    // part/model validator and sets the "RequiredField" class on its marker. The
                    // other option clears the class.
                    if (cmbReportes.SelectedValue == "17" || cmbReportes.SelectedValue == "18")
                    {
                        trReleaseDemand.Visible = true;
                        ddlReleaseStatus.Visible = cmbReportes.SelectedValue == "18";
                        ckbHistory.Visible = cmbReportes.SelectedValue == "18";
                        lblViewHistory.Visible = cmbReportes.SelectedValue == "18";
                        lblStatus.Visible = cmbReportes.SelectedValue == "18";
                        cmvPartModel.Enabled = cmbReportes.SelectedValue == "17";
                        if (cmvPartModel.Enabled) spmReleasePartModel.CssClass = "RequiredField"; else spmReleasePartModel.CssClass = string.Empty;
                    }
                    break;

                //Precio spot (Spot Buy Price R5)
                case "32":
                    if (bllSecurity.IsInRole("1417") || AllReports)
                    {
                        trSpotBuyPurchaseOrder.Visible = true;
                        // The spot-buy supplier and order searches go in the first two slots.
                        ClearControls(CtrlSearchSupplierSpotBuy.ClientID, CtrlSearchOrderSpotBuy.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierSpotBuy.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Movimientos (Purchase Orders R6)
                case "33":
                    if (bllSecurity.IsInRole("1418") || AllReports)
                    {
                        trPurchaseOrderMovement.Visible = true;
                        // Only the fourth slot is used here. It holds this report's supplier
                        // search, while case "35" puts its location search in that same slot.
                        ClearControls(string.Empty, string.Empty, string.Empty, CtrlSearchSupplierPOMovement.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "35":
                    // The daily back-order report clears only its location search and applies no
                    // supplier filter.
                    if (bllSecurity.IsInRole("1420") || AllReports)
                    {
                        trDailyBackOrder.Visible = true;
                        ClearControls(string.Empty, string.Empty, string.Empty, ctrlSearchLocationDailyBack.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "37":
                    if (bllSecurity.IsInRole("1422") || AllReports)
                    {
                        trRealLeadTime.Visible = true;
                        // The unit list values Hours, Days, Weeks and Months stay fixed. Only
                        // their shown text comes from the resources. The list is filled once, so
                        // later calls keep the chosen unit.
                        if (cmbUnitTime.Items.Count == 0)
                        {
                            cmbUnitTime.Items.Clear();
                            cmbUnitTime.Items.Add(new ListItem((Resources.SupplyTrack.Hours), "Hours"));
                            cmbUnitTime.Items.Add(new ListItem((Resources.SupplyTrack.Days), "Days"));
                            cmbUnitTime.Items.Add(new ListItem((Resources.SupplyTrack.Weeks), "Weeks"));
                            cmbUnitTime.Items.Add(new ListItem((Resources.SupplyTrack.Months), "Months"));
                        }
                        CtrlSearchSupplierEntityLeadTime.Type = SupplyTrackEntityType.Supplier;
                        ClearControls(CtrlSearchSupplierEntityLeadTime.ClientID, string.Empty, CtrlSearchPartLeadTime.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierEntityLeadTime.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "38":
                    if (bllSecurity.IsInRole("1423") || AllReports)
                    {
                        trCoverageReport.Visible = true;
                        // This relabels the first two items already in the markup list as No and
                        // Yes in the current language. The list must contain at least two items.
                        ddlBandRejectedParts.Items[0].Text = ((Resources.SupplyTrack.No));
                        ddlBandRejectedParts.Items[1].Text = ((Resources.SupplyTrack.Yes));
                        ClearControls(CtrlSearchSupplierCR.ClientID, string.Empty, CtrlSearchPartModelCR.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierCR.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "39":
                    if (bllSecurity.IsInRole("1424") || AllReports)
                    {
                        trExpedition.Visible = true;
                        // Five slots are used: supplier, purchase order, part, release in slot
                        // five, and nothing in slot four.
                        ClearControls(CtrlSearchExpeditionSupplier.ClientID, CtrlSearchPurchaseOrder.ClientID, CtrlSearchExpeditionPart.ClientID, string.Empty, CtrlSearchExpeditionRelease.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchExpeditionSupplier.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "40":
                    if (bllSecurity.IsInRole("1425") || AllReports)
                    {
                        trUpcomingSupplierDeliveries.Visible = true;
                        // The release search goes in slot five and the supplier search in slot
                        // one. Slots two to four stay empty.
                        ClearControls(CtrlSearchUpcomingSupplierDeliveries.ClientID, string.Empty, string.Empty, string.Empty, CtrlSearchReleaseUpcomingDeliveries.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchUpcomingSupplierDeliveries.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "41":
                    if (bllSecurity.IsInRole("1426") || AllReports)
                    {
                        trBLUnderOverShipment.Visible = true;
                        // The status values All, UnderShipment, OverShipment and Correct stay
                        // fixed whatever the display language.
                        if (cmbStatusBLUnderOver.Items.Count == 0)
                        {
                            cmbStatusBLUnderOver.Items.Clear();
                            cmbStatusBLUnderOver.Items.Add(new ListItem((Resources.SupplyTrack.All), "All"));
                            cmbStatusBLUnderOver.Items.Add(new ListItem((Resources.SupplyTrack.Undershipment), "UnderShipment"));
                            cmbStatusBLUnderOver.Items.Add(new ListItem((Resources.SupplyTrack.Overshipment), "OverShipment"));
                            cmbStatusBLUnderOver.Items.Add(new ListItem((Resources.SupplyTrack.Correct), "Correct"));
                        }
                        // Both invoice searches are set to purchase invoices. The date boxes are
                        // emptied on every call, unlike the dropdown fills, which keep their
                        // values.
                        ssiInvoiceBLUnderOver.Type = SupplyTrackInvoiceType.Purchase;
                        ssiTemporaryBLUnderOver.Type = SupplyTrackInvoiceType.Purchase;
                        txtStartDateBLUnderOver.Text = string.Empty;
                        txtEndDateBLUnderOver.Text = string.Empty;
                        string[] x = { ssiInvoiceBLUnderOver.ClientID, ssiTemporaryBLUnderOver.ClientID };
                        // Slot six receives the invoice searches as a string array here and in
                        // cases "42", "46", "51", "62" and "66". Cases "52", "54" and "61" pass
                        // that slot as one comma-joined string instead.
                        ClearControls(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, x, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "42":
                    if (bllSecurity.IsInRole("1427") || AllReports)
                    {
                        trBLIncomming.Visible = true;
                        ssiInvoiceBLIncomming.Type = SupplyTrackInvoiceType.Purchase;
                        sspPartModelBLIncomming.Type = SupplyTrackSearchPartModelType.Part;
                        sseCarrierBLIncomming.Type = SupplyTrackEntityType.TransportSupplier;
                        ssoOrderBLIncomming.Type = SupplyTrackOrderType.Purchase;
                        string[] x = { ssiInvoiceBLIncomming.ClientID, ssiTemporaryInvoiceBLIncomming.ClientID };
                        // The carrier and ship-name searches share slot one, joined with commas.
                        // The origin search goes in slot eight.
                        ClearControls(sseCarrierBLIncomming.ClientID + "," + sshShipNameBLIncomming.ClientID, ssoOrderBLIncomming.ClientID, sspPartModelBLIncomming.ClientID, string.Empty, ssrReleaseBLIncomming.ClientID, x, ssbBLIncomming.ClientID, searchOrigin.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        // The else branch is only reached when the first test fails, which means
                        // the user type is not "P" and the supplier number is empty. There, the
                        // condition comes down to the user type being "T", so a carrier user gets
                        // the carrier filter.
                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, sshShipNameBLIncomming.ClientID);
                        //Esta implementación esta puesta de esta manera, es una inconcsitencia, se necesita mejorar en el sistema.
                        else if (tipoUsuario.Equals("T") || supplierNumber != string.Empty)
                            LoadCarrierFilter(this, sseCarrierBLIncomming.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "43":
                    if (bllSecurity.IsInRole("1428") || AllReports)
                    {
                        trAnnualPurchases.Visible = true;
                        ClearControls(CtrlSearchSupplierAnnualPurchase.ClientID, string.Empty, CtrlSearchPartAnnualPurchases.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierAnnualPurchase.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "44":
                    if (bllSecurity.IsInRole("1429") || AllReports)
                    {
                        trStatusRelease.Visible = true;
                        ClearControls(string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchReleaseStatus.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "45":
                    if (bllSecurity.IsInRole("1430") || AllReports)
                    {
                        trCriticalRejectedParts.Visible = true;
                        if (cmbStatusCriticalRejectedParts.Items.Count == 0)
                        {
                            cmbStatusCriticalRejectedParts.Items.Clear();
                            // The "All" value is shown with the Critical_Rejected text, so picking
                            // it covers both critical and rejected parts.
                            cmbStatusCriticalRejectedParts.Items.Add(new ListItem((Resources.SupplyTrack.Critical_Rejected), "All"));
                            cmbStatusCriticalRejectedParts.Items.Add(new ListItem((Resources.SupplyTrack.Critical), "Critical"));
                            cmbStatusCriticalRejectedParts.Items.Add(new ListItem((Resources.SupplyTrack.Rejected), "Rejected"));
                        }
                        sseSupplierCriticalRejectedParts.Type = SupplyTrackEntityType.Supplier;
                        ClearControls(sseSupplierCriticalRejectedParts.ClientID, string.Empty, sspPartModelCriticalRejectedParts.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, sseSupplierCriticalRejectedParts.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "46":
                    if (bllSecurity.IsInRole("1431") || AllReports)
                    {
                        trOutgoing.Visible = true;
                        string[] x = { CtrlSearchInvoiceOutgoing.ClientID, ssiTemporaryOutgoing.ClientID };
                        // The entity and carrier searches share slot one and the ship search uses
                        // slot ten. The supplier or carrier filter then follows the same "P" then
                        // "T" order as case "42".
                        ClearControls(CtrlSearchEntityOutgoing.ClientID + "," + ctrlOutgoingCarrier.ClientID, CtrlSearchOrderOutgoing.ClientID, CtrlSearchPartModelOutgoing.ClientID, string.Empty, CtrlSearchReleaseOutgoing.ClientID, x, CtrlSearchBLOutgoing.ClientID, string.Empty, string.Empty, CtrlSearchShip.ClientID, string.Empty, string.Empty, string.Empty, string.Empty);

                        //Esta implementación esta puesta de esta manera, es una inconcsitencia, se necesita mejorar en el sistema.
                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchEntityOutgoing.ClientID);
                        else if (tipoUsuario.Equals("T") || supplierNumber != string.Empty)
                            LoadCarrierFilter(this, ctrlOutgoingCarrier.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "47":
                    if (bllSecurity.IsInRole("1432") || AllReports)
                    {
                        trPart1.Visible = true;
                        ClearControls(string.Empty, string.Empty, SupplyTrackSearchPartModel1.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case ("48"):
                    if (bllSecurity.IsInRole("1433") || AllReports)
                    {
                        trCarrierTrafficNotification.Visible = true;
                        // The test looks for Req in the query string, but the value is read
                        // through Request.Params. Params merges the query string, form fields,
                        // cookies and server variables.
                        if (Request.QueryString["Req"] != null)
                        {
                            CtrlCarrierTrafficPickupRequest.ValidateAndFill(Request.Params["Req"].ToString());
                        }
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "49":
                    if (bllSecurity.IsInRole("1434") || AllReports)
                    {
                        trRejectedCargoRelease.Visible = true;
                        // The authorization filter values All, Yes and No are fixed. They are
                        // added only on the first fill, so the user's choice is kept.
                        if (cmbAuthorizedRejectedCargoRelease.Items.Count == 0)
                        {
                            cmbAuthorizedRejectedCargoRelease.Items.Clear();
                            cmbAuthorizedRejectedCargoRelease.Items.Add(new ListItem((Resources.SupplyTrack.All), "All"));
                            cmbAuthorizedRejectedCargoRelease.Items.Add(new ListItem((Resources.SupplyTrack.Yes), "Yes"));
                            cmbAuthorizedRejectedCargoRelease.Items.Add(new ListItem((Resources.SupplyTrack.No), "No"));
                        }
                        // Only slot nine, the cargo-release search, is cleared.
                        ClearControls(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, scrCargoReleaseRejected.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "50":
                    if (bllSecurity.IsInRole("1435") || AllReports)
                    {
                        trTransitLog.Visible = true;
                        // The transit-log report clears only its part search in slot three.
                        ClearControls(string.Empty, string.Empty, sspTransitLogPartSearch.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "51":
                    if (bllSecurity.IsInRole("1436") || AllReports)
                    {
                        trLateEarly.Visible = true;
                        string[] x = { CtrlSearchInvoiceLateEarly.ClientID, ssiTemporaryLateEarly.ClientID };
                        // This report uses seven slots, including the max/min event search in slot
                        // eleven. It applies no supplier filter.
                        ClearControls(string.Empty, CtrlSearchOrderLateEarly.ClientID, CtrlSearchPartModelLateEarly.ClientID, string.Empty, CtrlSearchReleaseLateEarly.ClientID, x, CtrlSearchBLLateEarly.ClientID, string.Empty, string.Empty, string.Empty, CtrlSearchMaxMinEventLateEarly.ClientID, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "52":
                    if (bllSecurity.IsInRole("1437") || AllReports)
                    {
                        trWMSReception.Visible = true;
                        // The WMS reception search goes in slot twelve. The two invoice searches
                        // are passed comma-joined in slot six.
                        ClearControls(string.Empty, CtrlSearchOrderWMSReception.ClientID, CtrlSearchPartModelWMSReception.ClientID, string.Empty, CtrlSearchReleaseWMSReception.ClientID, CtrlSearchInvoiceWMSReception.ClientID + "," + CtrlSearchInvoiceTemporaryWMSReception.ClientID, CtrlSearchBLWMSReception.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchWMSReception.ClientID, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "53":
                    if (bllSecurity.IsInRole("1438") || AllReports)
                    {
                        trYMSInventory.Visible = true;
                        // Only slot thirteen is used, for the YMS search.
                        ClearControls(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchYMSReception.ClientID, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "54":
                    if (bllSecurity.IsInRole("1439") || AllReports)
                    {
                        trPremiumShipment.Visible = true;
                        // The order, comma-joined invoice and BL searches fill slots two, six and
                        // seven.
                        ClearControls(string.Empty, CtrlSearchOrderPremium.ClientID, string.Empty, string.Empty, string.Empty, CtrlSearchInvoicePremium.ClientID + "," + CtrlSearchInvoiceTemporaryPremium.ClientID, CtrlSearchBLPremium.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "56":
                    if (bllSecurity.IsInRole("1441") || AllReports)
                    {
                        trDocumentWithOutServiceInvoice.Visible = true;
                        // The BL search goes in slot seven and the pedimento search in the last
                        // slot.
                        ClearControls(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchBLWithOutServiceInvoice.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchPedimentoWithOutServiceInvoice.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Auditoria de Partes Material #57
                case "57":
                    if (bllSecurity.IsInRole("1442") || AllReports)
                    {
                        trTransitInvoices.Visible = true;
                        // Only the part search in slot three is cleared for this report.
                        ClearControls(string.Empty, string.Empty, CtrlSearchPartTransitInvoice.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "59":
                    if (bllSecurity.IsInRole("1443") || AllReports)                    
                    {
                        trVendor.Visible = true;
                        // The part/model search's label and alignment are set on every call. The
                        // country list is loaded only once, when it is still empty.
                        spmPartModelAffidavit.ReferenceNumberLabelText = Resources.SupplyTrack.CompanyPartNumber;
                        spmPartModelAffidavit.HorizontalAlign = HorizontalAlign.Left;
                        if (ddlOriginCountryPrimaryAffidavit.Items.Count == 0)
                        {
                            LoadCountriesAffidavit();
                        }
                        ClearControls(ctrlSearchVendor.ClientID, string.Empty, spmPartModelAffidavit.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, ctrlSearchVendor.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "61":
                    if (bllSecurity.IsInRole("1444") || AllReports)
                    {
                        trDiferenciasFacturaOrdenCompra.Visible = true;
                        // The order search, the comma-joined invoice searches and the reception
                        // search fill slots two, six and twelve.
                        ClearControls(string.Empty, CtrlSearchOrderDIferencia.ClientID, string.Empty, string.Empty, string.Empty, CtrlSearchInvoiceDiferencia.ClientID + "," + CtrlSearchInvoiceTemporaryDiferencia.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, CtrlSearchReceptionDiferencia.ClientID, string.Empty, string.Empty);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "62":
                    if (bllSecurity.IsInRole("1445") || AllReports)
                    {
                        trStatusInvoice.Visible = true;
                        string[] x = { CtrlTrackSearchStatusInvoice.ClientID, CtrlSearchStatusInvoiceTemporary.ClientID };
                        // The status-invoice supplier search goes in slot one and the two invoice
                        // searches go in slot six as an array.
                        ClearControls(CtrlSearchSupplierStatusInvoice.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, x, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierStatusInvoice.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "64":
                    if (bllSecurity.IsInRole("1447") || AllReports)
                    {
                        trReleaseWithoutInvoice.Visible = true;
                        // The supplier search and the part/model search are cleared in slots one
                        // and three.
                        ClearControls(CtrlSearchSupplierReleaseWithoutInvoice.ClientID, string.Empty, CtrlSearchPartModelReleaseWithoutInvoice.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierReleaseWithoutInvoice.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "65":
                    if (bllSecurity.IsInRole("1448") || AllReports)
                    {
                        trInvoiceWithoutBL.Visible = true;
                        // Only the supplier search in slot one is cleared. The supplier filter
                        // below is applied to it.
                        ClearControls(SupplyTrackSearchEntitySupplier.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, SupplyTrackSearchEntitySupplier.ClientID.ToString());
                    }
                    else
                        RedirectNoAcceso();
                    break;

                // The ids "55" and "67" share one panel and one role code.
                case "55":
                case "67":
                    if (bllSecurity.IsInRole("1440") || AllReports)
                    {
                        trAnnualServicePurchase.Visible = true;
                        ClearControls(CtrlSearchSupplierASP.ClientID, string.Empty, CtrlSearchPartASP.ClientID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierASP.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "66":
                    if (bllSecurity.IsInRole("1449") || AllReports)
                    {
                        trReleaseBLQtyDifference.Visible = true;
                        string[] x = { CtrlSearchInvoiceQtyDifference.ClientID, ssiTemporaryQtyDifference.ClientID };
                        // The supplier and carrier searches share slot one. The "P" then "T" test
                        // picks which of the two gets filtered.
                        ClearControls(CtrlSearchSupplierQtyDifference.ClientID + "," + CtrlSearchCarrierQtyDifference.ClientID, CtrlSearchOrderQtyDifference.ClientID, CtrlSearchPartQtyDifference.ClientID, string.Empty, CtrlSearchReleaseQtyDifference.ClientID, x, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                        if (tipoUsuario.Equals("P") || supplierNumber != string.Empty)
                            LoadSupplierFilter(this, CtrlSearchSupplierQtyDifference.ClientID);
                        else if (tipoUsuario.Equals("T") || supplierNumber != string.Empty)
                            LoadCarrierFilter(this, CtrlSearchCarrierQtyDifference.ClientID);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "69":
                    if (bllSecurity.IsInRole("1450") || AllReports)
                    {
                        // This case only shows its row, with no search controls to clear.
                        trStatementofAccount.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "72":
                    if (bllSecurity.IsInRole("1453") || AllReports)
                    {
                        trAuditoriaGlosaVsCyrito.Visible = true;
                        // Each range box is filled from its setting only while it is empty, so a
                        // value the user typed stays through later calls. Each lookup builds its
                        // own SettingsBLL.
                        if (txtDifferencesRangeFrom.Text == string.Empty) txtDifferencesRangeFrom.Text = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("SignificativeDifferenceLowerLimit").StringResult;
                        if (txtDifferencesRangeTo.Text == string.Empty) txtDifferencesRangeTo.Text = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("SignificativeDifferenceUpperLimit").StringResult;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "73":
                    if (bllSecurity.IsInRole("1454") || AllReports)
                    {
                        trDiagnosticoTransferenciaPedimentos.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "76":
                    if (bllSecurity.IsInRole("1457") || AllReports)
                    {
                        trExpenditureAccount.Visible = true;
                        if (ddlAuthorizedby.Items.Count == 0)
                        {
                            // The authorizer list holds the users of the logged-in company, with
                            // Name shown and Login as the value. It is filled only once.
                            IList<User> users = new List<User>();
                            UserDAL userDAL = new UserDAL();
                            users = userDAL.SelectUserByEntityNotCopy(getLoginInfo().IdCompany);
                            ddlAuthorizedby.DataSource = users;
                            ddlAuthorizedby.DataTextField = "Name";
                            ddlAuthorizedby.DataValueField = "Login";
                            ddlAuthorizedby.DataBind();

                            // The all-items entry with value "-1" is added after DataBind, so it
                            // comes last in the list, and it is selected by default.
                            ddlAuthorizedby.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                            ddlAuthorizedby.SelectedValue = "-1";
                        }

                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "77":
                    if (bllSecurity.IsInRole("1458") || AllReports)
                    {
                        // The billing list report only needs its row made visible here.
                        trBillingListReport.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                   break;
                //Filtros Inventario
                case ("75"):
                    // Generated inputs are removed before the redirect. The loop steps i back
                    // after each RemoveAt so that the control shifted into index i is also
                    // checked.
                    tdParametros.Controls.Clear();
                    int i;
                    for (i = 0; i < this.Controls.Count; i++)
                    {
                        if (this.Controls[i].ID != null && this.Controls[i].ID.IndexOf("control") >= 0)
                        {
                            this.Controls.RemoveAt(i);
                            i--;
                        }
                    }

                    // Response.Redirect(string) ends the response. So for this case, and for "94",
                    // "98", "99" and "100", the code after the switch never runs on the redirect
                    // path.
                    if (bllSecurity.IsInRole("1456") || AllReports)
                        Response.Redirect("./../WEB/Reports/PartsModelsReport.aspx");
                    else
                        RedirectNoAcceso();
                    break;

                //Documentary Audit
                case ("78"):
                    // From here on, many report user controls decide access through their own
                    // HasAccess property instead of a role code. The all-reports role still
                    // overrides it.
                    if (rptDocumentaryAudit.HasAccess || AllReports)
                    {
                        rptDocumentaryAudit.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Import/Export Form Layout Load
                case ("80"):
                    if (rptImportExportFormLayoutLoad.HasAccess || AllReports)
                    {
                        rptImportExportFormLayoutLoad.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                //Invoice Discharge
                case ("84"):
                    if (rptInvoiceDischarge.HasAccess || AllReports)
                    {
                        rptInvoiceDischarge.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                
                //Regularization Report By Model
                case ("85"):
                    // The regularization control is made visible directly.
                    rptRegularizationByModelForecast.Visible = true;
                    break;

                //BUYERS
                case ("86"):
                    if (rptBuyers.HasAccess || AllReports)
                        rptBuyers.Visible = true;
                    else
                        RedirectNoAcceso();
                    break;

                //RBSR050MaterialStructure
                case "89":
                    if (rptMaterialStructure.HasAccess || AllReports)
                        rptMaterialStructure.Visible = true;
                    else
                        RedirectNoAcceso();
                    break;


                //Bill of Materials Without Waste and Scrap
                case "90":
                    if (rptBillOfMaterialsWithoutWasteScrap.HasAccess || AllReports)
                        rptBillOfMaterialsWithoutWasteScrap.Visible = true;
                    else
                        RedirectNoAcceso();
                    break;

                //Material Planning
                case "92":
                    if (rptConsumption.HasAccess || AllReports)
                    {
                        rptConsumption.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "91":
                    if (rptReportMaterialVariance.HasAccess || AllReports)
                    {
                        rptReportMaterialVariance.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "93":
                    if (ReportInventoryAdjustment.HasAccess || AllReports)
                    {
                        ReportInventoryAdjustment.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "94":
                    if (rptReportPedimentoFacturas.HasAccess || AllReports)
                    {
                        // The redirect target comes from Urls.PedimentoFacturasReportPath, not
                        // from a literal path like the other redirects.
                        Response.Redirect(Urls.PedimentoFacturasReportPath);
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "95":
                    if (rptWebServiceLog.HasAccess || AllReports)
                    {
                        rptWebServiceLog.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "96":
                    if (rptRelacionDocumentos.HasAccess || AllReports)
                    {
                        rptRelacionDocumentos.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "97":
                    if (rptExportReport.HasAccess || AllReports)
                    {
                        rptExportReport.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                case "98":
                    if (bllSecurity.IsInRole("1552") || AllReports)
                        Response.Redirect("./../WEB/Reports/InventoryReport.aspx");
                    else
                        RedirectNoAcceso();
                    break;

                case "99":
                    Response.Redirect("./../WEB/Reports/ReportGeneralDODA.aspx");
                    break;

                case "100":
                    Response.Redirect("./../WEB/Reports/AuditoriaPreDescarga.aspx");
                    break;

                case "103":
                    if (bllSecurity.IsInRole("1621") || AllReports)
                    {
                        // The dropdown is set to the control's key so that later reads of
                        // cmbReportes.SelectedValue use this key. This includes the Pantalla
                        // catalog lookup after the switch. Cases "104" to "107" and "109" do the
                        // same.
                        cmbReportes.SelectedValue = "rptResultDischarge";
                        rptResultDischarge.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "104":
                    if (bllSecurity.IsInRole("1612") || AllReports)
                    {
                        cmbReportes.SelectedValue = "rptResultNoDischarge";
                        rptResultNoDischarge.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "105":
                    if (bllSecurity.IsInRole("1645") || AllReports)
                    {
                        cmbReportes.SelectedValue = "rptBalanceReport";
                        rptBalanceReport.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "106":
                    if (bllSecurity.IsInRole("1646") || AllReports)
                    {
                        cmbReportes.SelectedValue = "rptReporteMovimientosInventario";
                        rptReporteMovimientosInventario.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "107":
                    if (bllSecurity.IsInRole("1645") || AllReports)
                    {
                        cmbReportes.SelectedValue = "RptProximosXVencer";
                        RptProximosXVencer.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "108":
                    if (rptExportReport.HasAccess || AllReports)
                    {
                        // This case shows rptSaldoReglaOctava based on the rptExportReport access
                        // check.
                        rptSaldoReglaOctava.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;
                case "109":
                    if (bllSecurity.IsInRole("1693") || AllReports)
                    {
                        cmbReportes.SelectedValue = "ResultReport";
                        ResultReport.Visible = true;
                    }
                    else
                        RedirectNoAcceso();
                    break;

                default:
                    // The lookup uses the dropdown value. When a report control matches, it is
                    // simply shown. Its GetAvailableFormats result then narrows the formats after
                    // the switch.
                    c = get_report_control_by_id(cmbReportes.SelectedValue);

                    if (c != null)
                    {
                        c.Visible = true;
                    }
                    else
                    {
                        // Inputs built for a previous report are removed before new ones are made.
                        // Hidden fields from "@E_" parameters are added straight to the page, so
                        // the page's own controls whose IDs contain "control" are removed too. The
                        // i-- keeps the loop from skipping the next control.
                        tdParametros.Controls.Clear();
                        i = 0;
                        for (i = 0; i < this.Controls.Count; i++)
                        {
                            if (this.Controls[i].ID != null && this.Controls[i].ID.IndexOf("control") >= 0)
                            {
                                this.Controls.RemoveAt(i);
                                i--;
                            }
                        }
                        tdParametros.Visible = true;

                        clsObtenDS oGetData = new clsObtenDS();
                        // The catalog row whose Id equals the dropdown value supplies the stored
                        // procedure name. The inputs built below follow cl.Parameters, so their
                        // order and count come from the command that Comando returns.
                        DataSet ds = oGetData.LeerXMLEnDataSet(Server.MapPath(@"../Recursos/xmlReportes.xml"));
                        DataView dv = new DataView(ds.Tables[0], "Id='" + cmbReportes.SelectedValue.ToString() + "'", "", DataViewRowState.CurrentRows); ;
                        clsObtenDS oGet = new clsObtenDS();
                        IDbCommand cl = oGet.Comando(dv[0]["StoredProcedure"].ToString(), ApplicationSettings.ConnectionString);

                        HtmlTable parametros = new HtmlTable();
                        parametros.Width = "100%";

                        HtmlTableRow t = null;
                        HtmlInputText oText = null;
                        HtmlInputButton ocalendario = null;
                        HtmlInputHidden hLabel = null;
                        HtmlTableCell valores = null;
                        HtmlGenericControl o;
                        HtmlSelect ocombo;
                        SqlParameter parametro;
                        RequiredFieldValidator validRequierido = null;
                        CompareValidator validadorCombos = null;
                        Control objetoAValidar = null;
                        HtmlTableCell DATA_CELL = null;
                        HtmlTable DATA_TABLE = null;
                        HtmlTableRow DATA_ROW = null;
                        // These first instances are replaced with new ones for each DateTime
                        // parameter.
                        DrameTec.Calendar2.Calendar oCal = new DrameTec.Calendar2.Calendar();
                        AjaxControlToolkit.MaskedEditExtender oMask = new AjaxControlToolkit.MaskedEditExtender();
                        AjaxControlToolkit.MaskedEditValidator oValidatorM = new AjaxControlToolkit.MaskedEditValidator();
                        string name = "";
                        string etiqueta = "";
                        string stordProcEtiqueta = "";
                        string stordPEtiqueta = "";
                        string IdCombo = "";
                        int contadorPTabla = 0;
                        int intIdPais = 0;
                        bool oblig = false;
                        // numParametros holds the full parameter count, including the first three
                        // parameters, which get no input.
                        numParametros = cl.Parameters.Count;
                        // The loop starts at index 3, so parameters 0 to 2 never get a field. With
                        // exactly three parameters the loop body never runs, and tdParametros
                        // shows an empty table.
                        if (cl.Parameters.Count > 2)
                        {
                            // cultura is appended directly to the file name, so each culture has
                            // its own label file. In a DataTable filter, * is the wildcard and _
                            // is a plain character. So the Select keeps only this report's rows
                            // whose Parametro contains an underscore.
                            stordPEtiqueta = @"../Recursos/XmlEtiquetasReportes" + cultura + ".xml";
                            DataSet dstempEtiqueta = oGetData.LeerXMLEnDataSet(Server.MapPath(stordPEtiqueta));
                            DataRow[] rowEtiqueta = dstempEtiqueta.Tables[0].Select("IdReporte='" + cmbReportes.SelectedValue.ToString() + "' AND Parametro LIKE '*_*'");
                            for (i = 3; i < cl.Parameters.Count; i++)
                            {
                                DATA_CELL = new HtmlTableCell();
                                DATA_CELL.Width = "50%";
                                DATA_TABLE = new HtmlTable();
                                DATA_TABLE.Width = "100%";
                                DATA_ROW = new HtmlTableRow();
                                parametro = (SqlParameter)cl.Parameters[i];
                                name = parametro.ParameterName;
                                stordProcEtiqueta = "";
                                stordPEtiqueta = "";
                                // The label drops the "@" and, for normal parameters, everything
                                // up to the first underscore. For "@R_Supplier", etiqueta starts
                                // as "R_Supplier", the underscore sits at index 2 of the name, and
                                // Substring(2) gives "Supplier". With no underscore, the +1 makes
                                // the offset 0 and the whole name after "@" is kept. For "@E_Note"
                                // the else branch gives "_Note".
                                etiqueta = name.Substring(1);
                                if (name.Substring(0, 3).ToUpper() != "@E_")
                                    etiqueta = etiqueta.Substring(name.IndexOf("_") + (name.IndexOf("_") == -1 ? 1 : 0));
                                else
                                    etiqueta = etiqueta.Substring(1);
                                etiqueta = Loadlabels(etiqueta);
                                // The first catalog row whose Parametro, without its first
                                // character, matches the label case-insensitively gives the shown
                                // description. When no row matches, the derived label is shown
                                // instead.
                                foreach (DataRow row in rowEtiqueta)
                                {
                                    stordPEtiqueta = row["Parametro"].ToString().Substring(1);

                                    if (stordPEtiqueta.ToUpper() == etiqueta.ToUpper())
                                    {
                                        stordProcEtiqueta = row["Descripcion"].ToString();
                                        break;
                                    }
                                }
                                if (stordProcEtiqueta.Trim() == "")
                                    stordProcEtiqueta = etiqueta;
                                bool oRequerido = false;
                                // A visible parameter is required only when its second character
                                // is R and its name has an underscore. For example "@R_Supplier"
                                // is required and "@S_Supplier" is not. Names starting "@E_"
                                // become hidden fields in the else branch below.
                                if (name.Substring(0, 3).ToUpper() != "@E_")
                                {
                                    if (name.Substring(1, 1).ToUpper() == "R" && name.IndexOf("_") > -1)
                                        oRequerido = true;
                                    else
                                        oRequerido = false;
                                    oblig = oRequerido;
                                    // Only visible parameters count. An odd count starts a new
                                    // outer row, so parameters are laid out two per row, each in
                                    // its own 50% cell.
                                    contadorPTabla++;
                                    if (contadorPTabla % 2 != 0)
                                    {
                                        t = new HtmlTableRow();
                                        DATA_ROW = new HtmlTableRow();
                                    }
                                    valores = new HtmlTableCell();
                                    valores.Width = "30%";
                                    // The label div's id uses the parameter index, like the
                                    // input's "control" + i ID, so label and input share the same
                                    // number.
                                    o = new HtmlGenericControl("div");
                                    o.InnerText = stordProcEtiqueta;
                                    o.Attributes.Add("id", "etiqueta" + i.ToString());
                                    valores.Controls.Add(o);
                                    DATA_ROW.Controls.Add(valores);

                                    // A "#" before the underscore, with at least one character
                                    // between them, marks a catalog dropdown. For
                                    // "@RI#12_Country", "#" is at 3 and "_" is at 6, so
                                    // Substring(4, 2) gives combo id "12".
                                    int posicionG = name.IndexOf("_");
                                    int posicionNumeral = name.IndexOf("#");
                                    string idComboPais;
                                    if (name.IndexOf("#") > -1 && posicionG - posicionNumeral > 1)
                                    {
                                        idComboPais = name.Substring(posicionNumeral + 1, posicionG - posicionNumeral - 1);

                                        // The country passed to the combo procedure is the IdPais
                                        // of the company stored in Session["IdCompania"], read
                                        // from the first row that clsEntidad.Consultar returns.
                                        intIdPais = Int32.Parse(MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, Int32.Parse(HttpContext.Current.Session["IdCompania"].ToString())).Tables[0].Rows[0]["IdPais"].ToString());

                                        // The combo procedure gets its arguments in this order:
                                        // country, culture, company and combo id.
                                        object[] ss = { intIdPais, cultura, Int32.Parse(HttpContext.Current.Session["IdCompania"].ToString()), Int32.Parse(idComboPais) };
                                        DataSet dsCombos = oGetData.LeerSPEnDataSet("st_consultacombosreportes", ApplicationSettings.ConnectionString, ss);

                                        DataRow row = dsCombos.Tables[0].NewRow();
                                        valores = new HtmlTableCell();
                                        valores.Width = "70%";
                                        // A select is built only when the part of the name before
                                        // the underscore contains an "I", as "@RI#12" does. Its
                                        // options come from the first two columns of the
                                        // procedure's result: value first, then text.
                                        if (name.Substring(0, name.IndexOf("_")).ToUpper().IndexOf("I") != -1)
                                        {
                                            ocombo = new HtmlSelect();
                                            ocombo.ID = "control" + i.ToString();
                                            ocombo.Name = "control" + i.ToString();
                                            if (oblig)
                                            {
                                                ocombo.Attributes.Add("class", "ComboObligatorio");
                                            }
                                            oGetData.LlenaDropDown(ocombo, dsCombos.Tables[0], dsCombos.Tables[0].Columns[0].ToString(), dsCombos.Tables[0].Columns[1].ToString(), true);
                                            objetoAValidar = ocombo;
                                            ocombo.Attributes.Add("style", "width:251px;");
                                            valores.Controls.Add(ocombo);
                                        }

                                        DATA_ROW.Controls.Add(valores);
                                    }
                                    else
                                    {

                                        // The default label shares the AnsiString branch. So every
                                        // DbType other than Int32 and DateTime gets either a text
                                        // box or a yes/no select.
                                        switch (parametro.DbType.ToString())
                                        {
                                            case ("AnsiString"):
                                            case ("AnsiStringFixedLength"):
                                            default:
                                                valores = new HtmlTableCell();
                                                // A second character of B builds a yes/no select.
                                                // Both rows are inserted at position 0, so the final
                                                // order is "0"/No and then "1"/Si. A B in second
                                                // place rules out the R required marker, so these
                                                // selects are never marked required.
                                                if (name.Substring(1, 1).ToUpper() == "B")
                                                {
                                                    DataTable dsTemporalCombo = new DataTable();
                                                    DataColumn column = new DataColumn("Id");
                                                    dsTemporalCombo.Columns.Add(column);
                                                    column = new DataColumn("Value");
                                                    dsTemporalCombo.Columns.Add(column);
                                                    DataRow row = dsTemporalCombo.NewRow();
                                                    row[0] = "1";
                                                    row[1] = LocRM.GetString("Si");
                                                    dsTemporalCombo.Rows.InsertAt(row, 0);
                                                    row = dsTemporalCombo.NewRow();
                                                    row[0] = "0";
                                                    row[1] = LocRM.GetString("No");
                                                    dsTemporalCombo.Rows.InsertAt(row, 0);
                                                    ocombo = new HtmlSelect();
                                                    ocombo.ID = "control" + i.ToString();
                                                    ocombo.Name = "control" + i.ToString();
                                                    if (oblig)
                                                    {
                                                        ocombo.Attributes.Add("class", "ComboObligatorio");
                                                    }
                                                    oGetData.LlenaDropDown(ocombo, dsTemporalCombo, dsTemporalCombo.Columns[0].ToString(), dsTemporalCombo.Columns[1].ToString(), true);
                                                    objetoAValidar = ocombo;
                                                    ocombo.Attributes.Add("style", "width:248px;");
                                                    valores.Controls.Add(ocombo);
                                                }
                                                else
                                                {
                                                    oText = new HtmlInputText();
                                                    oText.ID = "control" + i.ToString();
                                                    oText.Name = "control" + i.ToString();
                                                    if (oblig)
                                                    {
                                                        oText.Attributes.Add("class", "CampoObligatorio");
                                                    }
                                                    oText.Value = "";
                                                    // The text box's length limit follows the SQL
                                                    // parameter's declared size.
                                                    oText.MaxLength = parametro.Size;
                                                    objetoAValidar = oText;
                                                    oText.Attributes.Add("style", "width:248px;");
                                                    valores.Controls.Add(oText);

                                                }
                                                DATA_ROW.Controls.Add(valores);
                                                break;


                                            case ("Int32"):
                                                valores = new HtmlTableCell();
                                                oText = new HtmlInputText();
                                                oText.ID = "control" + i.ToString();
                                                oText.Name = "control" + i.ToString();
                                                if (oblig)
                                                {
                                                    oText.Attributes.Add("class", "CampoObligatorio");
                                                }
                                                // A nine-digit limit keeps any digits-only entry at
                                                // or below 999,999,999. This stays under
                                                // Int32.MaxValue, 2,147,483,647, which has ten
                                                // digits.
                                                oText.Attributes.Add("maxlength", "9");
                                                oText.Attributes.Add("onkeyup", "isNumber(this)");
                                                objetoAValidar = oText;
                                                valores.Controls.Add(oText);
                                                oText.Attributes.Add("style", "width:248px;");
                                                DATA_ROW.Controls.Add(valores);
                                                break;

                                            case ("DateTime"):
                                                valores = new HtmlTableCell();
                                                // A date takes four cells: the text box (15%), then
                                                // calendar, mask and range validator (5%), then a
                                                // 45% spacer. With the 30% label cell this fills 95%
                                                // of the row. The mask "99/99/9999" is ten
                                                // characters, which matches Columns = 10.
                                                TextBox otext2 = new TextBox();
                                                otext2.ID = "control" + i.ToString();
                                                if (oblig)
                                                {
                                                    otext2.Attributes.Add("class", "CampoObligatorio");
                                                }
                                                otext2.Text = "";
                                                otext2.Columns = 10;
                                                objetoAValidar = otext2;
                                                otext2.Attributes.Add("style", "width:55px;");
                                                valores.Controls.Add(otext2);
                                                valores.Width = "15%";
                                                valores.Attributes.Add("style", "padding-left:2px;");
                                                DATA_ROW.Controls.Add(valores);
                                                valores = new HtmlTableCell();
                                                oCal = new DrameTec.Calendar2.Calendar();
                                                oCal.ID = "botonCal" + i.ToString();
                                                oCal.DatePickerMode = true;
                                                oCal.DatePickerImagePath = "~/WEB/Images/Calendar.png";
                                                oCal.Columns = 1;
                                                // The calendar and the mask both take their culture
                                                // from Session["culture"]. The calendar links to the
                                                // text box through the same "control" + i ID.
                                                oCal.CultureName = (string)Session["culture"];
                                                oCal.TextBoxId = "control" + i.ToString();
                                                oCal.ShowYearSelector = true;
                                                oMask = new AjaxControlToolkit.MaskedEditExtender();
                                                oMask.ID = "Mask" + i.ToString();
                                                oMask.CultureName = (string)Session["culture"];
                                                oMask.Mask = "99/99/9999";
                                                oMask.MaskType = AjaxControlToolkit.MaskedEditType.Date;
                                                oMask.TargetControlID = "control" + i.ToString();
                                                oValidatorM = new AjaxControlToolkit.MaskedEditValidator();
                                                oValidatorM.ID = "mskValidator" + i.ToString();
                                                oValidatorM.ControlExtender = "Mask" + i.ToString();
                                                // The allowed date range comes from the MinDateRange
                                                // and MaxDateRange app settings. Dates outside it
                                                // show the MinDateViolation or MaxDateViolation
                                                // messages.
                                                oValidatorM.MinimumValue = ConfigurationSettings.AppSettings["MinDateRange"];
                                                oValidatorM.MinimumValueMessage = Resources.Errors.MinDateViolation;
                                                oValidatorM.MaximumValue = ConfigurationSettings.AppSettings["MaxDateRange"];
                                                oValidatorM.MaximumValueMessage = Resources.Errors.MaxDateViolation;
                                                oValidatorM.ControlToValidate = "control" + i.ToString();
                                                oValidatorM.InvalidValueMessage = "<img src='../Recursos/Imagenes/Campore2.gif' class='ImagenError'/>";
                                                oValidatorM.Display = ValidatorDisplay.Dynamic;
                                                valores.Controls.Add(oCal);
                                                valores.Controls.Add(oMask);
                                                valores.Controls.Add(oValidatorM);
                                                valores.Width = "5%";
                                                DATA_ROW.Controls.Add(valores);
                                                valores = new HtmlTableCell();
                                                valores.Width = "45%";
                                                DATA_ROW.Controls.Add(valores);
                                                break;

                                        }
                                    }
                                    // The validator cell is always added, but it gets a validator
                                    // only for required parameters. The kind of validator depends
                                    // on the runtime type of the input just built:
                                    // RequiredFieldValidator for text boxes, and a NotEqual "-1"
                                    // CompareValidator for selects.
                                    valores = new HtmlTableCell();
                                    if (oblig)
                                    {
                                        Type _type = objetoAValidar.GetType();
                                        switch (_type.ToString())
                                        {
                                            case ("System.Web.UI.HtmlControls.HtmlInputText"):
                                                validRequierido = new RequiredFieldValidator();
                                                validRequierido.ID = "req" + i.ToString();
                                                validRequierido.ControlToValidate = "control" + i.ToString();
                                                validRequierido.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                                                valores.Controls.Add(validRequierido);
                                                break;
                                            case ("System.Web.UI.HtmlControls.HtmlSelect"):
                                                validadorCombos = new CompareValidator();
                                                validadorCombos.ID = "req" + i.ToString();
                                                validadorCombos.ControlToValidate = "control" + i.ToString();
                                                validadorCombos.Operator = ValidationCompareOperator.NotEqual;
                                                validadorCombos.ValueToCompare = "-1";
                                                validadorCombos.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
                                                valores.Controls.Add(validadorCombos);
                                                break;
                                            case ("System.Web.UI.WebControls.TextBox"):
                                                validRequierido = new RequiredFieldValidator();
                                                valores.Width = "1%";
                                                validRequierido.ID = "req" + i.ToString();
                                                validRequierido.ControlToValidate = "control" + i.ToString();
                                                validRequierido.ErrorMessage = "<div class='MensajeAdvertencia' width='60%'></div>";
                                                valores.Controls.Add(validRequierido);
                                                etiqueta = string.Empty;
                                                break;
                                        }
                                    }
                                    DATA_ROW.Controls.Add(valores);
                                    DATA_TABLE.Controls.Add(DATA_ROW);
                                    DATA_CELL.Controls.Add(DATA_TABLE);
                                    DATA_CELL.Attributes.Add("style", "padding-left:3px;");
                                    t.Controls.Add(DATA_CELL);
                                    // An outer row is added once it holds two parameters, or when
                                    // the last index is reached with an odd count. For parameters
                                    // 3, 4 and 5, the row holding 3 and 4 is added at 4, and the
                                    // row holding 5 is added because 5 is the last index.
                                    if (contadorPTabla % 2 == 0 || i == cl.Parameters.Count - 1)
                                    {
                                        parametros.Controls.Add(t);
                                    }
                                }
                                else
                                {
                                    // An "@E_" parameter gets no visible field. Its label text
                                    // goes into a hidden input added to the page itself, which is
                                    // why the cleanup loops search the page's own controls.
                                    hLabel = new HtmlInputHidden();
                                    hLabel.ID = "control" + i.ToString();
                                    hLabel.Name = "control" + i.ToString();
                                    hLabel.Value = stordProcEtiqueta;
                                    this.Controls.Add(hLabel);
                                }
                            }
                        }
                        // The generated table is attached only after every parameter has been
                        // processed.
                        tdParametros.Controls.Add(parametros);
                        tdParametros.Visible = true;
                    }
                    break;

            }

            // The catalog is read again using the dropdown value, which cases "103" to "109" may
            // have just changed. When no row matches, format 4 stays enabled from the baseline and
            // ScreenReportEnabled keeps its previous value.
            clsObtenDS oDS = new clsObtenDS();
            DataSet ds1 = oDS.LeerXMLEnDataSet(Server.MapPath(@"../Recursos/xmlReportes.xml"));
            DataView dv1 = new DataView(ds1.Tables[0], "Id='" + cmbReportes.SelectedValue.ToString() + "'", "", DataViewRowState.CurrentRows);
            if (dv1.Count > 0)
            {
                // A Pantalla value of 1 enables format 4 and any other value disables it. The
                // chained assignment copies that same true or false into ScreenReportEnabled.
                int scr = int.Parse(dv1[0]["Pantalla"].ToString());

                if (scr == 1)
                    ScreenReportEnabled = rblFormatos.Items.FindByValue("4").Enabled = true;
                else
                    ScreenReportEnabled = rblFormatos.Items.FindByValue("4").Enabled = false;
            }

            //Geneartes all the reports by control.
            if (c != null)
            {
                // This runs only when the default branch found a report control. A null format
                // list leaves the formats as set above.
                ReportFormat[] formats = c.GetAvailableFormats();
                if (formats != null)
                {
                    activate_formats(formats);
                }
            }

            //allows the specific report to dictate which selection it wishes to start on.
            fix_format_selection();

            // The error label is cleared on each call. The returned control is null except when a
            // report control matched in the default branch.
            lblGenerarError.Text = string.Empty;
            return c;
        }

        #endregion
    }
}
