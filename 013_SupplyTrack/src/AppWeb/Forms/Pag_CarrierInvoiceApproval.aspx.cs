/*
 * Shows carrier invoices awaiting approval in a grid that can be filtered, and lets authorized
 * users approve or reject them row by row. A search copies the filter controls into a finder
 * object kept in ViewState. Every later grid load uses that stored finder: the first load, paging
 * and the reload after applying. Route and carrier numbers typed by hand are resolved to ids
 * through lookups that fill hidden fields. Row binding decides which rows are editable and sets up
 * the popup links, and applying walks the visible rows and sends each approve or reject choice to
 * the invoice business layer.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;
using System.Web.Services;

namespace SupplyTrack.WEB {
    public partial class Pag_CarrierInvoiceApproval : SupplyTrackPage {
        #region Propiedades

        protected ResourceManager LocRM;

        /// <summary>
        /// Kept in ViewState so the criteria of the last search survive postbacks. Paging and
        /// applying read this stored finder rather than the current field values, so edits to the
        /// filters take effect only after Search. The getter never returns null: an empty finder is
        /// created and stored on the first read, and the setter stores an empty one when given
        /// null.
        /// </summary>
        protected SCMInvoiceBLFinder CurrentFinder {
            get {
                object applyFinder = ViewState["CurrentFinder"];
                if (applyFinder == null)
                    ViewState["CurrentFinder"] =
                        applyFinder = new SCMInvoiceBLFinder();
                return (SCMInvoiceBLFinder)applyFinder;
            }
            set {
                ViewState["CurrentFinder"] = value ?? new SCMInvoiceBLFinder();
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Runs before Page_Load, so the session culture decides how DateTime.Today is written into
        /// the date box and how date and amount texts are parsed later in the request. Formatting
        /// needs a specific culture, which CreateSpecificCulture derives from a neutral name, while
        /// the UI culture takes the name as given.
        /// </summary>
        protected override void InitializeCulture() {
            base.InitializeCulture();

            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"] as string);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] as string);
        }

        protected void Page_Load(object sender, EventArgs e) {
            try {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                
                SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Role 1102 is needed to see the page at all, while roles 1103 and 1104 only
                // enable the apply and search buttons.
                if (!objSecurityBLL.IsInRole("1102")) Response.Redirect("~/formas/noacceso.aspx");

                btnApply.Enabled = objSecurityBLL.IsInRole("1103");
                btnSearch.Enabled = objSecurityBLL.IsInRole("1104");

                // Cleared on every request so that a message appears only on the response of the
                // request that produced it.
                lblMessage.Text = string.Empty;

                Script script = new Script();
                // Registers the client function that opens the carrier search popup, tied to the
                // carrier button and text box. The check keeps the same key from being registered
                // twice.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrier",
                        script.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx",
                        btnCarrier.ClientID, txtCarrier.ClientID, 600, 550), true);

                // On first load the final date defaults to today and the finder is built from the
                // default controls before LoadGrid reads it.
                if (!IsPostBack) {
                    txtFinalDate.Text = DateTime.Today.ToString();
                    setCurrentFinder();
                    LoadGrid();
                }
            }
            catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e) {
            try {
                // Returns to the first page so a new, possibly shorter, result set is not asked
                // for at a page index it may not have.
                grdSCMInvoces.PageIndex = 0;
                // The finder takes the route and carrier text as typed. The lookups below only
                // replace the box text and the hidden ids, which a later search will then use.
                setCurrentFinder();

                // A hidden value of -1 with text present means a route number was typed but never
                // resolved. A match returns {number, id}, e.g. {"R-10", "57"}, which fills both
                // fields. No match returns a one-element array, so the Length > 1 test leaves the
                // fields unchanged.
                if (hdnIdLogisticRoute.Value == "-1" && txtLogisticRouteNumber.Text != string.Empty) {
                    string[] results = validateLogisticRoute(txtLogisticRouteNumber.Text, -1);
                    if (results.Length > 1) {
                        txtLogisticRouteNumber.Text = results[0];
                        hdnIdLogisticRoute.Value = results[1];
                    }
                }

                // Calls the carrier validation handler directly, so a typed carrier number is
                // resolved the same way the carrier button resolves it.
                if (hdnCarrier.Value == "-1" && txtCarrier.Text != string.Empty)
                    btnValidateCarrier_Click(btnCarrier, new EventArgs());

                LoadGrid();
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a new finder from the filter controls and stores it as CurrentFinder, replacing
        /// the earlier criteria completely.
        /// </summary>
        private void setCurrentFinder() {
            LoginInfo objLogin = getLoginInfo();

            SCMInvoiceBLFinder finder = new SCMInvoiceBLFinder();

            // Status codes sent to the query are: empty for all, 3 pending, 1 approved, 2 rejected
            // and 4 without documents. The checks are independent, so if several radios were
            // checked the last one tested wins; with none checked the finder keeps its default.
            if (rdbAll.Checked) 
                finder.StatusIndicator = string.Empty;
            if (rdbPending.Checked) finder.StatusIndicator = "3";
                if (rdbApproved.Checked) finder.StatusIndicator = "1";
                if (rdbRejected.Checked) finder.StatusIndicator = "2";
                if (rdbWithoutDocuments.Checked) finder.StatusIndicator = "4";

                // "A" leaves ExtraCharges unset so invoices of both kinds are returned. "E" asks
                // for extra-charge invoices only, and any other value asks for the rest.
                if (rblInvoiceType.SelectedValue != "A")
                    finder.ExtraCharges = rblInvoiceType.SelectedValue == "E";
                
            // For any session type other than "C", the search is limited to the entity id stored
            // in the session, which is used as the carrier id.
            if (Session["Tipo"].ToString().Trim() != "C")
                finder.IdCarrier = int.Parse(Session["IdEntidad"].ToString());

            finder.BlNumber = txtBLNumber.Text;
            finder.SCMInvoiceNumber = txtSCMInvoice.Text;
            finder.CarrierNumber = txtCarrier.Text;
            finder.LogisticRouteNumber = txtLogisticRouteNumber.Text;
            // An empty date box means no bound and is sent as DateTime.MinValue. Non-empty text is
            // parsed with the thread culture and raises FormatException if it cannot be read.
            finder.InitialDateBL = txtInitialDate.Text != string.Empty ? DateTime.Parse(txtInitialDate.Text) : DateTime.MinValue;
            finder.FinalDateBL = txtFinalDate.Text != string.Empty ? DateTime.Parse(txtFinalDate.Text) : DateTime.MinValue;
            finder.IdCompany = objLogin.IdCompany;

            CurrentFinder = finder;
        }

        /// <summary>
        /// Queries with the stored finder and binds the grid, which raises RowDataBound for each
        /// row of the current page. A validation error is shown in the message label instead.
        /// </summary>
        private void LoadGrid() {
            LoginInfo objLogin = getLoginInfo();
            try {
                SCMInvoiceBLBLL bll = new SCMInvoiceBLBLL(objLogin);
                grdSCMInvoces.DataSource = bll.SelectCarrierInvoiceAproval(CurrentFinder);
                grdSCMInvoces.DataBind();
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Static page method that client script can call, and that btnSearch_Click also calls. It
        /// has no page instance, so it builds its own LoginInfo from session values. A route id
        /// other than -1 searches by id and ignores the number, while -1 searches by number. It
        /// returns the first match as {number, id}, or a one-element array holding null when
        /// nothing matches.
        /// </summary>
        [WebMethod()]
        public static string[] validateLogisticRoute(string LogisticRouteNumber, int idLogisticRoute) {
            try {
                LoginInfo objLogin = new LoginInfo();
                objLogin.Culture = HttpContext.Current.Session["culture"].ToString();
                objLogin.Login = HttpContext.Current.Session["Login"].ToString();
                objLogin.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());

                RutaLogisticaBLL rutaLogisticaBLL = new RutaLogisticaBLL(objLogin);
                RutaLogisticaFinder rutaLogisticaFinder = new RutaLogisticaFinder();

                if (idLogisticRoute != -1)
                    rutaLogisticaFinder.IdRutaLogistica = idLogisticRoute;
                else
                    rutaLogisticaFinder.Numero = LogisticRouteNumber;

                rutaLogisticaFinder.Cultura = objLogin.Culture;

                IList<RutaLogistica> rutaLogistica = rutaLogisticaBLL.Select(rutaLogisticaFinder);
                return rutaLogistica.Count > 0 ? new[] { rutaLogistica[0].Numero, rutaLogistica[0].IdRutaLogistica.ToString() } :
                    new string[1];
            }
            catch (SupplyTrackValidationException ex) {
                throw ex;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Acts only on the rows of the current grid page. Each row's dropdown picks the action: 1
        /// approves and 2 rejects through Authorize, using the row's id and remarks, and any other
        /// value (3 or 4) is skipped. The one-slot pdfPaths array is overwritten for each row with
        /// Temp/FC&lt;invoice number&gt;.pdf before the call. A validation error stops the loop, so
        /// later rows are not sent and the grid is not reloaded.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e) {
            try {
                string xslPath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                string[] xmlPaths = new string[] {
                    Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"),
                    Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") 
                };
                string[] pdfPaths = new string[1];

                string statusIndicator = string.Empty;
                
                FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(getLoginInfo());

                foreach (GridViewRow row in grdSCMInvoces.Rows) {
                    pdfPaths[0] = Server.MapPath("~/Reportes/Temp/FC" +
                        ((LinkButton)row.FindControl("lkbInvoice")).Text + ".pdf");

                    statusIndicator = ((DropDownList)row.FindControl("ddlStatusIndicator")).SelectedValue;

                    switch (statusIndicator) {
                        case "1":
                            invoiceBLL.Authorize(int.Parse(((Label)row.FindControl("lblIdSCM")).Text),
                                ((TextBox)row.FindControl("txtRemarks")).Text, true, 
                                xslPath, pdfPaths, xmlPaths);
                            break;
                        case "2":
                            invoiceBLL.Authorize(int.Parse(((Label)row.FindControl("lblIdSCM")).Text),
                                ((TextBox)row.FindControl("txtRemarks")).Text, false,
                                xslPath, pdfPaths, xmlPaths);
                            break;
                    }
                }
                // Reloads with the stored finder so the grid shows the new statuses under the last
                // search criteria.
                LoadGrid();
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdSCMInvoces_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            try {
                GridView pages = (GridView)sender;
                // Only the page index changes here, because LoadGrid reuses the criteria of the
                // last search.
                pages.PageIndex = e.NewPageIndex;

                LoadGrid();
            }
            catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdSCMInvoces_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    SCMInvoiceBL invoice = e.Row.DataItem as SCMInvoiceBL;
                    DropDownList DDL = (DropDownList)e.Row.FindControl("ddlStatusIndicator");
                    // An empty status is shown as pending (3).
                    DDL.SelectedValue = invoice.StatusIndicator == string.Empty ? "3" : invoice.StatusIndicator;
                    TextBox remarksTB = (TextBox)e.Row.FindControl("txtRemarks");
                    remarksTB.Enabled = invoice.LstSCMRelatedDocument.Count > 0;
                    // A row is editable only when the session type is "C", the invoice has related
                    // documents and it is still pending; otherwise both controls are locked. For
                    // example, an approved invoice (1) with documents stays locked even for type
                    // "C".
                    if (Session["Tipo"].ToString().Trim() != "C" || invoice.LstSCMRelatedDocument.Count == 0 || DDL.SelectedValue != "3") {
                        DDL.Enabled = false;
                        remarksTB.Enabled = false;
                    }
                    
                    // Column 6 holds a number rendered as text, which is parsed with the thread
                    // culture. Negative values are shown in red and all others in navy, so
                    // "-250.00" turns red.
                    e.Row.Cells[6].ForeColor = decimal.Parse(e.Row.Cells[6].Text) < 0 ?
                        System.Drawing.Color.Red : System.Drawing.Color.Navy;

                    // Invoices with an id of 0 or less get a disabled link. Others open the
                    // invoice form in a popup, with TipoFactura set to SXC for extra charges and S
                    // otherwise, and return false to cancel the postback.
                    if (invoice.IdSCMInvoice > 0)
                        ((LinkButton)e.Row.FindControl("lkbInvoice")).OnClientClick =
                            "window.open('../../formas/Facturas.aspx?Menu=0&Desactivar=1&IdFactura=" + invoice.IdSCMInvoice.ToString()
                            + "&TipoFactura=" + (invoice.ExtraCharges ? "SXC" : "S") + "', 'invoiceWindow', "
                            + "'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                    else
                        ((LinkButton)e.Row.FindControl("lkbInvoice")).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each parent row whose nested grdBls has rows, queues client script that stretches
        /// the nested grid to the parent row's height when it is more than one pixel shorter. Keys
        /// combine the row index with the current time, so each row gets its own script.
        /// Registering against udpGrid makes the scripts run after the panel's partial postbacks.
        /// Finally it queues a call to the client function equalColumnsWidthToMax.
        /// </summary>
        protected void grdSCMInvoices_DataBound(object sender, EventArgs e) {
            foreach (GridViewRow parentRow in grdSCMInvoces.Rows) {
                GridView subGrid = parentRow.FindControl("grdBls") as GridView;
                if (subGrid != null&& subGrid.Rows.Count > 0) {

                    ScriptManager.RegisterStartupScript(udpGrid, typeof(UpdatePanel), parentRow.RowIndex.ToString()+DateTime.Now.ToString(),
                        "if(($('#" + subGrid.ClientID + "').height() + 1) < $('#" + parentRow.ClientID + "').height())" +
                        "$('#" + subGrid.ClientID + "').height($('#" + parentRow.ClientID + "').height());",
                        true);
                }
            }

            ScriptManager.RegisterStartupScript(udpGrid, typeof(UpdatePanel), DateTime.Now.ToString(), "equalColumnsWidthToMax();", true);
        }

        /// <summary>
        /// Searches by the id sent as the postback argument when one is present, and otherwise by
        /// the number in the text box. The first match fills the box, the hidden id and the
        /// description. With no match those fields are left as they are and a not-found message is
        /// shown.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e) {
            try {
                TransportistaBLL objBLL = new TransportistaBLL(getLoginInfo());
                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = int.Parse(Session["IdCompania"].ToString());

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                    finder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    finder.NumeroEntidad = txtCarrier.Text.Trim();

                IList<Transportista> objList = new List<Transportista>();

                objList = objBLL.Select(finder);

                if (objList != null && objList.Count > 0) {
                    txtCarrier.Text = objList[0].NumeroEntidad;
                    hdnCarrier.Value = objList[0].IdEntidad.ToString();
                    lblCarrierDescription.Text = objList[0].RazonSocial;
                }
                else
                    lblMessage.Text = Resources.SupplyTrack.CarrierWasNotFound;

            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    Orden obj = e.Row.DataItem as Orden;

                    LinkButton lkb = (LinkButton)e.Row.FindControl("lkbPurcharseOrder");
                    // The null check lets this handler serve grids whose template has no order
                    // link.
                    if (lkb != null)
                        lkb.OnClientClick = "window.open('../../formas/OrdenesCompra.aspx?IdOrden="
                            + obj.IdOrden + "&Menu=0&TipoOrden=C','order','location=0,status=0,scrollbars=1,"
                            + "menubar=0,resizable=1,toolbar=0,width=900,height=500'); return false;";
                }
            }
            catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdInvoices_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    Factura obj = e.Row.DataItem as Factura;

                    LinkButton lkb = (LinkButton)e.Row.FindControl("lkbPurcharseInvoice");
                    if (lkb != null)
                        lkb.OnClientClick = Script.InvoicePopUpLink(obj.IdFactura);
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each related document row links to its BL and to its import/export document. An id of 0
        /// or less blanks and disables that link instead.
        /// </summary>
        protected void grdBls_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    SCMRelatedDocument obj = e.Row.DataItem as SCMRelatedDocument;

                    LinkButton bl = (LinkButton)e.Row.FindControl("lkbRelatedBL");
                    LinkButton pd = (LinkButton)e.Row.FindControl("lkbRelatedPedimento");

                    if (obj.IdDocument > 0) {
                        bl.OnClientClick = Script.BLPopUpLink(obj.IdDocument);
                    }
                    else {
                        bl.Text = string.Empty;
                        bl.Enabled = false;
                    }

                    if (obj.IdPrepedimento > 0) {
                        pd.OnClientClick = Script.ImportExportDocumentPopUpLink(obj.IdPrepedimento);
                    }
                    else {
                        pd.Text = string.Empty;
                        pd.Enabled = false;
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Restores the filter controls to their first-load defaults: final date today, pending
        /// status and all invoice types. The grid and CurrentFinder keep the previous results until
        /// the next search.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e) {
            txtSCMInvoice.Text = string.Empty;
            txtBLNumber.Text = string.Empty;
            txtCarrier.Text = string.Empty;
            hdnCarrier.Value = string.Empty;
            txtLogisticRouteNumber.Text = string.Empty;
            hdnIdLogisticRoute.Value = string.Empty;
            txtInitialDate.Text = string.Empty;
            calInitialDate.SelectedDate = new DateTime();
            txtFinalDate.Text = DateTime.Today.ToString();
            calFinalDate.SelectedDate = DateTime.Today;
            rblInvoiceType.SelectedValue = "A";
            rdbPending.Checked = true;
            rdbApproved.Checked = false;
            rdbRejected.Checked = false;
            rdbWithoutDocuments.Checked = false;
            rdbAll.Checked = false;
            lblCarrierDescription.Text = string.Empty;
        }
        #endregion
    }
}
