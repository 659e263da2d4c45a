/*
 * Turns the rows of several related-document grids into links that open popups, and handles the
 * grid and control events of the purchase invoice form. Each RowDataBound handler passes its row's
 * LinkButton and data item to an assign…LinkAttribute helper, or does the same work inline. A
 * record with a positive id gets client script that calls window.open and returns false, so the
 * click causes no postback. Any other record gets a disabled link. The item update handler reads a
 * pipe-separated list of order items, inserts one invoice detail per eight-field group, reloads
 * the grouped totals and then redirects. The inserts use Session["tmpIdPurchaseInvoice"], while
 * the totals reload and the redirect use hdnInvoiceId. Validation failures are shown in
 * lblExceptions, and some handlers also copy them into ExceptionMessage so the redirect can carry
 * them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Obout.Grid;
using WebControlsEx;
using System.Globalization;
using System.Collections.Generic;
using SupplyTrack.DAO;
using SupplyTrack.Objects.Others;
using System.Web.Services;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region Methods
        /// <summary>
        /// Does nothing when link is null. A release with a positive IdCargoRelease gets a popup
        /// script; LstIdInvoiceDetails is trimmed and appended only when it is non-empty. For
        /// example, id 42 with " 5,6 " gives "?IdCargoRelease=42&amp;LstIdInvoiceDetails=5,6". A
        /// null release, or one with an id of zero or less, disables the link. The text is set
        /// whenever the release is non-null, so a release with no positive id still shows its
        /// Number on the disabled link.
        /// </summary>
        private void assignCargoReleaseLinkAttribute(LinkButton link, CargoRelease cargoRelease)
        {
            if (link != null)
            {
                if (cargoRelease != null && cargoRelease.IdCargoRelease > 0)
                    link.OnClientClick = "window.open('Pop_ViewInvoicedCargoReleaseDetails.aspx?IdCargoRelease=" + cargoRelease.IdCargoRelease.ToString() + (!string.IsNullOrEmpty(cargoRelease.LstIdInvoiceDetails) ? "&LstIdInvoiceDetails=" + cargoRelease.LstIdInvoiceDetails.Trim() : string.Empty) + "', 'relatedCargoRelease', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=860,height=400'); return false;";
                else
                    link.Enabled = false;

                if (cargoRelease != null)
                    link.Text = cargoRelease.Number;

            }
        }

        /// <summary>
        /// Follows the same enable-or-disable rule as the cargo release helper. It opens the
        /// insurance page read-only inside the pop master, keyed by IdInsurance, and labels the
        /// link with InsuranceNumber.
        /// </summary>
        private void assignInsuranceLinkAttribute(LinkButton link, Insurance insurance)
        {
            if (link != null)
            {
                if (insurance != null && insurance.IdInsurance > 0)
                    link.OnClientClick = "window.open('Pag_AddInsurance.aspx?MasterType=pop&ReadOnly=1&InsuranceKey=" + insurance.IdInsurance.ToString() + "', 'relatedInsurancePopUp', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                else
                    link.Enabled = false;

                if (insurance != null)
                    link.Text = insurance.InsuranceNumber;

            }
        }
        /// <summary>
        /// idServiceInvoiceDetail is copied into the query string as given, next to IdReception, so
        /// the popup shows the reception as invoiced on that service invoice detail. The link is
        /// disabled when the reception is null or its id is not positive.
        /// </summary>
        private void assignStorageLinkAttribute(LinkButton link, Reception reception, int idServiceInvoiceDetail)
        {
            if (link != null)
            {
                if (reception != null && reception.IdReception > 0)
                    link.OnClientClick = "window.open('Pop_ViewInvoicedReceptionDetails.aspx?IdServiceInvoiceDetail=" + idServiceInvoiceDetail + "&IdReception=" + reception.IdReception.ToString() + "', 'relatedStorageWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=860,height=400'); return false;";
                else
                    link.Enabled = false;

                if (reception != null)
                    link.Text = reception.Number;

            }
        }
        /// <summary>
        /// Builds the same Prepedimento URL and window name as the export helper: operation type 2,
        /// keyed by IdPrepedimento. The link text is NumeroPedimento.
        /// </summary>
        private void assignPedimentoLinkAttribute(LinkButton link, Pedimento pedimento)
        {
            if (link != null)
            {
                if (pedimento != null && pedimento.IdPrepedimento > 0)
                    link.OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=2&IdPrepedimento=" + pedimento.IdPrepedimento.ToString() + "', 'relatedExportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                else
                    link.Enabled = false;

                if (pedimento != null)
                    link.Text = pedimento.NumeroPedimento;

            }
        }
        /// <summary>
        /// Uses operation type 2 with the window name relatedExportFormWindow. Because window.open
        /// reuses a window with the same name, every export link opens in one shared popup.
        /// </summary>
        private void assignExportLinkAttribute(LinkButton link, PedimentoExpo pedimentoExpo)
        {
            if (link != null)
            {
                if (pedimentoExpo != null && pedimentoExpo.IdPrepedimento > 0)
                    link.OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=2&IdPrepedimento=" + pedimentoExpo.IdPrepedimento.ToString() + "', 'relatedExportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                else
                    link.Enabled = false;

                if (pedimentoExpo != null)
                    link.Text = pedimentoExpo.NumeroPedimento;

            }
        }
        /// <summary>
        /// Differs from the export helper only in operation type 1 and the window name
        /// relatedImportFormWindow.
        /// </summary>
        private void assignImportLinkAttribute(LinkButton link, PedimentoImpo pedimentoImpo)
        {
            if (link != null)
            {
                if (pedimentoImpo != null && pedimentoImpo.IdPrepedimento > 0)
                    link.OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=1&IdPrepedimento=" + pedimentoImpo.IdPrepedimento.ToString() + "', 'relatedImportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                else
                    link.Enabled = false;

                if (pedimentoImpo != null)
                    link.Text = pedimentoImpo.NumeroPedimento;

            }
        }
        /// <summary>
        /// Opens this same page as a read-only popup for the related invoice id, and labels the
        /// link with NumeroFactura.
        /// </summary>
        private void assignInvoiceLinkAttribute(LinkButton link, FacturaCompra factura)
        {
            if (link != null)
            {
                if (factura != null && factura.IdFactura > 0)
                    link.OnClientClick = "window.open('Pag_AddPurchaseInvoice.aspx?ReadOnly=1&MasterType=pop&IdInvoice=" + factura.IdFactura.ToString() + "', 'relatedInvoicePopUp', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                else
                    link.Enabled = false;

                if (factura != null)
                    link.Text = factura.NumeroFactura;

            }
        }
        /// <summary>
        /// Passes both IdDocumentoTransporte and IdTipoTransporte to the transport document page,
        /// and labels the link with Guia1.
        /// </summary>
        private void assignBLLinkAttribute(LinkButton link, DocumentoTransporte bl)
        {
            if (link != null)
            {
                if (bl != null && bl.IdDocumentoTransporte > 0)
                    link.OnClientClick = "window.open('../../formas/DocumentoTransporte.aspx?Menu=0&IdDocumentoTransporte=" + bl.IdDocumentoTransporte.ToString() + "&IdTipoTransporte=" + bl.IdTipoTransporte.ToString() + "', 'relatedBLWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                else
                    link.Enabled = false;

                if (bl != null)
                    link.Text = bl.Guia1;

            }
        }

        /// <summary>
        /// Only data rows are handled, so header and footer rows are left alone. The "as" casts
        /// give null when the control or item does not match, and the helper does nothing with a
        /// null link and disables the link for a null document.
        /// </summary>
        protected void grdRelatedBLs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignBLLinkAttribute(e.Row.FindControl("lkbRelatedBL") as LinkButton, e.Row.DataItem as DocumentoTransporte);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Unlike the helper-based handlers, this one uses the data item and the lkbRelease control
        /// without null checks. Every bound item must therefore be a Release, and every data row
        /// must contain that control. Release.Type travels in the query string along with the id.
        /// </summary>
        protected void grdRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Release release = e.Row.DataItem as Release;

                    if (release.IdRelease > 0)
                        (e.Row.FindControl("lkbRelease") as LinkButton).OnClientClick =
                                                                   "window.open('Pag_AddRelease.aspx?PopUp=1&Tipo=" + release.Type + "&IdRelease="
                                                                    + release.IdRelease.ToString()
                                                                    + "','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";
                    else
                        (e.Row.FindControl("lkbRelease") as LinkButton).Enabled = false;

                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Has the same preconditions as the release grid. It uses the window name 'Release', so
        /// with window.open a max-min confirmation popup and a release popup replace each other in
        /// one window.
        /// </summary>
        protected void grdMaxMinEvent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    MaxMinEvent maxMinEvent = e.Row.DataItem as MaxMinEvent;

                    if ((maxMinEvent.IdMaxMinEvent) > 0)
                    {
                        (e.Row.FindControl("lkbMaxMinEvent") as LinkButton).OnClientClick =
                                                                    "window.open('Pag_MaxMinConfirmation.aspx?Id=" + maxMinEvent.IdMaxMinEvent +
                                                                    "&MasterType=pop','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";
                    }
                    else
                        (e.Row.FindControl("lkbMaxMinEvent") as LinkButton).Enabled = false;

                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Links each related purchase invoice to a read-only popup of this page through
        /// assignInvoiceLinkAttribute.
        /// </summary>
        protected void grdRelatedInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignInvoiceLinkAttribute(e.Row.FindControl("lkbRelatedInvoice") as LinkButton, e.Row.DataItem as FacturaCompra);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Expects every data item to be a TPSInvoice and every row to contain
        /// lkbRelatedTPSInvoice. A positive IdTPSInvoice opens the TPS invoice page with Pop=True;
        /// any other value disables the link.
        /// </summary>
        protected void grdRelatedTPSInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    TPSInvoice tpsInvoice = e.Row.DataItem as TPSInvoice;

                    if (tpsInvoice.IdTPSInvoice > 0)
                        (e.Row.FindControl("lkbRelatedTPSInvoice") as LinkButton).OnClientClick = "window.open('Pag_AddTPSInvoice.aspx?TPSKey=" + tpsInvoice.IdTPSInvoice.ToString()
                                                                + "&Pop=True', 'relatedTPSWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        (e.Row.FindControl("lkbRelatedTPSInvoice") as LinkButton).Enabled = false;

                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Delegates to assignInsuranceLinkAttribute, which disables the link when the row has no
        /// Insurance with a positive id.
        /// </summary>
        protected void grdRelatedInsurances_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignInsuranceLinkAttribute(e.Row.FindControl("lkbRelatedInsurance") as LinkButton, e.Row.DataItem as Insurance);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Binds pedimento rows as PedimentoImpo, so they get the import operation type.
        /// </summary>
        protected void grdRelatedPedimento_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignImportLinkAttribute(e.Row.FindControl("lkbRelatedPedimento") as LinkButton, e.Row.DataItem as PedimentoImpo);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Uses the same import helper as the pedimento grid, reading the lkbRelatedImportForm
        /// control instead.
        /// </summary>
        protected void grdRelatedImportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignImportLinkAttribute(e.Row.FindControl("lkbRelatedImportForm") as LinkButton, e.Row.DataItem as PedimentoImpo);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Casts each row to PedimentoExpo and uses the export helper.
        /// </summary>
        protected void grdRelatedExportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                    assignExportLinkAttribute(e.Row.FindControl("lkbRelatedExportForm") as LinkButton, e.Row.DataItem as PedimentoExpo);

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// This grid sits inside an Obout GridRow four naming containers up. The service invoice
        /// detail id comes from that outer row's cell 17: it is HTML-decoded, trimmed and parsed.
        /// For example, "&amp;nbsp;12 " decodes to a non-breaking space followed by "12 ", and Trim
        /// removes both kinds of space, giving 12. The cell must hold an integer, because only
        /// SupplyTrackValidationException is caught here.
        /// </summary>
        protected void grdRelatedStorage_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow gvrow = e.Row;
                GridRow gr = gvrow.NamingContainer.NamingContainer.NamingContainer.NamingContainer as GridRow;


                if (gvrow.RowType == DataControlRowType.DataRow)
                    assignStorageLinkAttribute(e.Row.FindControl("lkbRelatedStorage") as LinkButton, e.Row.DataItem as Reception, int.Parse(Server.HtmlDecode(gr.Cells[17].Text).Trim()));
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Delegates to assignCargoReleaseLinkAttribute, which builds the popup script from the
        /// release id and its invoice detail list.
        /// </summary>
        protected void grdRelatedCargoReleases_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow gvrow = e.Row;

                if (gvrow.RowType == DataControlRowType.DataRow)
                    assignCargoReleaseLinkAttribute(e.Row.FindControl("lkbRelatedCargoRelease") as LinkButton, e.Row.DataItem as CargoRelease);
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Returns to the parts reception form, passing the invoice, unit and reception values kept
        /// in hidden fields. With endResponse true, nothing after the redirect runs in this
        /// request.
        /// </summary>
        protected void btnGoBackRU_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("~/formas/AgregarPartesRU.aspx?Factura=" + hdnFactura.Value + "&UM=" + hdnUM.Value + "&IdRecepcion=" + hdnIdRecepcion.Value, true);
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Only records whose ItemType is "Rel" insert new details. Every path then reloads the
        /// grouped invoice items, recalculates the totals and header weights, and redirects back to
        /// this page.
        /// </summary>
        protected void grdPurchaseInvoiceItems_Update(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                FacturaCompraBLL bll = new FacturaCompraBLL(loginInfo);

                // Collects the comma-terminated ids of non-coded materials across all groups, and
                // is rewritten into Session["IdsNoCoded"] each time one is found.
                string vMatIdNoCoded = string.Empty;

                OrdenDetalleBLL objBllODBLL = new OrdenDetalleBLL(loginInfo);
                var objODetail = new OrdenDetalle();
                var parteModeloBLL = new ParteModeloBLL(loginInfo);
                if (e.Record[(object)"ItemType"] != null)
                {
                    if (e.Record[(object)"ItemType"].ToString() == "Rel")
                    {
                        FacturaCompraBLL objBLL = new FacturaCompraBLL(loginInfo);
                        string[] separator = new string[] { "|" };
                        // Splits on "|" with empty entries removed. Each item takes eight fields
                        // in order: order detail id, quantity, unit price, max-min event id,
                        // release detail id, release reference or arrow marker, then two no-coded
                        // event values. For example, "15|2|10.5|x|7|REF|a|b" gives id 15, quantity
                        // 2, price 10.5, IdMaxMinEvent -1 and IdReleaseDetail 7. Because empty
                        // fields are dropped, a blank field shifts every later field in the list.
                        string[] objLst = e.Record["LstOrderItems"].ToString().Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (objLst.Length > 0)
                        {
                            // Advances by eight per item. Fields up to i+5 are read for every
                            // group, and i+6 and i+7 only when SCM is false, so the list must be
                            // long enough for them.
                            for (int i = 0; i < objLst.Length; i += 8)
                            {
                                int tmpNoCodedDetail = int.MinValue;

                                // A group whose id field is whitespace only is skipped whole.
                                if (objLst[i].ToString().Trim() != string.Empty)
                                {
                                    // Commas are stripped from the id before parsing. The supplier
                                    // id is then fetched separately with a finder and stored on
                                    // the loaded order detail.
                                    objODetail = objBllODBLL.Select(int.Parse(objLst[i].ToString().Replace(",", "").Trim()));
                                    OrdenDetalleFinder odf = new OrdenDetalleFinder();
                                    odf.IdPartesXOrdenCompra = int.Parse(objLst[i].ToString().Replace(",", "").Trim());
                                    objODetail.IdProveedor = objBllODBLL.getOnlyIdSupplier(odf);

                                    //Check if the current material is not codded
                                    if (objODetail.IdParte > 0 && parteModeloBLL.IsMaterialNoCodded(objODetail.IdParte))
                                    {
                                        // A non-coded material adds a "0," marker to
                                        // vsMaterialesNoCoded, sets the session flags and shows
                                        // the dialog on the next load. The detail is still
                                        // inserted below.
                                        vsMaterialesNoCoded.Value += "0,";
                                        vMatIdNoCoded = vMatIdNoCoded + objLst[i].ToString().Replace(",", "").Trim() + ",";
                                        Session["NoCoded"] = true;
                                        Session["IdsNoCoded"] = vMatIdNoCoded;
                                        dlgNoCoded.VisibleOnLoad = true;
                                    }

                                    FacturaDetalleCompra objF = new FacturaDetalleCompra();
                                    FacturaDetalleOrdenDetalle objDetalle = new FacturaDetalleOrdenDetalle();
                                    // The quantity and price are parsed with decimal.Parse under
                                    // the thread's current culture.
                                    objF.PrecioUnitario = decimal.Parse(objLst[i + 2].ToString());
                                    objDetalle.IdPartesXOrdenCompra = int.Parse(objLst[i].ToString().Replace(",", "").Trim());
                                    objDetalle.Cantidad = decimal.Parse(objLst[i + 1].ToString());

                                    // A field that is not an integer becomes -1 instead of failing
                                    // the item.
                                    if (int.TryParse(objLst[i + 3].ToString(), out tmpNoCodedDetail))
                                    {
                                        objDetalle.IdMaxMinEvent = tmpNoCodedDetail;
                                    }
                                    else
                                        objDetalle.IdMaxMinEvent = -1;

                                    int vIdReleaseDetail = int.MinValue;

                                    // Uses the same rule: a release detail id that is not an
                                    // integer becomes -1.
                                    if (int.TryParse(objLst[i + 4].ToString(), out vIdReleaseDetail))
                                    {
                                        objDetalle.IdReleaseDetail = vIdReleaseDetail;
                                    }
                                    else
                                        objDetalle.IdReleaseDetail = -1;

                                    // The "↓" and "↑" fields are markers, not references, so
                                    // ReleaseReference stays unset for them.
                                    if (objLst[i + 5].ToString() != "↓" && objLst[i + 5].ToString() != "↑")
                                    {
                                        objF.ReleaseReference = objLst[i + 5].ToString();
                                    }

                                    // Re-selects the order detail by id to get the part used for
                                    // the unit and weight lookups.
                                    int tmpIdParte = new OrdenDetalleBLL(getLoginInfo()).Select(objDetalle.IdPartesXOrdenCompra).IdParte;

                                    var parteUMTBLL = new ParteUMTBLL(getLoginInfo());
                                    // Uses the first UMT listed for the part, or null when the
                                    // part has none.
                                    var umtList = parteUMTBLL.SelectUMTGeneric(new ParteUMT { IdParte = tmpIdParte });
                                    if (umtList.Count > 0)
                                    {
                                        objF.IdUMT = umtList[0].IdUMT;
                                    }
                                    else
                                    {
                                        objF.IdUMT = null;
                                    }

                                    // "↑" also sets Session["NoReleaseEvent"]; "↓" only suppresses
                                    // the reference.
                                    if (objLst[i + 5].ToString() == "↑")
                                    {
                                        Session["NoReleaseEvent"] = true;
                                    }

                                    ParteBLL bllP = new ParteBLL(loginInfo);
                                    var objParte = new Parte();
                                    objParte = bllP.Select(tmpIdParte);

                                    // The gross weight is the part weight times the quantity. For
                                    // example, Peso 2.5 and quantity 4 give 10.
                                    objF.TotalWeight = objParte.Peso * objDetalle.Cantidad;
                                    objF.IdProveedor = objODetail.IdProveedor;

                                    decimal pesoNeto = bllP.SelectPartByIdp(tmpIdParte);

                                    // A value whose string form is empty counts as 0; any other
                                    // value is parsed back from its text.
                                    decimal PackagePercentWeight = string.IsNullOrEmpty(objF.PackagePercentWeight.ToString()) ? 0 : decimal.Parse(objF.PackagePercentWeight.ToString());
                                    decimal TotalWeight = string.IsNullOrEmpty(objF.TotalWeight.ToString()) ? 0 : decimal.Parse(objF.TotalWeight.ToString());

                                    // When both values are positive, the package percentage is
                                    // subtracted: 10 with 20 percent gives 10 − 2 = 8. Otherwise
                                    // the net weight is the part's net weight times the quantity,
                                    // for example 2 × 4 = 8.
                                    if (TotalWeight > 0 && PackagePercentWeight > 0)
                                    {
                                        objF.NetWeight = TotalWeight - (TotalWeight * (PackagePercentWeight / 100));
                                    }
                                    else
                                    {
                                        objF.NetWeight = pesoNeto * objDetalle.Cantidad;
                                    }

                                    // A validation failure on one item is recorded in
                                    // lblExceptions and ExceptionMessage, and the loop goes on to
                                    // the next item.
                                    try
                                    {
                                        // When SCM is false, the part detail is inserted together
                                        // with the two no-coded event fields; when it is true, a
                                        // service invoice detail is inserted instead. Both paths
                                        // need Session["tmpIdPurchaseInvoice"] to hold an integer.
                                        if (!this.SCM)
                                        {
                                            string NoCodedEvent = objLst[i + 6].ToString();
                                            string NoCodedEventDetail = objLst[i + 7].ToString();
                                            objBLL.InsertPartDetailFromPurchaseOrderDetail(objF, objDetalle, int.Parse(Session["tmpIdPurchaseInvoice"].ToString()), NoCodedEvent, NoCodedEventDetail);
                                        }
                                        else
                                        {
                                            var objsvc = new FacturaOrdenServicioBLL(loginInfo);
                                            objsvc.InsertServiceInvoiceDetails(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()), objF, objDetalle);
                                        }
                                    }
                                    catch (SupplyTrackValidationException svalex)
                                    {
                                        lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(svalex.Message);

                                    }
                                }

                            }
                        }

                    }
                }

                //Show totals
                IList<FacturaDetalleCompra> FacturaDetalleCompra = new List<FacturaDetalleCompra>();
                // Reloads the invoice details by hdnInvoiceId and groups them before display. A
                // validation failure leaves the list empty, not null.
                try
                {
                    FacturaDetalleCompra = bll.SelectPartsDetails(int.Parse(hdnInvoiceId.Value));

                    FacturaDetalleCompraBLL objfdbll = new FacturaDetalleCompraBLL(loginInfo);
                    FacturaDetalleCompra = objfdbll.GroupedList(FacturaDetalleCompra);
                }
                catch (SupplyTrackValidationException sv) { lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(sv.Message); }

                // Fills the grid, then the item totals, then the header weights, all from the
                // reloaded grouped list.
                if (FacturaDetalleCompra != null)
                {
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, FacturaDetalleCompra, Session["culture"].ToString());
                    calculateInvoiceItemsTotals(FacturaDetalleCompra);
                    CalcularPesosEncabezadoFactura(int.Parse(hdnInvoiceId.Value));
                }
                //End Totals

                if (!SCM)
                {
                    // Reloads the page for the invoice and adds the Exception parameter only when
                    // a message was recorded.
                    Response.Redirect("~/WEB/forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=" + hdnInvoiceId.Value.ToString()
                            + (!string.IsNullOrWhiteSpace(ExceptionMessage) ? "&Exception=" + ExceptionMessage : string.Empty));
                }
                else
                {
                    // Keeps the SCM query value in the redirect, so this branch needs that query
                    // string entry to be present.
                    Response.Redirect("Pag_AddPurchaseInvoice.aspx?SCM=" + Request.QueryString["SCM"].ToString() + "&IdInvoice=" + hdnInvoiceId.Value.ToString()
                            + (!string.IsNullOrWhiteSpace(ExceptionMessage) ? "&Exception=" + ExceptionMessage : string.Empty));
                }


            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Reads the invoice id from Session["tmpIdPurchaseInvoice"] and the detail id from the
        /// grid record, then calls DeleteInvoiceDetail with false. A validation failure is shown in
        /// the label and then rethrown as a plain Exception carrying the same message, so the error
        /// leaves the handler.
        /// </summary>
        protected void grdPurchaseInvoiceItems_Delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                FacturaCompraBLL bll = new FacturaCompraBLL(getLoginInfo());
                int idInvoice = int.Parse(Session["tmpIdPurchaseInvoice"].ToString());
                int idInvoiceDetail = int.Parse(e.Record[(object)"IdDetalleFactura"].ToString());

                DeleteInvoiceDetail(idInvoice, idInvoiceDetail, false);
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); throw new Exception(getSupplyTrackErrorMessage(ex.Message)); }
        }

        /// <summary>
        /// Lets client script fetch totals without a postback. It sums Importe, Impuesto and Total
        /// over the grouped details and returns them as N2 strings in that order. For example,
        /// Importe values of 100.5 and 50 give "150.50" under en-US formatting.
        /// </summary>
        [WebMethod]
        public static string[] calculateInvoiceItemsTotalsWebMethod(int idInvoice)
        {
            // All three sums start from zero; decimal is a value type, so each variable keeps its
            // own total.
            var result = new decimal(0);
            var Impuesto = result;
            var Importe = result;
            var Total = result;

            IList<FacturaDetalleCompra> FacturaDetalleCompra = new FacturaCompraBLL(getLoginInfo()).SelectPartsDetails(idInvoice);

            FacturaDetalleCompraBLL objfdbll = new FacturaDetalleCompraBLL(getLoginInfo());
            // GroupedList is applied only to a non-null list, but the loop below still needs a
            // non-null list.
            if (FacturaDetalleCompra != null)
            {
                FacturaDetalleCompra = objfdbll.GroupedList(FacturaDetalleCompra);
            }

            foreach (FacturaDetalleCompra facturaDetalle in FacturaDetalleCompra)
            {
                Importe += facturaDetalle.Importe;
                Impuesto += facturaDetalle.Impuesto;
                Total += facturaDetalle.Total;
            }

            return new string[] { Importe.ToString("N2"), Impuesto.ToString("N2"), Total.ToString("N2") };
        }

        /// <summary>
        /// Applies the session culture to the thread and builds LocRM from the AppStrings setting
        /// before loading the service details for hdnInvoiceId. Load failures are shown in
        /// lblExceptions.
        /// </summary>
        protected void grdPurchaseInvoiceServiceItems_Update(object sender, GridRecordEventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name into a specific culture, which number
                // and date formatting need. The UI culture accepts the name as given.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                LoginInfo loginInfo = getLoginInfo();
                FacturaCompraBLL bll = new FacturaCompraBLL(loginInfo);

                IList<FacturaDetalleServicio> FacturaDetalleServicio = null;

                try
                {
                    FacturaDetalleServicio = bll.SelectServiceDetails(int.Parse(hdnInvoiceId.Value));
                }
                catch (SupplyTrackValidationException sv) { lblExceptions.Text = getSupplyTrackErrorMessage(sv.Message); }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Calls Show_Supplier with null; nothing else is done on this click.
        /// </summary>
        protected void btnDeletesupplier_Click(object sender, EventArgs e)
        {
            try
            {
                Show_Supplier(null);
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Looks up the selected payment condition in the session culture and shows
        /// "RequiredQuantity PeriodDescription", such as "30 days". It then shows the estimated
        /// payment and payment date columns.
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                CatPaymentConditionBLL catPaymentConditionBLL = new CatPaymentConditionBLL(loginInfo);

                CatalogFinder finder = new CatalogFinder();
                finder.Culture = Session["culture"].ToString();
                finder.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);

                IList<CatPaymentCondition> Catalog = new List<CatPaymentCondition>();

                try
                {
                    Catalog = catPaymentConditionBLL.Select(finder);
                }
                catch (SupplyTrackValidationException svalex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(svalex.Message);
                }

                // Catalog[0] is read after the inner catch, so the lookup must return at least one
                // row. After a caught failure the list is empty.
                lblPaymentTermsDescription.Text = Catalog[0].RequiredQuantity + " " + Catalog[0].PeriodDescription;

                columnEstimatePayment.Visible = true;
                columnPaymentDate.Visible = true;

            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Stores the typed invoice date in Session["tmpInvoiceDate"], parsed with the current
        /// culture.
        /// </summary>
        protected void dteInvoice_DateChanged1(object sender, EventArgs e)
        {
            try
            {
                Session["tmpInvoiceDate"] = DateTime.Parse(txtInvoiceDate.Text);

                LoginInfo loginInfo = getLoginInfo();
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(loginInfo);

                // The exchange rate is looked up for DateTime.Now, and is shown with four
                // decimals.
                TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(System.DateTime.Now);
                txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString("N4");

                // The warning icon is hidden only when Current is true. A null or false value
                // shows it.
                if (tipoCambio.Current.HasValue && tipoCambio.Current.Value)
                {
                    imgWarningCurrency.Visible = false;
                }
                else
                {
                    imgWarningCurrency.Visible = true;
                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Does nothing while hdnInvoiceId is empty. Otherwise the currency, incoterm, bank and
        /// payment term lists are filled before Fill_Invoice runs.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                if (hdnInvoiceId.Value != string.Empty)
                {
                    Fill_Currencies();
                    Fill_Incoterms();
                    Fill_Banks();
                    Fill_PaymentTerms();

                    Fill_Invoice(int.Parse(hdnInvoiceId.Value));
                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        //method used to recalculate the totals if the grid was rebinded
        protected void grdPurchaseInvoiceItems_rebind(object sender, EventArgs e)
        {
            // An empty hidden field becomes 0, and 0 skips the reload. Unlike btnReload_Click,
            // this handler does not refill the catalog lists.
            try
            {
                int invoiceId = !string.IsNullOrEmpty(hdnInvoiceId.Value) ? int.Parse(hdnInvoiceId.Value) : 0;
                if (invoiceId > 0)
                {
                    Fill_Invoice(invoiceId);
                }
            }
            catch (SupplyTrackValidationException ex) { lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        #endregion Methods
    }
}
