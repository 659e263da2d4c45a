/*
 * Drives a page for recording a destruction: a header with a folio and a date, and a grid of
 * invoices whose stock is to be discharged. btnApply_Click saves a new header and reopens the page
 * with IdDestruction in the query string. LoadDestruction then binds the saved detail rows plus an
 * empty edit row, and RowUpdating turns that row into a saved detail for the chosen invoice.
 * GenerateDischarge sends the listed invoices to DischargeEngine inside an express sync window,
 * marks the destruction discharged and binds the discharged and not-discharged results to two
 * repeaters. The grid and the repeaters resolve related records through dictionary caches on the
 * page object, so each id is fetched at most once per request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects.Discharge;
using SupplyTrack.InventoryEngine;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeForDestruction : SupplyTrackPage
    {
        #region Attributes
        /// <summary>
        /// Lazily created caches keyed by record id. They are instance fields of the page, so they
        /// last for one request only. Whatever Select returns is stored, including null, so a
        /// missing record is not queried again in the same request.
        /// </summary>
        Dictionary<int, Destruction> dicDestructionCache;
        IDictionary<int, DetallePedimento> dicDetallePedimentoCache;
        IDictionary<int, Pedimento> dicPedimentoCache;
        IDictionary<int, FacturaDetalle> dicFacturaDetalleCache;
        IDictionary<int, Parte> dicParteCache;
        IDictionary<int, Catalogo> dicUnitMeasureCache;
        #endregion
        #region Properties
        public int IdDestruction
        {
            get
            {
                // Int32.Parse throws on a non-numeric value. An absent parameter yields -1, and
                // Page_Load only loads a destruction when the id is greater than 0.
                if (Request.QueryString["IdDestruction"] != null) return Int32.Parse(Request.QueryString["IdDestruction"]);
                return -1;
            }
        }
        #endregion
        #region EventsHandler
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A first visit without an id keeps the markup defaults so a header can be
                // entered. Postbacks rebuild the grid through the handlers that call
                // LoadDestruction.
                if (IdDestruction > 0)
                {
                    LoadDestruction(IdDestruction);
                }
            }
        }
        /// <summary>
        /// Loads the destruction.
        /// </summary>
        /// <param name="IdDestruction">The id destruction.</param>
        private void LoadDestruction(int IdDestruction) 
        {
            LoginInfo li = getLoginInfo();
            DestructionBLL destructionBLL = new DestructionBLL(li);
            Destruction destruction = destructionBLL.Select(IdDestruction);
            // The flag stays false when no header is found, so a missing record still gets the
            // editable layout.
            bool discharged = false;
            if (destruction != null)
            {
                txtFolio.Text = destruction.Folio;
                txtDate.Text = destruction.Date.ToShortDateString();
                discharged = destruction.Discharged;
            }
            
            DestructionDetailBLL destructionDetailBLL = new DestructionDetailBLL(li);
            DestructionDetail crit = new DestructionDetail();
            crit.IdDestruction = IdDestruction;
            IList<DestructionDetail> lstDestructionDetails = destructionDetailBLL.Select(crit);
            // Numbers the rows 1..n in list order. For example, three details get 1, 2 and 3, and
            // the placeholder appended next gets 4.
            for (int i = 0; i < lstDestructionDetails.Count; i++)
            {
                lstDestructionDetails[i].Number = i + 1;
            }
            if (!discharged)
            {
                // Only a destruction that is not yet discharged gets the blank placeholder row
                // used to enter another invoice.
                AddRowToGrd(lstDestructionDetails);
            }

            grdMaterialsForDestruction.DataSource = lstDestructionDetails;
            if (!discharged)
            {
                // Puts the last row, which is the placeholder just appended, in edit mode. With 3
                // saved details Count is 4 and EditIndex becomes 3. EditIndex is set before
                // DataBind so that row renders with its edit template.
                grdMaterialsForDestruction.EditIndex = (lstDestructionDetails.Count - 1);
            }
            grdMaterialsForDestruction.DataBind();

            if (!discharged)
            {
                // The header is locked in both branches once a destruction is loaded. Only the
                // enabled state of the detail buttons depends on the discharged flag.
                EnableOrDisableHeaderFields(false);
                VisibleDetailButtons(true);
                EnableOrDisableDetailFields(true);

            }
            else
            {
                EnableOrDisableHeaderFields(false);
                VisibleDetailButtons(true);
                EnableOrDisableDetailFields(false);
            }
        }
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Passing false skips Response.End, so the rest of the page lifecycle still runs
            // before the redirect is sent.
            Response.Redirect("Pag_DischargeForDestruction.aspx", false);
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchDischargeForDestruction.aspx", false);
        }
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a PDF for the destruction in the query string and writes it to the
                // response. Any failure is shown through the cusError validator.
                ReportDischargeForDestructionsControl oReport = new ReportDischargeForDestructionsControl(IdDestruction);
                Brimelor.Shared.Reporting.PreparedReport preparedReport = oReport.GeneratePreparedReport(ReportFormat.pdf);
                ReportTool.Send(Response, preparedReport, false);
            }
            catch (Exception excep)
            {
                this.cusError.ErrorMessage = this.getSupplyTrackErrorMessage(excep.Message);
                this.cusError.IsValid = false;
            }
        }
        protected void btnDischarge_Click(object sender, EventArgs e)
        {
            GenerateDischarge();
        }
        /// <summary>
        /// Generates the discharge.
        /// </summary>
        private void GenerateDischarge()
        {
            try
            {
                List<FacturaAndDischarge> lstFacturaAndDischarge = new List<FacturaAndDischarge>();
                IList<int> lstFacturaComplex = new List<int>();
                // Each grid row that has an hdIdInvoice hidden field contributes one invoice.
                // Int32.Parse throws on an empty or non-numeric value, and the catch below turns
                // that into a validator message.
                foreach (GridViewRow row in grdMaterialsForDestruction.Rows)
                {
                    HiddenField hdIdInvoice = row.FindControl("hdIdInvoice") as HiddenField;
                    if (hdIdInvoice != null)
                    {
                        int IdInvoice = Int32.Parse(hdIdInvoice.Value);
                        Factura factura = new Factura();
                        factura.IdFactura = IdInvoice;
                        Label lblIdDestructionDetail = row.FindControl("lblIdDestructionDetail") as Label;
                        int idDischargeDetail = -1;
                        if (lblIdDestructionDetail != null)
                        {
                            idDischargeDetail = Int32.Parse(lblIdDestructionDetail.Text);
                        }
                        // The detail id is stored next to the invoice, but only the Factura is
                        // read afterwards.
                        FacturaAndDischarge facDis = new FacturaAndDischarge(factura, idDischargeDetail);
                        lstFacturaAndDischarge.Add(facDis);
                    }
                }
                // With no invoice rows nothing is discharged and the flag stays unset; the page is
                // only reloaded.
                if (lstFacturaAndDischarge.Count > 0)
                {
                    LoginInfo li = getLoginInfo();
                    int IdCompany = li.IdCompany;
                    ServerSession oSession = new ServerSession();
                    BLL.SyncWindowBLL syncBll = new BLL.SyncWindowBLL(oSession);

                    string userLogin = li.Login;
                    DischargesOnlineBLL dDisolineBLL = new DischargesOnlineBLL(li);

                    // If no scenario is returned for the company, idScenario.Value below throws
                    // InvalidOperationException, which the catch reports.
                    int? idScenario = dDisolineBLL.selectIdScenarioForDischarge(li.IdCompany);
                    IList<Factura> lstFactura = new List<Factura>();
                    foreach (FacturaAndDischarge selectFacDis in lstFacturaAndDischarge)
                    {
                        lstFactura.Add(selectFacDis.Factura);
                    }
                    DSummary summary = new DSummary();
                    // The express window is disposed when the block ends. Successful is set only
                    // after InvoicesDischarge returns. If the engine throws, the window is
                    // disposed without that mark and the Discharged update below is skipped.
                    using (Objects.SyncWindow.Express demoSync = syncBll.CreateExpressWindow(IdCompany, userLogin))
                    {
                        // summary is handed to InvoicesDischarge, and its two result lists are
                        // bound to the repeaters after the run.
                        summary.Type = "D";
                        DischargeEngine disEngine = new DischargeEngine(IdCompany, idScenario.Value, demoSync.IdSyncWindow);
                        disEngine.InvoicesDischarge(summary, lstFactura);
                        demoSync.Successful = true;
                    }

                    DestructionBLL destructionBLL = new DestructionBLL(li);
                    Destruction destruction = destructionBLL.Select(IdDestruction);
                    if (destruction != null)
                    {
                        // Setting Discharged makes the reload below drop the placeholder row and
                        // disable the detail buttons. It also makes RowDataBound disable each
                        // row's delete button.
                        destruction.Discharged = true;
                        destructionBLL.Update(destruction);
                    }

                    // Both result titles become visible whenever a discharge ran, even when a list
                    // is empty.
                    this.lblDischargeResultTitle.Visible = true;
                    this.RepeaterResultDischarge.DataSource = summary.DischargedResults;
                    this.RepeaterResultDischarge.DataBind();
                    this.lblNotDischargeResultTitle.Visible = true;
                    this.RepeaterNotResultDischarge.DataSource = summary.NotDischargedResults;
                    this.RepeaterNotResultDischarge.DataBind();
                }
                // The reload runs even when nothing was discharged, so the grid and its edit row
                // are rebuilt after every click.
                LoadDestruction(IdDestruction);
            }
            catch (Exception excep)
            {
                this.cusError.ErrorMessage = this.getSupplyTrackErrorMessage(excep.Message);
                this.cusError.IsValid = false;
            }
        }
        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnApply_Click(object sender, EventArgs e)
        {

            LoginInfo li = getLoginInfo();
            int IdCompany = li.IdCompany;
            string folio = txtFolio.Text;
            DestructionBLL destructionBLL = new DestructionBLL(li);
            // Folios are unique per company. A duplicate saves nothing and shows the message
            // through cusError.
            bool existsFolioByCompany = destructionBLL.ExistsFolioByCompany(folio, IdCompany);
            if (!existsFolioByCompany)
            {
                Destruction des = new Destruction();
                // DateTime.Parse uses the current culture and throws on text it cannot read. This
                // handler has no catch.
                des.Date = DateTime.Parse(txtDate.Text);
                des.IdCompany = IdCompany;
                des.Folio = folio;
                des.User = li.Login;
                destructionBLL.Insert(des);
                // Reopens this page with the id held by des after Insert, so the next load goes
                // through LoadDestruction.
                ResponseRedirect("Pag_DischargeForDestruction.aspx?IdDestruction=" + des.IdDestruction);
            }
            else
            {
                cusError.ErrorMessage = "Already exists this folio number";
                cusError.IsValid = false;
            }
        }
        /// <summary>
        /// Handles the Click event of the btnDeleteMaterials control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnDeleteMaterials_Click(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            DestructionDetailBLL destructionDetailBLL = new DestructionDetailBLL(li);
            DestructionDetail destructionDetail = new DestructionDetail();
            destructionDetail.IdDestruction = IdDestruction;
            IList<DestructionDetail> lstDestructionDetails = destructionDetailBLL.Select(destructionDetail);
            // Details are deleted one by one before the header, so no detail row is left referring
            // to a removed destruction.
            foreach (DestructionDetail des in lstDestructionDetails)
            {
                destructionDetailBLL.PhysicalDelete(des.IdDestructionDetail);
            }
            DestructionBLL destructionBLL = new DestructionBLL(li);
            destructionBLL.PhysicalDelete(IdDestruction);
            // The record no longer exists, so the user goes to the search page instead of back
            // here.
            ResponseRedirect("Pag_SearchDischargeForDestruction.aspx");
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adds the row to GRD.
        /// </summary>
        /// <param name="lstDestructionDetails">The LST destruction details.</param>
        private void AddRowToGrd(IList<DestructionDetail> lstDestructionDetails)
        {
            // The placeholder has no invoice and no detail id. Number continues the sequence, so
            // Count 2 gives 3. A null FechaFactura leaves its date label empty in RowDataBound.
            DestructionDetail det = new DestructionDetail();
            det.Number = lstDestructionDetails.Count + 1;
            det.IdDestruction = this.IdDestruction;
            det.FechaFactura = null;
            lstDestructionDetails.Add(det);
        }
        /// <summary>
        /// Enables the or disable header fields.
        /// </summary>
        /// <param name="EnableFields">if set to <c>true</c> [enable fields].</param>
        private void EnableOrDisableHeaderFields(bool EnableFields)
        {
            // btnApply follows the header's enabled state, so a locked header cannot be saved
            // again.
            btnApply.Enabled = EnableFields;
            txtDate.Enabled = EnableFields;
            txtFolio.Enabled = EnableFields;
            calDate.Enabled = EnableFields;
        }
        /// <summary>
        /// Visibles the detail buttons.
        /// </summary>
        /// <param name="Visible">if set to <c>true</c> [visible].</param>
        private void VisibleDetailButtons(bool Visible)
        {
            // Sets visibility only. EnableOrDisableDetailFields decides whether the same buttons
            // respond.
            btnDeleteMaterials.Visible = Visible;
            btnDischarge.Visible = Visible;
        }
        /// <summary>
        /// Enables the or disable detail fields.
        /// </summary>
        /// <param name="EnableFields">if set to <c>true</c> [enable fields].</param>
        private void EnableOrDisableDetailFields(bool EnableFields)
        {
            btnDeleteMaterials.Enabled = EnableFields;
            btnDischarge.Enabled = EnableFields;
        }

        /// <summary>
        /// Destructions the cache.
        /// </summary>
        /// <param name="IdDestruction">The id destruction.</param>
        /// <returns></returns>
        private Destruction DestructionCache(int IdDestruction)
        {
            // The first lookup for an id calls DestructionBLL.Select, and later lookups in the
            // same request reuse the result. Binding many grid rows therefore costs one query.
            if (dicDestructionCache == null)
            {
                dicDestructionCache = new Dictionary<int, Destruction>();
            }

            if (!dicDestructionCache.ContainsKey(IdDestruction))
            {
                DestructionBLL destructionBLL = new DestructionBLL(getLoginInfo());
                Destruction des = destructionBLL.Select(IdDestruction);
                dicDestructionCache.Add(IdDestruction, des);
            }
            return dicDestructionCache[IdDestruction];
        }
        #endregion
        #region Grid Events
        /// <summary>
        /// Handles the RowDataBound event of the grdMaterialsForDestruction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdMaterialsForDestruction_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lkbInvoiceNumber = e.Row.FindControl("lkbInvoiceNumber") as LinkButton;
                if (lkbInvoiceNumber != null)
                {
                    HiddenField hdIdInvoice = e.Row.FindControl("hdIdInvoice") as HiddenField;
                    if (hdIdInvoice != null)
                    {
                        // Opens the invoice in a popup using the id from the hidden field. The
                        // trailing return false stops the link button from posting back.
                        string onClick = "window.open('../../formas/Facturas.aspx?IdFactura=" + hdIdInvoice.Value + "&Menu=0', 'SalesInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                        lkbInvoiceNumber.OnClientClick = onClick;
                    }
                }
                Button btnDeletePartModel = e.Row.FindControl("btnDeletePartModel") as Button;
                if (btnDeletePartModel != null)
                {
                    // Read through the cache because this runs once per data row. A discharged
                    // destruction gets its per-row delete button disabled and restyled.
                    Destruction crit = DestructionCache(this.IdDestruction);
                    if (crit.Discharged)
                    {
                        btnDeletePartModel.Enabled = false;
                        btnDeletePartModel.CssClass = "LinkDeleteGridDisabled";
                    }
                }

                DestructionDetail detDestruction = e.Row.DataItem as DestructionDetail;
                Label lblFechaFactura = e.Row.FindControl("lblFechaFactura") as Label;
                // Dates use the format defined in the resources. A row without a date keeps the
                // label's markup text.
                if (detDestruction != null && lblFechaFactura != null)
                {
                    if (detDestruction.FechaFactura.HasValue)
                    {
                        lblFechaFactura.Text = detDestruction.FechaFactura.Value.ToString(Resources.SupplyTrack.DateFormat);
                    }
                }
                Label lblQuantity = e.Row.FindControl("lblQuantity") as Label;
                if (lblQuantity != null)
                {
                    // N4 gives group separators and four decimals in the current culture. For
                    // example, 1234.5 shows as 1,234.5000 under en-US.
                    lblQuantity.Text = detDestruction.Quantity.ToString("N4");
                }
            }
        }
        /// <summary>
        /// Handles the RowUpdating event of the grdMaterialsForDestruction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewUpdateEventArgs"/> instance containing the event data.</param>
        protected void grdMaterialsForDestruction_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                LoginInfo li = getLoginInfo();
                // The row being updated is the edit row, which LoadDestruction places on the
                // appended placeholder.
                GridViewRow row = grdMaterialsForDestruction.Rows[e.RowIndex];
                SupplyTrackAutoCompleteInvoices autoInvoice = row.FindControl("autoInvoice") as SupplyTrackAutoCompleteInvoices;
                int idInvoice = -1;
                decimal total = 0;
                if (autoInvoice != null)
                {
                    // valueID must hold a numeric invoice id. An empty selection makes Int32.Parse
                    // throw, and the catch cancels the update.
                    idInvoice = Int32.Parse(autoInvoice.valueID);
                    FacturaBLL facturaBLL = new FacturaBLL(li);
                    Factura factura = facturaBLL.Select(idInvoice);
                    if (factura != null)
                    {
                        // The detail's quantity is the invoice Total, so an invoice with Total
                        // 250.5 saves Quantity 250.5. If the invoice is not found, the quantity
                        // stays 0.
                        total = factura.Total;
                    }
                }

                DestructionDetail des = new DestructionDetail();
                des.IdInvoice = idInvoice;
                des.IdDestruction = IdDestruction;
                des.Quantity = total;
                DestructionDetailBLL destructionDetailBLL = new DestructionDetailBLL(li);
                destructionDetailBLL.Insert(des);
                // Edit mode is cleared first. LoadDestruction then appends a fresh placeholder and
                // puts it in edit mode, so the next invoice can be entered.
                grdMaterialsForDestruction.EditIndex = -1;
                LoadDestruction(IdDestruction);
            }
            catch (Exception excep)
            {
                this.cusError.ErrorMessage = this.getSupplyTrackErrorMessage(excep.Message);
                this.cusError.IsValid = false;
                // Cancelling keeps the grid as it was so the entry can be corrected.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Handles the RowDeleting event of the grdMaterialsForDestruction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
        protected void grdMaterialsForDestruction_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                LoginInfo li = getLoginInfo();
                GridViewRow row = grdMaterialsForDestruction.Rows[e.RowIndex];
                Label lblIdDestructionDetail = row.FindControl("lblIdDestructionDetail") as Label;
                int idDestructionDetail;
                // An unparsable label gives -1. Only positive ids reach PhysicalDelete, so a row
                // without a saved id is only reloaded.
                if (!Int32.TryParse(lblIdDestructionDetail.Text, out idDestructionDetail)) idDestructionDetail = -1;
                if (idDestructionDetail > 0)
                {
                    DestructionDetailBLL destructionDetailBLL = new DestructionDetailBLL(li);
                    destructionDetailBLL.PhysicalDelete(idDestructionDetail);
                }
                LoadDestruction(IdDestruction);
            }
            catch (SupplyTrackValidationException excep)
            {
                this.cusError.ErrorMessage = this.getSupplyTrackErrorMessage(excep.Message);
                this.cusError.IsValid = false;
                e.Cancel = true;
            }
        }
        #endregion
        #region Methods for cache
        /// <summary>
        /// Gets the detalle pedimento cache.
        /// </summary>
        /// <param name="IdDetallePrepedimento">The id detalle prepedimento.</param>
        /// <returns></returns>
        private DetallePedimento GetDetallePedimentoCache(int IdDetallePrepedimento)
        {
            // Follows the same lazy pattern as DestructionCache. Repeater rows often share a
            // pedimento, invoice detail, part or unit, and each distinct id is queried once per
            // request.
            if (dicDetallePedimentoCache == null)
            {
                dicDetallePedimentoCache = new Dictionary<int, DetallePedimento>();
            }
            if (!dicDetallePedimentoCache.ContainsKey(IdDetallePrepedimento))
            {
                // These cache lookups take the login from LoginInfo.CurrentLoginInfo, while the
                // grid handlers call getLoginInfo().
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                DetallePedimentoBLL detallePedimentoBLL = new DetallePedimentoBLL(li);
                DetallePedimento detPedimento = detallePedimentoBLL.Select(IdDetallePrepedimento);
                dicDetallePedimentoCache.Add(IdDetallePrepedimento, detPedimento);
            }
            return dicDetallePedimentoCache[IdDetallePrepedimento];
        }
        /// <summary>
        /// Gets the pedimento cache.
        /// </summary>
        /// <param name="IdPrepedimento">The id prepedimento.</param>
        /// <returns></returns>
        private Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dicPedimentoCache == null)
            {
                dicPedimentoCache = new Dictionary<int, Pedimento>();
            }
            if (!dicPedimentoCache.ContainsKey(IdPrepedimento))
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
                Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
                dicPedimentoCache.Add(IdPrepedimento, pedimento);
            }
            return dicPedimentoCache[IdPrepedimento];
        }
        /// <summary>
        /// Gets the factura detalle cache.
        /// </summary>
        /// <param name="IdInvoiceDetail">The id invoice detail.</param>
        /// <returns></returns>
        private FacturaDetalle GetFacturaDetalleCache(int IdInvoiceDetail)
        {
            if (dicFacturaDetalleCache == null)
            {
                dicFacturaDetalleCache = new Dictionary<int, FacturaDetalle>();
            }
            if (!dicFacturaDetalleCache.ContainsKey(IdInvoiceDetail))
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
                FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(IdInvoiceDetail);
                dicFacturaDetalleCache.Add(IdInvoiceDetail, facturaDetalle);
            }
            return dicFacturaDetalleCache[IdInvoiceDetail];
        }
        /// <summary>
        /// Gets the parte cache.
        /// </summary>
        /// <param name="IdParte">The id parte.</param>
        /// <returns></returns>
        private Parte GetParteCache(int IdParte)
        {
            if (dicParteCache == null)
            {
                dicParteCache = new Dictionary<int, Parte>();
            }
            if (!dicParteCache.ContainsKey(IdParte))
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                ParteBLL parteBLL = new ParteBLL(li);
                Parte parte = parteBLL.Select(IdParte);
                dicParteCache.Add(IdParte, parte);
            }
            return dicParteCache[IdParte];
        }
        /// <summary>
        /// Gets the unit measure cache.
        /// </summary>
        /// <param name="IdUnitMeasure">The id unit measure.</param>
        /// <returns></returns>
        private Catalogo GetUnitMeasureCache(int IdUnitMeasure)
        {
            if (dicUnitMeasureCache == null)
            {
                dicUnitMeasureCache = new Dictionary<int, Catalogo>();
            }
            if (!dicUnitMeasureCache.ContainsKey(IdUnitMeasure))
            {
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                CatalogoBLL catBLL = new CatalogoBLL(li);
                Catalogo cat = catBLL.Select(IdUnitMeasure);
                dicUnitMeasureCache.Add(IdUnitMeasure, cat);
            }
            return dicUnitMeasureCache[IdUnitMeasure];
        }
        #endregion

        #region Repeaters
        /// <summary>
        /// Repeaters the result discharge_ item data bound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        public void RepeaterResultDischarge_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data item, so only Item and
            // AlternatingItem rows are filled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Each item is a discharged result. Its Input supplies the pedimento, invoice
                // detail, material and unit ids that the labels are resolved from.
                DResultDischarged drd = e.Item.DataItem as DResultDischarged;
                DStockInput dsi = drd.Input;
                Pedimento pedimento = GetPedimentoCache(dsi.IdPedimento);
                // Each label is filled only when its record is found; otherwise it keeps its
                // markup text.
                if (pedimento != null)
                {
                    Label lblPedimentoNumber = e.Item.FindControl("lblPedimentoNumber") as Label;
                    lblPedimentoNumber.Text = pedimento.NumeroCompleto;
                }
                FacturaDetalle facturaDetalle = GetFacturaDetalleCache(dsi.IdInvoiceDetail);
                if (facturaDetalle != null)
                {
                    Label lblInvoiceNumber = e.Item.FindControl("lblInvoiceNumber") as Label;
                    lblInvoiceNumber.Text = facturaDetalle.NumeroFactura;
                    Label lblInvoiceItem = e.Item.FindControl("lblInvoiceItem") as Label;
                    // Appending an empty string turns the value into text, and a null becomes an
                    // empty string.
                    lblInvoiceItem.Text = facturaDetalle.Item + "";
                    Label lblTotalQuantity = e.Item.FindControl("lblTotalQuantity") as Label;
                    lblTotalQuantity.Text = facturaDetalle.Total + "";
                }
                Parte parte = GetParteCache(dsi.IdMaterial);
                if (parte != null)
                {
                    Label lblPartNumber = e.Item.FindControl("lblPartNumber") as Label;
                    lblPartNumber.Text = parte.NumeroCompania;
                }
                Catalogo unit = GetUnitMeasureCache(dsi.IdUnit);
                if (unit != null)
                {
                    Label lblMeasureUnit = e.Item.FindControl("lblMeasureUnit") as Label;
                    lblMeasureUnit.Text = unit.Name;
                }
                Label lblRequiredQuantity = e.Item.FindControl("lblRequiredQuantity") as Label;
                // The required quantity comes from the result itself, not from the invoice detail.
                lblRequiredQuantity.Text = drd.RequiredQuantity + "";
            }
        }
        /// <summary>
        /// Repeaters the not result discharge_ item data bound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        public void RepeaterNotResultDischarge_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DResultNotDischarged drd = e.Item.DataItem as DResultNotDischarged;
                DStockOutput dsi = drd.Output;
                // A not-discharged output may have no invoice detail, and then the invoice labels
                // are left as they are. These rows show no pedimento.
                if (dsi.IdInvoiceDetail.HasValue)
                {
                    FacturaDetalle facturaDetalle = GetFacturaDetalleCache(dsi.IdInvoiceDetail.Value);
                    if (facturaDetalle != null)
                    {
                        Label lblInvoiceNumber = e.Item.FindControl("lblInvoiceNumber") as Label;
                        lblInvoiceNumber.Text = facturaDetalle.NumeroFactura;
                        Label lblInvoiceItem = e.Item.FindControl("lblInvoiceItem") as Label;
                        lblInvoiceItem.Text = facturaDetalle.Item + "";
                        Label lblTotalQuantity = e.Item.FindControl("lblTotalQuantity") as Label;
                        lblTotalQuantity.Text = facturaDetalle.Total + "";
                    }
                }
                Parte parte = GetParteCache(dsi.IdMaterial);
                if (parte != null)
                {
                    Label lblPartNumber = e.Item.FindControl("lblPartNumber") as Label;
                    lblPartNumber.Text = parte.NumeroCompania;
                }
                Catalogo unit = GetUnitMeasureCache(dsi.IdUnit);
                if (unit != null)
                {
                    Label lblMeasureUnit = e.Item.FindControl("lblMeasureUnit") as Label;
                    lblMeasureUnit.Text = unit.Name;
                }
                Label lblRequiredQuantity = e.Item.FindControl("lblRequiredQuantity") as Label;
                lblRequiredQuantity.Text = drd.RequiredQuantity + "";
                Label lblReason = e.Item.FindControl("lblReason") as Label;
                // A null reason is shown as an empty label.
                lblReason.Text = (drd.Reason != null ? drd.Reason : "");
            }
        }
        #endregion
        #region Auxiliar Classes
        /// <summary>
        /// Pairs an invoice with the grid's destruction-detail id during GenerateDischarge. A value
        /// of -1 marks a row whose id label was not found.
        /// </summary>
        private class FacturaAndDischarge
        {
            private Factura factura;
            private int IdDischargeDetail;
            public FacturaAndDischarge(Factura factura, int IdDischargeDetail)
            {
                this.factura = factura;
                this.IdDischargeDetail = IdDischargeDetail;
            }
            public Factura Factura
            {
                get { return factura; }
            }
        }
        #endregion
    }
}
