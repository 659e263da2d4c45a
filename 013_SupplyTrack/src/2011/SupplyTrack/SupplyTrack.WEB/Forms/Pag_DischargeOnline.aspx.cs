    /*
     * Lets a user search a company's invoices for discharge and discharge the checked ones under a
     * chosen scenario. On first load the scenario list is filled and preset from the company
     * settings. The search button and grid paging both run LoadSearch, which filters by customer,
     * final destination and pending status and shows the discharge row only when invoices come
     * back. btnDischargeScenario_Click saves each checked row's destination type, runs
     * DischargeEngine inside an express sync window, lists links to pedimentos that need a regime
     * change, and reruns the search.
     */
    using System;
    using System.Collections.Generic;

    using SupplyTrack;
    using SupplyTrack.BLL;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.Objects;
    using SupplyTrack.WEB.UserControls;
    using SupplyTrack.InventoryEngine;
    using SupplyTrack.Objects.Discharge;
    using SupplyTrack.Tools;

    namespace SupplyTrack.WEB.Forms
    {
        public class Pag_DischargeOnline : SupplyTrackPage
        {
            protected ScriptManager ScriptManager1;
            protected HtmlGenericControl lblTitle;
            protected Label lblCustomer;
            protected SupplyTrackAutocompleteAdd acCustomerReq;
            protected Label lblFinalDestination;
            protected RadioButton rdbFinalDestinationAll;
            protected RadioButton rdbFinalDestinationNational;
            protected RadioButton rdbFinalDestinationForeign;
            protected RadioButton rdbFinalDestinationNone;
            protected CheckBox chkOnlyPendingInvoices;
            protected Button btnSearch;
            protected GridView grdDischargeInvoices;
            protected HtmlTableRow trDischarge;
            protected Label lblDischargeScenario;
            protected DropDownList ddlDischargeScenario;
            protected CompareValidator cvDischargeScenario;
            protected Button btnDischargeScenario;
            protected Label lblMessage;
            protected HtmlGenericControl dvRepeater;

            /// <summary>
            /// The scenario list must be bound before LoadScenarioSettings selects a value in it;
            /// on postbacks, the list keeps its items through view state.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                if (!IsPostBack)
                {
                    LoadDropDownDischargeScenario();
                    LoadScenarioSettings();
                }
            }

            protected void btnSearch_Click(object sender, EventArgs e)
            {
                LoadSearch();
            }

            private void LoadSearch()
            {
                LoginInfo Login = getLoginInfo();

                FacturaBLL FBLL = new FacturaBLL(Login);
                FacturaFinder FF = new FacturaFinder();
                IList<Factura> lInvoices = new List<Factura>();

                FF.IdCompania = Login.IdCompany;

                // An empty autocomplete value leaves the customer filter null.
                int? idCustomer = null;
                if (!string.IsNullOrEmpty(acCustomerReq.valueID))
                    idCustomer = int.Parse(acCustomerReq.valueID);

                // The destination radio buttons map to two nullable flags. None gives national =
                // false and foreign = false; National gives national = true with foreign null;
                // Foreign gives foreign = true with national null; All, or nothing checked, leaves
                // both null.
                bool? national = null;
                bool? foreign = null;

                if (rdbFinalDestinationNone.Checked)
                {
                    national = false;
                    foreign = false;
                }
                else if (rdbFinalDestinationNational.Checked)
                {
                    national = true;
                    foreign = null;
                }
                else if (rdbFinalDestinationForeign.Checked)
                {
                    foreign = true;
                    national = null;
                }

                bool onlyPending = chkOnlyPendingInvoices.Checked;


                lInvoices = FBLL.SelectInvoicesToDischarge(Login.IdCompany, idCustomer, national, foreign, onlyPending);

                grdDischargeInvoices.DataSource = lInvoices;
                grdDischargeInvoices.DataBind();

                // The discharge controls are shown only when the search returns at least one
                // invoice.
                if (lInvoices.Count > 0)
                    trDischarge.Visible = true;
                else
                    trDischarge.Visible = false;
            }

            /// <summary>
            /// No invoice data is kept between requests, so paging sets the new index and re-runs
            /// the whole search to bind that page.
            /// </summary>
            protected void grdDischargeInvoices_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                grdDischargeInvoices.PageIndex = e.NewPageIndex;
                LoadSearch();
            }

            /// <summary>
            /// Preselects each row's destination type from the bound invoice, and wires the row's
            /// discharge checkbox to the client-side ValidSelections call, passing the checkbox and
            /// that row's validator by their client IDs.
            /// </summary>
            protected void grdDischargeInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    RadioButtonList rblDestinyType = (RadioButtonList)e.Row.FindControl("rblDestinyType");
                    string selectedValue = ((Factura)e.Row.DataItem).FinalDestinationType;
                    rblDestinyType.SelectedValue = selectedValue;

                    CheckBox cbDischarge = (CheckBox)e.Row.FindControl("cbDischarge");
                    RequiredFieldValidator rfvDestinyType = (RequiredFieldValidator)e.Row.FindControl("rfvDestinyType");

                    cbDischarge.Attributes.Add("onclick", "javascript:ValidSelections(" + cbDischarge.ClientID + "," + rfvDestinyType.ClientID + ");");
                }
            }

            private void LoadDropDownDischargeScenario()
            {
                LoginInfo Login = getLoginInfo();
                DischargeScenarioBLL DSBll = new DischargeScenarioBLL(Login);
                IList<DischargeScenario> ldischargeScenario = new List<DischargeScenario>();
                ldischargeScenario = DSBll.SelectScenariosByCompany(Login.IdCompany);

                ddlDischargeScenario.DataSource = ldischargeScenario;
                ddlDischargeScenario.DataTextField = "Name";
                ddlDischargeScenario.DataValueField = "IdScenario";
                ddlDischargeScenario.DataBind();
                // The inserted item with value "0" stands for no scenario: SelectScenario falls
                // back to it, and the discharge click does nothing while it is selected.
                ddlDischargeScenario.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "0"));
            }

            private void LoadScenarioSettings()
            {
                LoginInfo Login = getLoginInfo();
                EntidadBLL EBLL = new EntidadBLL(Login);
                EntidadFinder EF = new EntidadFinder();
                Entidad cia = new Entidad();

                EF.IdEntidad = Login.IdCompany;
                cia = EBLL.SelectCompanySettings(EF);
                if (cia != null)
                    SelectScenario(cia.IdDischargeScenario);
            }

            /// <summary>
            /// Only a positive scenario id selects that entry and enables the button and the list.
            /// Null or 0 selects the "0" entry and leaves their enabled state as the markup set it.
            /// </summary>
            private void SelectScenario(int? IdScenario)
            {
                if (IdScenario.HasValue && IdScenario > 0)
                {
                    btnDischargeScenario.Enabled = true;
                    ddlDischargeScenario.SelectedValue = IdScenario.ToString();
                    ddlDischargeScenario.Enabled = true;
                }
                else
                    ddlDischargeScenario.SelectedValue = "0";
            }

            /// <summary>
            /// Any exception in the try block, including the deliberate no-changes one, ends in the
            /// catch, and its text replaces whatever lblMessage held.
            /// </summary>
            protected void btnDischargeScenario_Click(object sender, EventArgs e)
            {
                LoginInfo Login = getLoginInfo();
                IList<Factura> linvoiceToDischarge = new List<Factura>();
                FacturaBLL FBLL = new FacturaBLL(Login);

                lblMessage.Text = string.Empty;

                try
                {
                    if (ddlDischargeScenario.SelectedValue != "0")
                    {
                        Factura invoice;
                        ServerSession S = new ServerSession();

                        SyncWindowBLL SWBLL = new SyncWindowBLL(S);
                        // The express window is disposed when the block exits either way, but
                        // Successful is set only after every step inside has completed, so any
                        // exception leaves it unset.
                        using (SupplyTrack.Objects.SyncWindow.Express expresWindow = SWBLL.CreateExpressWindow(Login.IdCompany, Login.Login))
                        {
                            DischargeEngine DEngine = new DischargeEngine(Login.IdCompany, int.Parse(ddlDischargeScenario.SelectedValue), expresWindow.IdSyncWindow);

                            // Every row's invoice id is parsed, but only checked rows are
                            // reloaded, have their chosen destination type saved, and are added to
                            // the discharge list. The list holds those same objects, so the engine
                            // sees the updated type.
                            foreach (GridViewRow grdRow in grdDischargeInvoices.Rows)
                            {
                                CheckBox cbDischarge = (CheckBox)grdRow.FindControl("cbDischarge");
                                Label lblInvoice = (Label)grdRow.FindControl("lblInvoice");
                                int IdInvoice = int.Parse(lblInvoice.Text);

                                if (cbDischarge.Checked)
                                {
                                    invoice = new Factura();
                                    invoice = FBLL.Select(IdInvoice);
                                    if (invoice != null)
                                    {
                                        linvoiceToDischarge.Add(invoice);
                                        RadioButtonList rblDestinyType = (RadioButtonList)grdRow.FindControl("rblDestinyType");

                                        invoice.FinalDestinationType = rblDestinyType.SelectedValue;
                                        FBLL.UpdateInvoiceFinalDestinationType(invoice);
                                    }
                                }
                            }

                            if (linvoiceToDischarge.Count > 0)
                            {
                                DSummary Result = new DSummary();

                                Result.Type = "O";
                                DEngine.InvoicesDischarge(Result, linvoiceToDischarge);

                                // Each regime change becomes a link to the form given by
                                // Urls.ImpoExpoForm for its pedimento. A ", " label goes before
                                // every link but the first, so three found pedimentos render as A,
                                // B, C; a pedimento that isn't found is skipped and gets no
                                // separator.
                                if (Result.RegimeChanges.Count > 0)
                                {
                                    PedimentoBLL PBLL = new PedimentoBLL(Login);

                                    dvRepeater.Controls.Clear();

                                    for (int i = 0; i < Result.RegimeChanges.Count; i++)
                                    {
                                        int idPedimento = Result.RegimeChanges[i].IdPedimento;

                                        Pedimento pedimento = PBLL.SelectPedimentoNumeroCompleto(idPedimento);
                                        if (pedimento != null)
                                        {
                                            HyperLink link = new HyperLink();
                                            link.Text = pedimento.NumeroPedimento;
                                            link.NavigateUrl = Urls.ImpoExpoForm(pedimento.IdPrepedimento, pedimento.TipoOperacion);

                                            if (dvRepeater.Controls.Count > 0)
                                            {
                                                Label separator = new Label();
                                                separator.Text = ", ";
                                                dvRepeater.Controls.Add(separator);
                                            }
                                            dvRepeater.Controls.Add(link);
                                        }
                                    }

                                    lblMessage.Text = Resources.SupplyTrack.UrgentRegimechange;
                                }

                                // The grid is reloaded before the no-changes check, so it reflects
                                // the discharge even when that check throws. The thrown message
                                // then replaces any regime-change message.
                                LoadSearch(); //se vuelve a cargar la lista de las facturas pendientes
                                if (Result.DischargedResults.Count == 0 && Result.NotDischargedResults.Count == 0)
                                {
                                    throw new Exception(Resources.SupplyTrack.NoChangesWerePerformed);
                                }
                            }

                            expresWindow.Successful = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    lblMessage.Text = ex.Message;
                }
            }
        }
    }
