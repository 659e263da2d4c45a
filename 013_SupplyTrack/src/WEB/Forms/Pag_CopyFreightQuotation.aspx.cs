/*
 * Lets a user search existing freight quotations and create new ones from the checked grid rows,
 * with edited costs and surcharges. Page_Load gates access and button availability by role codes,
 * and fills the filter controls on first load. A search turns the filter controls into a
 * TabuladorFinder kept in ViewState, so LoadQuotations can rebind the same results after later
 * postbacks. Creating quotations reads each checked row's hidden labels and nested cost and
 * surcharge grids, works out surcharge totals, and sends the batch to
 * TabuladorBLL.CreateQuotations before reloading the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CopyFreightQuotation : SupplyTrackPage
    {
        /// <summary>
        /// Keeps the last search criteria in ViewState so they survive postbacks; the getter
        /// creates an empty finder on first use and the setter turns null into an empty finder, so
        /// callers never get null.
        /// </summary>
        public TabuladorFinder CurrentFinder
        {
            get
            {
                if (ViewState["CurrentFinder"] == null)
                    ViewState["CurrentFinder"] = new TabuladorFinder();
                return (TabuladorFinder)ViewState["CurrentFinder"];
            }
            set { ViewState["CurrentFinder"] = value ?? new TabuladorFinder(); }
        }

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                // Response.Redirect ends the request here, so the rest of Page_Load runs only for
                // users holding this role.
                if (!securityBLL.IsInRole("1177"))
                    Response.Redirect("~/formas/noacceso.aspx");
                btnCreateQuotations.Enabled = securityBLL.IsInRole("1178");
                btnSearch.Enabled = securityBLL.IsInRole("1177");
                // Catalogs and the empty grid are loaded only on the first request; on postbacks
                // the controls keep their state from ViewState.
                if (!IsPostBack)
                {
                    InitializeControls();
                }
            }
            catch (SupplyTrackValidationException svex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(svex.Message);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The finder must be rebuilt and stored before LoadQuotations, which reads
                // CurrentFinder rather than the controls.
                updateCurrentFinder();
                LoadQuotations();
            }
            catch (SupplyTrackValidationException svex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(svex.Message);
            }
        }

        protected void btnCreateQuotations_Click(object sender, EventArgs e)
        {
            try
            {
                IList<Tabulador> quotations = new List<Tabulador>();
                LoginInfo login = getLoginInfo();
                // Every checked row becomes a new Tabulador; the hidden labels must hold numbers
                // that int.Parse and double.Parse accept in the current culture.
                foreach (GridViewRow row in grdFreightQuotation.Rows)
                {
                    if ((row.FindControl("chkSelect") as CheckBox).Checked)
                    {
                        Tabulador q = new Tabulador();
                        q.IdTabulador = int.Parse((row.FindControl("lblIdTabulador") as Label).Text);
                        q.IdRutaLogistica = int.Parse((row.FindControl("lblIdRutaLogistica") as Label).Text);
                        q.IdEntidad = int.Parse((row.FindControl("lblIdEntidad") as Label).Text);
                        q.IdProveedorTransporte = int.Parse((row.FindControl("lblIdProveedorTransporte") as Label).Text);
                        q.IdEquipo = int.Parse((row.FindControl("lblIdEquipo") as Label).Text);
                        q.IdTipoCarga = int.Parse((row.FindControl("lblIdTipoCarga") as Label).Text);
                        q.IdUC = int.Parse((row.FindControl("lblIdUC") as Label).Text);
                        q.IdTipoRuta = int.Parse((row.FindControl("lblIdTipoRuta") as Label).Text);
                        q.TiempoTransito = double.Parse((row.FindControl("lblTiempoTransito") as Label).Text);
                        q.UMTiempo = (row.FindControl("lblUMTiempo") as Label).Text;
                        q.IdMoneda = int.Parse((row.FindControl("lblIdMoneda") as Label).Text);
                        q.IdContrato = int.Parse((row.FindControl("lblIdContrato") as Label).Text);
                        q.MontoMinimo = double.Parse((row.FindControl("lblMontoMinimo") as Label).Text);
                        // Bound cell text is HTML-encoded by the GridView, so it is decoded to
                        // recover the plain reference number.
                        q.NumReferencia = Server.HtmlDecode(row.Cells[2].Text).Trim();
                        q.Fecha = DateTime.Now;
                        q.TipoRango = (row.FindControl("lblTipoRango") as Label).Text;
                        q.Activo = true;
                        q.Valida = true;
                        q.CreadoPor = login.Login;
                        GridView grdCosts = row.FindControl("grdCosts") as GridView;
                        foreach (object costRowX in grdCosts.Rows)
                        {
                            GridViewRow costRow = (GridViewRow)costRowX;
                            CostoTabulador c = new CostoTabulador();
                            c.De = decimal.Parse(costRow.Cells[1].Text);
                            c.Hasta = decimal.Parse(costRow.Cells[2].Text);
                            decimal cost;
                            // An edited cost is used only if it parses and is not negative;
                            // otherwise the row's current cost is used, and if that also fails to
                            // parse, TryParse leaves cost at 0. For example, "abc" or "-3" with a
                            // current cost of "12.5" gives 12.5.
                            if (!decimal.TryParse((costRow.FindControl("txtCost") as TextBox).Text, out cost) || cost < 0)
                            {
                                decimal.TryParse((costRow.FindControl("lblCurrentCost") as Label).Text, out cost);
                            }
                            c.Costo = cost;
                            c.IdServicio = int.Parse((costRow.FindControl("lblIdServicio") as Label).Text);
                            c.IdAnexo = int.Parse((costRow.FindControl("lblIdAnexo") as Label).Text);
                            q.Costos.Add(c);
                        }
                        // distance is the first cost row's cost times the lblDistance value; for
                        // example, a cost of 2.5 and a value of 100 gives 250. The percentage
                        // surcharges below use it as their base.
                        decimal distance = 0;
                        decimal totalTransportCost = decimal.Parse((row.FindControl("lblDistance") as Label).Text);
                        if (q.Costos.Count > 0)
                        {
                            distance = q.Costos[0].Costo * totalTransportCost;
                        }
                        else if (grdCosts.Rows.Count > 0)
                        {
                            if (decimal.TryParse((grdCosts.Rows[0].FindControl("txtCost") as TextBox).Text, out distance)
                                && distance >= 0)
                            {
                                distance = distance * totalTransportCost;
                            }
                        }

                        GridView grdSurcharges = row.FindControl("grdSurcharges") as GridView;
                        foreach (object surchargeRowX in grdSurcharges.Rows)
                        {
                            GridViewRow surchargeRow = (GridViewRow)surchargeRowX;
                            CargoExtraTabulador c = new CargoExtraTabulador();
                            c.Tipo = (surchargeRow.FindControl("lblSurchargeType") as Label).Text;
                            decimal cost;
                            if (!decimal.TryParse((surchargeRow.FindControl("txtCost") as TextBox).Text, out cost) || cost < 0)
                            {
                                decimal.TryParse((surchargeRow.FindControl("lblCurrentCost") as Label).Text, out cost);
                            }
                            c.Costo = cost;
                            c.IdServicio = int.Parse((surchargeRow.FindControl("lblIdServicio") as Label).Text);
                            c.IdAnexo = int.Parse((surchargeRow.FindControl("lblIdAnexo") as Label).Text);
                            decimal total = 0;
                            // Totals by type, with the values above: "P" at 10 gives 250 * 10 /
                            // 100 = 25; "T" at 40 gives 40; "C" at 1.2 gives 1.2 * 100 = 120. Any
                            // other type leaves the total at 0.
                            switch (c.Tipo)
                            {
                                case "P": // Porcentaje
                                    total = distance * c.Costo / 100;
                                    break;
                                case "T": // Tarifa
                                    total = c.Costo;
                                    break;
                                case "C": // Costo por KM
                                    total = c.Costo * totalTransportCost;
                                    break;
                            }
                            c.Total = total;
                            q.Surcharges.Add(c);
                        }
                        // A checked row with neither costs nor surcharges is left out of the
                        // batch.
                        if (q.Costos.Count > 0 || q.Surcharges.Count > 0) quotations.Add(q);
                    }
                }
                // The business layer is called only when at least one quotation was built. The
                // time-based script key makes each registration distinct, so the success
                // notification runs after every successful creation.
                if (quotations.Count > 0)
                {
                    TabuladorBLL bll = new TabuladorBLL(login);
                    bll.CreateQuotations(quotations);
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "creationSuccessNotification();", true);
                }
            }
            catch (SupplyTrackValidationException svex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(svex.Message);
            }
            // Runs whether creation succeeded or a validation error was shown, rebinding the grid
            // with the last search's finder; this clears the check boxes and edited costs.
            LoadQuotations();
        }

        protected void grdFreightQuotation_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows carry no DataItem, so only data rows are cast to Tabulador.
            // Each section header is shown only when its list is non-null and non-empty.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Tabulador q = e.Row.DataItem as Tabulador;
                (e.Row.FindControl("divCostsHeader") as HtmlGenericControl).Visible = (q.Costos != null && q.Costos.Count > 0) ? true : false;
                (e.Row.FindControl("divSurchargesHeader") as HtmlGenericControl).Visible = (q.Surcharges != null && q.Surcharges.Count > 0) ? true : false;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a fresh finder from the filter controls. The dropdowns' "all items" entry must
        /// have an integer value for int.Parse to succeed. A calendar left at DateTime.MinValue has
        /// no selection, so that date bound is not set. Status "0" sets Activo to null, which
        /// applies no status filter; "1" means active and any other value inactive. WithCostsOnly
        /// is always set.
        /// </summary>
        private void updateCurrentFinder()
        {
            TabuladorFinder finder = new TabuladorFinder();
            finder.NumReferencia = txtQuotationNumber.Text.Trim();
            finder.IdTipoTransporte = int.Parse(ddlTransportType.SelectedValue);
            finder.IdEquipo = int.Parse(ddlEquipmentType.SelectedValue);
            if (calInitialDate.SelectedDate != DateTime.MinValue) finder.IniDate = calInitialDate.SelectedDate;
            if (calFinalDate.SelectedDate != DateTime.MinValue) finder.EndDate = calFinalDate.SelectedDate;
            finder.IdProveedorTransporte = int.Parse(seTransportSupplier.ObjectId.ToString());
            if (rdlStatus.SelectedValue != "0") finder.Activo = rdlStatus.SelectedValue == "1" ? true : false;
            else finder.Activo = null;
            finder.WithCostsOnly = true;
            finder.Culture = getLoginInfo().Culture;
            CurrentFinder = finder;
        }

        private void InitializeControls()
        {
            try
            {
                // Limits the transport supplier search control to the user's company.
                seTransportSupplier.FilterParameters.Add("IdCompania", getLoginInfo().IdCompany);
                seTransportSupplier.Type = SupplyTrackEntityType.TransportSupplier;
                CatalogFinder catalogFinder = new CatalogFinder();
                catalogFinder.Culture = getLoginInfo().Culture;
                IList<CatTransportMode> transportList = new CatTransportModeBLL(getLoginInfo()).Select(catalogFinder);
                ddlTransportType.Fill(transportList, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
                IList<CatEquipmentType> equipmentTypeList = new CatEquipmentTypeBLL(getLoginInfo()).Select(catalogFinder);
                ddlEquipmentType.Fill(equipmentTypeList, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
                // Binding an empty list makes the grid render its empty state until the first
                // search.
                grdFreightQuotation.DataSource = new List<Tabulador>();
                grdFreightQuotation.DataBind();
            }
            catch (SupplyTrackValidationException svex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(svex.Message);
            }
        }

        /// <summary>
        /// Before any search, CurrentFinder is the default empty finder.
        /// </summary>
        private void LoadQuotations()
        {
            TabuladorBLL bll = new TabuladorBLL(getLoginInfo());
            grdFreightQuotation.DataSource = bll.SelectTabuladorWithCost(CurrentFinder);
            grdFreightQuotation.DataBind();
        }

        /// <summary>
        /// Appends to the reference the number of quotations Select returns for it, active or not
        /// (Activo is null), after cutting the reference to 48 characters. For example, "ABC" with
        /// 2 matches gives "ABC-2". If a validation error occurs, the count stays 0 and "ABC-0" is
        /// returned.
        /// </summary>
        private string GenerateNumReferencia(string referencia, int nTabulador)
        {
            string strRef = referencia;
            int nRef = 0;
            try
            {
                TabuladorBLL bll = new TabuladorBLL(getLoginInfo());
                TabuladorFinder finder = new TabuladorFinder();
                finder.Activo = null;
                finder.NumReferencia = referencia;
                nRef = bll.Select(finder).Count;
                if (referencia.Length >= 48) strRef = referencia.Substring(0, 48);
            }
            catch (SupplyTrackValidationException svex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(svex.Message);
            }
            return strRef + "-" + nRef;
        }
        #endregion
    }
}
