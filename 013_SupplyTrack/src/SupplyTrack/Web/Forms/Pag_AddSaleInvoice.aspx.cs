/*
 * Code-behind handlers for the sale invoice page. Button events authorize or reject the invoice
 * whose id is in hdnInvoiceId, or create a sale order from it, then redirect back to this page so
 * it reloads with the result. Row-binding handlers for the invoice detail grid decide, line by
 * line, which order, release, max/min event, notes and exception controls show, and hide edit and
 * delete actions when the invoice is closed, linked or already sent to the ERP. Nested release and
 * max/min event grids get their own row handlers that open popup windows. updateBtnException rolls
 * the detail-level milestone exceptions of the invoice and its ascendant invoice up into the
 * page's exception marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data;
using System.Web.Services;
using System.Net.Mail;
using DundasChart = Dundas.Charting.WebControl;
using System.Drawing;
using System.Data.Sql;
using System.Data.SqlClient;

using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.ObjectBuilders;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared.Constants;
using Brimelor.Exceptions;
using Brimelor.Shared.Enums;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region Events
        /// <summary>
        /// Rejects the selected invoice by calling AuthorizeReject with action false and automatic
        /// false; AuthorizeReject handles its own validation errors, so this catch only sees ones
        /// that escape it.
        /// </summary>
        protected void btnReject_Click(Object sender, EventArgs e)
        {
            try
            {
                AuthorizeReject(false, false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Shared path for authorize and reject: action true authorizes and false rejects, and
        /// automatic is passed to the BLL unchanged. It returns early with a localized message when
        /// no invoice is selected; on success it stores the outcome in AuthorizationStatus and
        /// reloads the page for the same invoice.
        /// </summary>
        private void AuthorizeReject(bool action, bool automatic)
        {
            // The -1 is kept only on the early-return path; any value other than "" and " " goes
            // straight to int.Parse, so the hidden field must hold a number then.
            int invoiceId = -1;
            if ((!hdnInvoiceId.Value.Equals(string.Empty)) && (!hdnInvoiceId.Value.Equals(" ")))
                invoiceId = int.Parse(hdnInvoiceId.Value);
            else
            {
                lblMessages.Text = this.LocRM.GetString("MustSelectInvoice");
                return;
            }

            try
            {
                FacturaVentaBLL objInvoiceBLL = new FacturaVentaBLL(getLoginInfo());
                FacturaVenta invoiceObj = new FacturaVenta();
                // The invoice is loaded only to read NumeroFactura, which names the PDF attachment
                // below.
                invoiceObj = objInvoiceBLL.Select(invoiceId);
                String xsltNotificacion = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                // Both report templates, Spanish first and English second, are handed to Authorize
                // together; which one is used is decided inside that call.
                String[] reportPath = {Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"),
                                   Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt")};

                // The temp PDF path is built from the invoice number, e.g. NumeroFactura 1045
                // gives "../../Reportes/Temp/FV1045.pdf". It is mapped relative to this page's
                // folder, unlike the app-rooted "~/" paths above.
                String[] attachmentsPathEnglish = { Server.MapPath("../../Reportes/Temp/FV" + invoiceObj.NumeroFactura + ".pdf") };
                objInvoiceBLL.Authorize(invoiceId, txtComments.Text, action, xsltNotificacion, attachmentsPathEnglish, reportPath, automatic);
                // Set before the redirect because Response.Redirect ends the response, so nothing
                // after it would run.
                AuthorizationStatus = action ? InvoiceAuthorizationStatus.Authorized : InvoiceAuthorizationStatus.Rejected;
                // Redirecting with IdInvoice reloads the same invoice in its new state, and a
                // browser refresh then does not post the action again.
                Response.Redirect("Pag_AddSaleInvoice.aspx?IdInvoice=" + invoiceId);
            }
            catch (SupplyTrackValidationException ex)
            {
                // A validation failure from Select or Authorize leaves the user on the page with
                // the message, and AuthorizationStatus is not changed.
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Creates a sale order from the selected invoice, using the number typed in
        /// txtNewOrderNumber, then reloads the page without an invoice id. Success or failure is
        /// handed to the reloaded page through session keys rather than labels.
        /// </summary>
        protected void btnAcceptNewOrder_Click(Object sender, EventArgs e)
        {
            try
            {
                int invoiceId = -1;
                // When the hidden field is empty the id stays -1 and is still passed to Select and
                // InsertSaleOrderFromInvoice.
                if (!hdnInvoiceId.Value.Equals(string.Empty))
                    invoiceId = int.Parse(hdnInvoiceId.Value);
                try
                {
                    FacturaVentaBLL objInvoiceBLL = new FacturaVentaBLL(getLoginInfo());
                    FacturaVenta invoiceObj = objInvoiceBLL.Select(invoiceId);
                    // Uses the sale-order notification template and the order reports instead of
                    // the invoice ones in AuthorizeReject, while the attachment path is still
                    // named after the invoice number.
                    String xsltNotificacion = Server.MapPath("~/Recursos/Plantillas/NotificacionOrdenVenta.xslt");
                    String[] reportPath = {Server.MapPath("~/Reportes/Orden_es.rpt"), 
                                        Server.MapPath("~/Reportes/Orden_en.rpt") };

                    String[] attachmentsPathEnglish = { Server.MapPath("../../Reportes/Temp/FV" + invoiceObj.NumeroFactura + ".pdf") };
                    objInvoiceBLL.InsertSaleOrderFromInvoice(invoiceId,txtNewOrderNumber.Text, xsltNotificacion, attachmentsPathEnglish, reportPath);
                    // Session values survive the redirect, unlike label text, so the result can be
                    // shown after the page reloads.
                    Session["tmpCreateOrderSuccess"] = true;
                    Response.Redirect("Pag_AddSaleInvoice.aspx");
                }
                catch (SupplyTrackValidationException ex)
                {
                    Session["tmpCreateOrderSuccess"] = false;
                    // Here ex.Message is used as a resource key for LocRM, whereas the other
                    // handlers pass it through getSupplyTrackErrorMessage.
                    Session["tmpOrderException"] = this.LocRM.GetString(ex.Message);
                    // Passing true ends the response at once, so this failure never reaches the
                    // outer catch below.
                    Response.Redirect("Pag_AddSaleInvoice.aspx", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds one row of the nested release grid, which is filled when an invoice line has
        /// several releases. Each row's link opens the release page in a popup, carrying the
        /// release Type and IdRelease.
        /// </summary>
        protected void grdRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Release release = e.Row.DataItem as Release;
                    // Only positive ids get the popup script; ids of 0 or below leave the link
                    // disabled.
                    if (release.IdRelease > 0)
                        ((LinkButton)e.Row.FindControl("lkbRelease")).OnClientClick =
                            "window.open('Pag_AddRelease.aspx?PopUp=1&Tipo=" + release.Type + "&IdRelease=" + release.IdRelease + "','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbRelease")).Enabled = false;

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets this.exception.MarkExceptionCritical or MarkException from the milestone exceptions
        /// on the current invoice's detail lines and on its ascendant invoice's lines. Neither flag
        /// is set when nothing is found, and neither is cleared here.
        /// </summary>
        private void updateBtnException()
        {
            LoginInfo objSecurityInfo = getLoginInfo();
            ExceptionTrackBLL objExceptionBLL = new ExceptionTrackBLL(objSecurityInfo);
            FacturaCompraBLL objFactCompraBLL = new FacturaCompraBLL(objSecurityInfo);
            string innerClassName = string.Empty;
            ExceptionTrackFinder objExceptionFinder = new ExceptionTrackFinder();
            IList<ExceptionTrack> lstExcepcion = new List<ExceptionTrack>();
            ExceptionTrack exception = new ExceptionTrack();
            IList<ExceptionTrack> lstExc = new List<ExceptionTrack>();
            string innerMethodName = string.Empty;
            FacturaFinder findFacRelacionada = new FacturaFinder();
            ExceptionTrackFinder objExceptionFind = new ExceptionTrackFinder();
            IList<ExceptionTrack> lstExceptionsFilled = new List<ExceptionTrack>();

           
            // "" and "-1" both mean no invoice is loaded; the list then stays empty and no flag is
            // set.
            if (hdnInvoiceId.Value != string.Empty && hdnInvoiceId.Value != "-1")
            {
                FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(objSecurityInfo);
                FacturaDetalle invoiceDFind = new FacturaDetalle();
                IList<FacturaDetalle> lstSubLines = new List<FacturaDetalle>();
                FacturaDetalle facDetailIds;

                FacturaBLL objFactiraBLL = new FacturaBLL(objSecurityInfo);
                Factura objFactura = new Factura();
                // Only type, status and state indicator are fetched; the type decides whether the
                // detail lines are scanned at all.
                objFactura = objFactiraBLL.SelectTipoStatusIndicadorestadoByIdFactura(int.Parse(hdnInvoiceId.Value));
                // Invoices of type 'S' are skipped, so their lines add no exceptions.
                if (objFactura.Tipo != 'S')
                {
                    invoiceDFind.IdFactura = int.Parse(hdnInvoiceId.Value);
                    lstSubLines = objFacturaDetalleBLL.SelectIdInvoiceDetailbyInvoice(invoiceDFind);

                    foreach (FacturaDetalle _InvoiceDetail in lstSubLines)
                    {
                        facDetailIds = _InvoiceDetail;
                        // Only the first exception returned for each detail is kept, so when a
                        // line has several, the later ones play no part in the critical check
                        // below.
                        lstExc = objExceptionBLL.GetMilestoneException(DocumentGeneralType.SaleInvoice, facDetailIds.IdDetalleFactura, 0);

                        if (lstExc.Count > 0)
                        {
                            exception = lstExc[0];
                            lstExceptionsFilled.Add(exception);

                        }
                    }
                }

                findFacRelacionada.IdFactura = int.Parse(hdnInvoiceId.Value);
                // The ascendant invoice is looked up through FacturaCompraBLL; a result above 0 is
                // taken as the id of the related invoice.
                var getFacRelacionada = objFactCompraBLL.SelectAscendantInvoice(findFacRelacionada);
                if(getFacRelacionada > 0)
                {
                    // objFactura and invoiceDFind are reused for the related invoice, overwriting
                    // the current invoice's values from here on.
                    objFactura = objFactiraBLL.SelectTipoStatusIndicadorestadoByIdFactura(getFacRelacionada);
                    if (objFactura.Tipo != 'S')
                    {
                        invoiceDFind.IdFactura = getFacRelacionada;
                        lstSubLines = objFacturaDetalleBLL.SelectIdInvoiceDetailbyInvoice(invoiceDFind);

                        foreach (FacturaDetalle _InvoiceDetail in lstSubLines)
                        {
                            facDetailIds = _InvoiceDetail;
                            // The related invoice's lines are queried with the same SaleInvoice
                            // document type as the current invoice's lines.
                            lstExc = objExceptionBLL.GetMilestoneException(DocumentGeneralType.SaleInvoice, facDetailIds.IdDetalleFactura, 0);

                            if (lstExc.Count > 0)
                            {
                                exception = lstExc[0];
                                lstExceptionsFilled.Add(exception);

                            }
                        }
                    }
                }

            }



            // Critical wins: a single exception with Critico true sets MarkExceptionCritical,
            // otherwise any exception found sets MarkException. E.g. two lines flagged false and
            // true give the critical marker.
            if (lstExceptionsFilled.Count > 0)
            {
                var innerQuery = from ex in lstExceptionsFilled where ex.Critico == true select ex;
                if(innerQuery.ToList().Count >0)
                {
                    this.exception.MarkExceptionCritical = true;
                }
                else
                {
                    this.exception.MarkException = true;
                }
               
            }
        }

    


        /// <summary>
        /// Binds one line of the invoice detail grid. For data rows it reads the detail id from
        /// cell 4, then sets up in turn the notes button, the order link, the release or max/min
        /// event link, edit and delete availability, the pending quantity, the exception button and
        /// the net weight warning. After the switch, every row type goes through the COVE
        /// edit-button check.
        /// </summary>
        protected void grdPurchaseInvoiceItems_RowDataBound(Object sender, GridRowEventArgs e)
        {
            try
            {
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:

                        // Cell 4 holds the invoice detail id; all the BLL lookups below are keyed
                        // on it.
                        int invoiceDetailId = int.Parse(e.Row.Cells[4].Text);
                        // These keys are removed and re-added on every data row, so after binding
                        // they hold the part of the last row bound.
                        Session.Remove("TipoObjeto");
                        Session.Remove("IdParteObjeto");
                        Session.Add("IdParteObjeto", ((DataRowView)e.Row.DataItem).Row["IdParte"]);
                        Session.Add("TipoObjeto", "M");

                        Button lnkNotesDetail = (Button)e.Row.Cells[30].FindControl("lnkNotesDetail");
                        var rowNote = e.Row.DataItem as DataRowView;
                        String SnotePart = rowNote["IdCommentBlock"].ToString();
                        int NnotePart = -1;
                        // IdCommentBlock may be empty or not numeric; -1 is passed to
                        // showLinkNotes then.
                        if (int.TryParse(SnotePart, out NnotePart))
                            showLinkNotes(ref lnkNotesDetail, NnotePart);
                        else
                            showLinkNotes(ref lnkNotesDetail, -1);

                        // With one order detail, the order button shows that order's number and
                        // opens it; with several, the order button is hidden and grid_link is
                        // shown; with none, both are hidden.
                        List<OrdenDetalle> lstOrderDetail = (List<OrdenDetalle>)((DataRowView)e.Row.DataItem).Row["DetallesOrdenes"];
                        if (lstOrderDetail.Count > 0)
                        {
                            if (lstOrderDetail.Count == 1)
                            {
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Value = lstOrderDetail[0].NumeroOrden;
                                // OrdenesCompra is opened with TipoOrden=V and the single order's
                                // id.
                                string theurl = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=V&IdOrden=" + lstOrderDetail[0].IdOrden;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Attributes.Add("onclick", "OpenPart('" + theurl + "')");
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = true;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = false;
                            }
                            else
                            {
                                // With several orders, ids and numbers go into cells 2 and 3 as
                                // lists ending in a pipe, e.g. orders 10 and 12 numbered A-1 and
                                // B-7 give "10|12|" and "A-1|B-7|".
                                string lstIdOrders = string.Empty;
                                string lstNumOrders = string.Empty;
                                foreach (OrdenDetalle objOrderDetail in lstOrderDetail)
                                {
                                    lstIdOrders += objOrderDetail.IdOrden + "|";
                                    lstNumOrders += objOrderDetail.NumeroOrden + "|";
                                }
                                e.Row.Cells[2].Text = lstIdOrders;
                                e.Row.Cells[3].Text = lstNumOrders;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = false;
                                ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = true;
                            }
                        }
                        else
                        {
                            ((HtmlInputButton)e.Row.Cells[7].FindControl("btnOrder")).Visible = false;
                            ((HtmlInputButton)e.Row.Cells[7].FindControl("grid_link")).Visible = false;
                        }

                        var row = e.Row.DataItem as DataRowView;

                        // Releases take priority: max/min events are looked at only when
                        // lstRelease is missing, not a list, or empty.
                        if (!(row["lstRelease"] is IList) || (row["lstRelease"] as IList).Count == 0)
                        {
                            ((Button)e.Row.Cells[9].FindControl("btnRelease")).Visible = false;
                            // A single max/min event becomes a direct popup link labelled with its
                            // id; several bind the nested grdMaxMinEvent, shown on hover through
                            // cambia_hover.
                            if ((row["lstMaxMinEvent"] as IList).Count > 0)
                            {
                                if ((row["lstMaxMinEvent"] as IList).Count == 1)
                                {
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Value = (row["lstMaxMinEvent"] as IList<MaxMinEvent>)[0].IdMaxMinEvent.ToString();
                                    string theurl = "Pag_MaxMinConfirmation.aspx?Id= " + (row["lstMaxMinEvent"] as IList<MaxMinEvent>)[0].IdMaxMinEvent + "&MasterType=pop";
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Attributes.Add("onclick", "OpenPart('" + theurl + "')");
                                    ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkMaxMinEvent")).Visible = true;
                                    ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent")).Visible = false;
                                }
                                else
                                {
                                    // The hover script gets the client ids of the button and of
                                    // pnlRelease, the same panel used when a line has several
                                    // releases.
                                    Button btnRel = e.Row.Cells[9].FindControl("btnMaxMinEvent") as Button;
                                    Panel pnlRel = e.Row.Cells[9].FindControl("pnlRelease") as Panel;
                                    GridView grdRel = e.Row.Cells[9].FindControl("grdMaxMinEvent") as GridView;
                                    btnRel.Attributes.Add("onmouseover", "cambia_hover(" + btnRel.ClientID + "," + pnlRel.ClientID + ")");
                                    grdRel.DataSource = (row["lstMaxMinEvent"] as IList);
                                    grdRel.DataBind();
                                }
                            }
                            else
                            {
                                ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent")).Visible = false;
                            }
                        }
                        else
                        {
                            ((Button)e.Row.Cells[9].FindControl("btnMaxMinEvent")).Visible = false;
                            // One release becomes a direct popup link labelled with its Number;
                            // several bind grdRelease, whose rows are handled by
                            // grdRelease_RowDataBound.
                            if ((row["lstRelease"] as IList).Count == 1)
                            {
                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Value = (row["lstRelease"] as IList<Release>)[0].Number.ToString();
                                string theurl = "Pag_AddRelease.aspx?Tipo= " + (row["lstRelease"] as IList<Release>)[0].Type + "&PopUp=1&IdRelease=" + (row["lstRelease"] as IList<Release>)[0].IdRelease;

                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Attributes.Add("onclick", "OpenPart('" + theurl + "')");
                                ((HtmlInputButton)e.Row.Cells[9].FindControl("lnkRelease")).Visible = true;
                                ((Button)e.Row.Cells[9].FindControl("btnRelease")).Visible = false;

                            }
                            else
                            {
                                Button btnRel = e.Row.Cells[9].FindControl("btnRelease") as Button;
                                Panel pnlRel = e.Row.Cells[9].FindControl("pnlRelease") as Panel;
                                GridView grdRel = e.Row.Cells[9].FindControl("grdRelease") as GridView;
                                btnRel.Attributes.Add("onmouseover", "cambia_hover(" + btnRel.ClientID + "," + pnlRel.ClientID + ")");
                                grdRel.DataSource = (row["lstRelease"] as IList);
                                grdRel.DataBind();
                            }

                        }

                        FacturaDetalleBLL FacDetBLL = new FacturaDetalleBLL(getLoginInfo());
                        FacturaBLL FacBLL = new FacturaBLL(getLoginInfo());
                        // The detail is loaded only for its IdFactura, then the header invoice is
                        // loaded from it; both lookups run for every data row.
                        Factura tmp = FacBLL.Select(FacDetBLL.Select(invoiceDetailId).IdFactura);

                        // Se abre la Invoice y los details
                        if (tmp.ReOpen.HasValue && tmp.ReOpen.Value)
                        {
                            // A reopened invoice switches the page-level StatusIndicator to Open,
                            // which the Closed and Open checks below then read.
                            this.StatusIndicator = InvoiceStatusIndicator.Open;
                            // Fields are re-enabled by the SaleInvoice field rules only on lines
                            // that IsRelatedToDocumentByDetail reports as related.
                            if (FacBLL.IsRelatedToDocumentByDetail(invoiceDetailId))
                            {
                                FieldEnableRouleBLL objInvoiceDetailFieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.SaleInvoice);
                                this.EnableFieldControlsReOpenInvoice(objInvoiceDetailFieldEnableRouleBLL.lstEnableFieldRoules, e.Row.Controls, true);
                            }
                        }

                        //En caso de estar la factura cerrada ( la original ) no debe permitir editar, eliminar, selección
                        if (StatusIndicator == InvoiceStatusIndicator.Closed)
                        {
                            // A closed invoice hides edit and delete, disables multi-delete and
                            // shows the detail view button, so the line can still be opened
                            // read-only; the null checks skip cells lacking the control.
                            Button btnEdit = (Button)e.Row.Cells[31].FindControl("btnEdit");
                            if (btnEdit != null)
                            {
                                btnEdit.Visible = false;
                            }

                            Button btnDelete = (Button)e.Row.Cells[32].FindControl("btnDelete");
                            if (btnDelete != null)
                            {
                                btnDelete.Visible = false;
                            }

                            CheckBox chkMultiDelete = (CheckBox)e.Row.Cells[37].FindControl("chkMultiDelete");
                            if (chkMultiDelete != null)
                            {
                                chkMultiDelete.Enabled = false;
                            }

                            Button btnDetailMode = (Button)e.Row.Cells[33].FindControl("btnDetailMode");
                            if (btnDetailMode != null)
                            {
                                btnDetailMode.Visible = true;
                            }



                        }

                        else if (StatusIndicator == InvoiceStatusIndicator.Open)
                        {
                            // In an open invoice, a line that ExisteDetFacturaLigadoADetPedimento
                            // reports as linked loses edit, delete and multi-delete, while detail
                            // mode is left as it was.
                            DetallePedimentoBLL objdetFactVenInterfaceBLL = new DetallePedimentoBLL(getLoginInfo());
                            if (objdetFactVenInterfaceBLL.ExisteDetFacturaLigadoADetPedimento(invoiceDetailId))
                            {
                                Button btnEdit = (Button)e.Row.Cells[31].FindControl("btnEdit");
                                if (btnEdit != null)
                                {
                                    btnEdit.Visible = false;
                                }

                                Button btnDelete = (Button)e.Row.Cells[32].FindControl("btnDelete");
                                if (btnDelete != null)
                                {
                                    btnDelete.Visible = false;
                                }

                                CheckBox chkMultiDelete = (CheckBox)e.Row.Cells[37].FindControl("chkMultiDelete");
                                if (chkMultiDelete != null)
                                {
                                    chkMultiDelete.Enabled = false;
                                }
                            }


                        }

                        // IndicadorEstado "O" hides detail mode; this runs after the Closed branch
                        // and can undo what it set.
                        if (tmp.IndicadorEstado == "O")
                        {
                            Button btnDetailMode = (Button)e.Row.Cells[33].FindControl("btnDetailMode");
                            if (btnDetailMode != null)
                            {
                                btnDetailMode.Visible = false;
                            }
                        }

                        // Lines already sent to the ERP lose edit and delete and show detail mode;
                        // this runs after the "O" check, so it overrides that hide.
                        if (FacBLL.CheckIfSentERP(invoiceDetailId))
                        {
                            Button btnEdit = (Button)e.Row.Cells[31].FindControl("btnEdit");
                            if (btnEdit != null)
                            {
                                btnEdit.Visible = false;
                            }

                            Button btnDelete = (Button)e.Row.Cells[32].FindControl("btnDelete");
                            if (btnDelete != null)
                            {
                                btnDelete.Visible = false;
                            }

                            CheckBox chkMultiDelete = (CheckBox)e.Row.Cells[37].FindControl("chkMultiDelete");
                            if (chkMultiDelete != null)
                            {
                                chkMultiDelete.Enabled = false;
                            }

                            Button btnDetailMode = (Button)e.Row.Cells[33].FindControl("btnDetailMode");
                            if (btnDetailMode != null)
                            {
                                btnDetailMode.Visible = true;
                            }
                        }

                        // Cell 25 is replaced by cell 25 minus cell 26 with four decimals, e.g.
                        // 10.5 and 2.25 give 8.2500. Both are parsed with the current culture, and
                        // the original cell 25 value is gone after binding.
                        var RestNumberConvertToDecimal = decimal.Parse((e.Row.Cells[25].Text));
                        var RestNumberConvertToDecimalOver = decimal.Parse((e.Row.Cells[26].Text));
                        var Resultado = RestNumberConvertToDecimal - RestNumberConvertToDecimalOver;
                        e.Row.Cells[25].Text = Resultado.ToString("n4");

                        var exceptionButton = (Button)e.Row.Cells[1].FindControl("exceptionDetail");
                        var existCritical = false;
                        var _invoiceBLL = new FacturaDetalleBLL(getLoginInfo());
                        // Only the out flag is used here: a critical exception gets the critical
                        // button style, every other case the normal one.
                        var existsException = _invoiceBLL.hasException(invoiceDetailId, out existCritical, DocumentGeneralType.SaleInvoice);


                        if (existCritical)
                            exceptionButton.CssClass = "ExceptionCriticalButton";
                        else
                            exceptionButton.CssClass = "ExceptionButton";


                        var Detailinvoice = FacDetBLL.Select(invoiceDetailId);
                        // Cell 18 turns red when existsDifferenceNetWeight reports a net weight
                        // difference for this detail.
                        if (FacDetBLL.existsDifferenceNetWeight(Detailinvoice))
                        {
                            e.Row.Cells[18].ForeColor = System.Drawing.Color.Red;
                        }
                        // The validator is set invalid for each data row, carrying whatever
                        // ErrorMeasurements holds after the weight check.
                        cusErrorMeasurements.ErrorMessage = FacDetBLL.ErrorMeasurements;
                        cusErrorMeasurements.IsValid = false;


                        

                        break;

                }


                // Runs for every row type; rows without an edit button in cell 31 skip both
                // checks.
                Button btnEdit1 = (Button)e.Row.Cells[31].FindControl("btnEdit");
                // "0" calls HabilitarCamposCOVE for the invoice; the field is read again
                // afterwards, so if that call leaves it at "1" the next block also runs for the
                // same row.
                if (hdnHabilitarCamposCOVE.Value == "0" && btnEdit1 != null)
                    HabilitarCamposCOVE(this.IdInvoice);

                if (hdnHabilitarCamposCOVE.Value == "1" && btnEdit1 != null)
                {
                    // "1" forces the edit button visible, enabled and inline, even where the
                    // checks above hid it.
                    btnEdit1.Visible = true;
                    btnEdit1.Enabled = true;
                    btnEdit1.Style.Add("display", "inline");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Works like grdRelease_RowDataBound for the nested max/min event grid: positive ids open
        /// the confirmation page in a popup with MasterType=pop, others leave a disabled link.
        /// </summary>
        protected void grdMaxMinEvent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    MaxMinEvent MaxMinEvent = e.Row.DataItem as MaxMinEvent;
                    if (MaxMinEvent.IdMaxMinEvent > 0)
                        ((LinkButton)e.Row.FindControl("lkbMaxMinEvent")).OnClientClick = "window.open('Pag_MaxMinConfirmation.aspx?Id=" + MaxMinEvent.IdMaxMinEvent + "&MasterType=pop','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";


                    else
                        ((LinkButton)e.Row.FindControl("lkbMaxMinEvent")).Enabled = false;

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion



    }
}
