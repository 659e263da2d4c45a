/*
 * Runs manual rollbacks of inventory discharge records, chosen by the operation-type radio list. E
 * or R rolls back by a document number picked through a patent and customs filter; S rolls back
 * stock outputs from a start date through RollbackBySystem; any other value rolls back by a
 * destruction folio. Picking a patent fills customs and passes both ids, plus the company, to the
 * txtNumber autocomplete so its lookups are filtered. Changing the operation type clears the form
 * and shows only that type's field group. Discharge rollbacks run inside an express sync window
 * created from the company id and login, which is marked successful only after ManualRollback
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.InventoryEngine;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Linq;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ManualRollback : SupplyTrackPage
    {
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // On first load the role check runs before any data loads; on each postback the result
            // labels are cleared so messages from an earlier click do not linger.
            if (!this.IsPostBack)
            {
                // Users lacking role "1584" are redirected before the patent list is filled.
                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1584"))
                    Response.Redirect("~/Formas/noacceso.aspx");

                FillPatentSection();
            }
            else
            {
                lblError.Text = "";
                lblInvoiceNotReverted.Text = "";
                lblInvoiceReverted.Text = "";
            }
        }
        #endregion

        #region Methods
        private void FillCustoms()
        {
            // Loads the customs entries for the selected patent, company and domain 44; when
            // "(---)" is selected, its value -1 is parsed and passed on.
            CatalogoFinder catalogoFinder = new CatalogoFinder();
            Catalogo catalogo = new Catalogo();
            catalogo.IdDominio = 44;
            CatalogoBLL catalogoBLL = new CatalogoBLL(getLoginInfo());
            catalogo.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            catalogo.IdCatalogo = int.Parse(ddlCBM.SelectedValue);
            catalogoFinder.IdDominio = 44;
            IList<Catalogo> lData = new List<Catalogo>();
            lData = catalogoBLL.SelectCatalogoPatente(catalogo);
            foreach (Catalogo c in lData)
            {
                // Each label becomes StringVar1 and a name joined by " / ", taking Name for the
                // en-US culture and Nombre for any other.
                if (getLoginInfo().Culture.Equals("en-US"))
                {
                    c.Name = c.StringVar1 + " / " + c.Name;
                }
                else
                {
                    c.Name = c.StringVar1 + " / " + c.Nombre;

                }
            }
            // "(---)" with id -1 goes at index 0 so it is selected after the bind.
            lData.Insert(0, new Catalogo() { IdCatalogo = -1, Name = "(---)" });
            ddlCustoms.DataSource = lData;
            ddlCustoms.DataTextField = "Name";
            ddlCustoms.DataValueField = "IdCatalogo";
            ddlCustoms.DataBind();

        }
        private void FillPatentSection()
        {
            PatentXEntityBLL PatentByEntity = new PatentXEntityBLL(getLoginInfo());
            IList<PatentXEntity> lData = new List<PatentXEntity>();
            lData = PatentByEntity.SelectPatenteDominio();
            foreach (PatentXEntity pat in lData)
            {
                // Each label becomes the patent number and name joined by " / ", before "(---)"
                // with id -1 is prepended as the default.
                pat.Name = pat.Number + " / " + pat.Name;
            }
            lData.Insert(0, new PatentXEntity() { Name = "(---)", IdPatent = -1 });
            ddlCBM.DataSource = lData;
            ddlCBM.DataTextField = "Name";
            ddlCBM.DataValueField = "IdPatent";
            ddlCBM.DataBind();

        }

        /// <summary>
        /// Metodo que asigna el Id obtenido para la consulta al UserControl txtNumber que representa
        /// la información correspondiente a Patente y Aduana para la cual se le aplicara el rollback
        /// </summary>
        public void ObtenerIdFilter()
        {
            // Rebuilt on each patent or customs change from the raw drop-down values, so "-1" is
            // passed when nothing is chosen.
            Dictionary<string, string> metodos = new Dictionary<string, string>();
            metodos.Add("IdPatente", ddlCBM.SelectedValue);
            metodos.Add("IdAduanaDespacho", ddlCustoms.SelectedValue);
            metodos.Add("IdCompany", getLoginInfo().IdCompany.ToString());
            txtNumber.KeysValues = metodos;
        }

        protected void ddlCustoms_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObtenerIdFilter();
        }

        protected void ddlCBM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Customs is refilled first so that ObtenerIdFilter reads the customs value of the new
            // list, which starts at "(---)".
            FillCustoms();
            lblError.Text = "";

            lblInvoiceNotReverted.Text = "";
            lblInvoiceReverted.Text = "";
            ObtenerIdFilter();
        }

        protected void ClearFilters(object sender, EventArgs e)
        {
            LimpiarCampos();
        }

        private void LimpiarCampos()
        {
            txtNumber.Text = "";
            txtFolio.Text = "";
            lblInvoiceReverted.Text = "";
            lblInvoiceNotReverted.Text = "";
            lblError.Visible = false;
            lblError.Text = "";
            // Customs is reset to only the "(---)" entry, since its options depend on a patent
            // that is now unselected.
            ddlCBM.SelectedIndex = -1;
            IList<Catalogo> lData = new List<Catalogo>();
            lData.Insert(0, new Catalogo() { Name = "(---)", IdCatalogo = -1 });
            ddlCustoms.DataSource = lData;
            ddlCustoms.DataTextField = "Name";
            ddlCustoms.DataValueField = "IdCatalogo";
            ddlCustoms.DataBind();
        }

        protected void on_rdnBtnChange(object sender, EventArgs e)
        {
            // The form is cleared before switching field groups so values from the previous type
            // are not carried into the new one.
            LimpiarCampos();
            ShowOrHideFieldsByOperationType(rdbOperationType.SelectedValue);
        }

        private void ShowOrHideFieldsByOperationType(string operationType)
        {
            // S shows the system filters, D the destruction folio, and E or R the document table
            // plus the keep-relation choice; any other value leaves visibility unchanged.
            if (operationType == "S")
            {
                ShowOrHideFieldsByReturnGoods(false);
                ShowOrHideFieldsByDestructionOperation(false);
                ShowOrHideFieldsBySystemOperation(true);
                ShowOrHideFieldsKeepRecordsRelation(false);
            }
            else if (operationType == "D")
            {
                ShowOrHideFieldsByReturnGoods(false);
                ShowOrHideFieldsByDestructionOperation(true);
                ShowOrHideFieldsBySystemOperation(false);
                ShowOrHideFieldsKeepRecordsRelation(false);
            }
            else if (operationType == "E" || operationType == "R")
            {
                ShowOrHideFieldsByReturnGoods(true);
                ShowOrHideFieldsByDestructionOperation(false);
                ShowOrHideFieldsBySystemOperation(false);
                ShowOrHideFieldsKeepRecordsRelation(true);
            }
        }

        private void ShowOrHideFieldsKeepRecordsRelation(bool Visible)
        {
            lblKeepRecordsRelation.Visible = Visible;
            rblOptionKeepRecordsRelation.Visible = Visible;
        }

        private void ShowOrHideFieldsBySystemOperation(bool Visible)
        {
            tableSystemFilters.Visible = Visible;
        }

        private void ShowOrHideFieldsByDestructionOperation(bool Visible)
        {
            tableDestruction.Visible = Visible;
        }

        private void ShowOrHideFieldsByReturnGoods(bool Visible)
        {
            tableHidden.Visible = Visible;
        }

        public void btnApplyRollback_Click(object sender, EventArgs e)
        {
            /*
             * 1. Detectar el modo de Rollback que se activo por parte del usuario
             * */
            LoginInfo loginInfo = getLoginInfo();
            DischargeManualBLL dischargeManualBLL = new DischargeManualBLL(loginInfo);
            IList<ResultDischarge> lstResultDischarge = new List<ResultDischarge>();
            IList<ResultNotDischarge> lstResultNotDischarge = new List<ResultNotDischarge>();
            ResultDischargeFinder resultDischargeFinder = new ResultDischargeFinder();
            ResultNotDischargeFinder resultNotDischargeFinder = new ResultNotDischargeFinder();
            // Counts used only to decide which result messages appear.
            int InvoicesApplied = 0;
            int InvoicesNotApplied = 0;
            string RollbackOperationType = rdbOperationType.SelectedValue;
            // Defaults to true: K keeps it true, R sets it false, and any other value, including
            // no selection, leaves it true.
            Boolean KeepRecordsRelation = true;
            string MethodSelect = rblOptionKeepRecordsRelation.SelectedValue;
            switch (MethodSelect)
            {
                case "K":
                    KeepRecordsRelation = true;
                    break;
                case "R":
                    KeepRecordsRelation = false;
                    break;
                default:
                    break;
            }
            if (RollbackOperationType == "E" || RollbackOperationType == "R")
            {
                string fullNumber = txtNumber.Text;
                // Only the part before the first space goes into the success message; for example,
                // "1234 ABC" gives "1234".
                string shortNumber = fullNumber.Split(' ').First();
                resultDischargeFinder.IdImportExportForm = Convert.ToInt32(txtNumber.valueID);
                resultDischargeFinder.Type = rdbOperationType.SelectedValue;
                resultDischargeFinder.IdCompany = Convert.ToString(LoginInfo.CurrentLoginInfo.IdCompany);


                // With the relation kept, discharges are looked up through the finder by document
                // id; otherwise a ResultDischarge built from the same id as IdOutputCustomsForm
                // goes to the generic search.
                if (KeepRecordsRelation)
                {
                    lstResultDischarge = dischargeManualBLL.SelectResultDischarge(resultDischargeFinder);
                }
                else
                {
                    ResultDischarge DischargeNoKeepRecordsRelation = new ResultDischarge();
                    DischargeNoKeepRecordsRelation.IdOutputCustomsForm = Int32.Parse(txtNumber.valueID);
                    DischargeNoKeepRecordsRelation.Type = rdbOperationType.SelectedValue;
                    DischargeNoKeepRecordsRelation.IdCompany = loginInfo.IdCompany;
                    lstResultDischarge = dischargeManualBLL.SelectResultDischargeGeneric(DischargeNoKeepRecordsRelation);
                }

                // The rollback runs only when discharges were found.
                if (lstResultDischarge.Count > 0)
                {
                    try
                    {
                        ServerSession serverSession = new ServerSession();
                        SyncWindowBLL syncWindowBLL = new SyncWindowBLL(serverSession);
                        // These variables carry the company id and login into CreateExpressWindow,
                        // the same pair the destruction branch passes.
                        int InvoicesReverted = LoginInfo.CurrentLoginInfo.IdCompany;
                        string InvoicesNoReverted = LoginInfo.CurrentLoginInfo.Login;
                        Objects.SyncWindow.Express sw = syncWindowBLL.CreateExpressWindow(InvoicesReverted, InvoicesNoReverted);

                        using (sw)
                        {
                            // Successful is set only after ManualRollback returns, so if it
                            // throws, the window is disposed without it.
                            dischargeManualBLL.ManualRollback(lstResultDischarge, KeepRecordsRelation);
                            // Counts every discharge row passed; for example, 3 rows gives 3,
                            // though only a positive count matters for the message.
                            InvoicesApplied = lstResultDischarge.Count();
                            sw.Successful = true;
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // Only SupplyTrackValidationException is caught; it counts as one
                        // not-applied invoice and shows its message, and other exceptions
                        // propagate out of the click.
                        InvoicesNotApplied++;
                        lblError.Text = ex.Message;
                        lblError.Visible = true;
                    }
                }
                else
                {
                    // No discharges found leaves both counters at zero, so only this message
                    // appears.
                    lblError.Text = Resources.SupplyTrack.NoInformationToApplyRollback;
                    lblError.Visible = true;
                }
                if (InvoicesApplied > 0)
                {
                    // The success message is formatted with the short document number.
                    lblInvoiceReverted.Text = String.Format(Resources.SupplyTrack.SuccesfullRollback, shortNumber);
                }
                else
                {
                    lblInvoiceReverted.Text = String.Empty;
                }
                if (InvoicesNotApplied > 0)
                    lblInvoiceNotReverted.Text = InvoicesNotApplied.ToString() + " " + Resources.SupplyTrack.InvoiceNotReverted;
                else
                    lblInvoiceNotReverted.Text = String.Empty;

                // After any outcome the document number, patent and customs are reset, with
                // customs reduced to only "(---)".
                txtNumber.Text = "";
                ddlCBM.SelectedIndex = -1;
                IList<Catalogo> lData = new List<Catalogo>();
                lData.Insert(0, new Catalogo() { Name = "(---)", IdCatalogo = -1 });
                ddlCustoms.DataSource = lData;
                ddlCustoms.DataTextField = "Name";
                ddlCustoms.DataValueField = "IdCatalogo";
                ddlCustoms.DataBind();

            }
            else if (RollbackOperationType == "S")
            {
                string RollbackExportsMode = rdblExportForm.SelectedValue; //Modo para hacer roll back en exportaciones
                string RollbackTransferProofMode = rdblTransferProof.SelectedValue; // Modo para hacer el rollback en traslados
                string RollbackMode = rbRollbackType.SelectedValue; //Modo de Rollback por total o por RFC
                string TaxID = null;
                // Mode R looks up the company's RFC as TaxID; any other mode leaves it null.
                if (RollbackMode == "R")
                {
                    EntidadBLL entityBLL = new EntidadBLL(loginInfo);
                    Entidad entity = entityBLL.Select(loginInfo.IdCompany);
                    if (entity != null)
                    {
                        TaxID = entity.RFC;
                    }
                }
                // The start date is cast to DateTime and passed with the export and transfer
                // modes.
                RollbackBySystem(loginInfo.IdCompany, RollbackMode, TaxID, (DateTime)dpStartDate.Value, RollbackExportsMode, RollbackTransferProofMode);
            }
            else //Roll back de destruccion
            {
                int IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
                resultNotDischargeFinder.IdCompany = Convert.ToString(LoginInfo.CurrentLoginInfo.IdCompany);
                resultNotDischargeFinder.Type = rdbOperationType.SelectedValue;
                // The folio id from the autocomplete fills both finders, for the not-discharged
                // rows and for the destruction discharges.
                resultNotDischargeFinder.IdDestruction = Convert.ToInt32(txtFolio.valueID);
                string shortNumber = txtFolio.Text; //Variable donde se guarda la descripción del folio
                int fullNumber = Convert.ToInt32(txtFolio.valueID); //Folio de destrucción
                resultDischargeFinder.Type = rdbOperationType.SelectedValue;
                resultDischargeFinder.IdCompany = Convert.ToString(LoginInfo.CurrentLoginInfo.IdCompany);
                resultDischargeFinder.IdDestruction = Convert.ToInt32(txtFolio.valueID);
                // Both discharge rows and not-discharged rows for the folio are read; the sync
                // window and ManualRollback apply only to the discharge rows.
                lstResultDischarge = dischargeManualBLL.SelectResultDischargeDestruction(resultDischargeFinder);
                lstResultNotDischarge = dischargeManualBLL.SelectResultNotDischarge(resultNotDischargeFinder);
                if (lstResultDischarge.Count > 0 || lstResultNotDischarge.Count > 0)
                {
                    if (lstResultDischarge.Count > 0)
                    {
                        try
                        {
                            ServerSession serverSession = new ServerSession();
                            SyncWindowBLL syncWindowBLL = new SyncWindowBLL(serverSession);
                            string RFCUser = LoginInfo.CurrentLoginInfo.Login;
                            // The window is opened with the same company id and login pair as in
                            // the document branch.
                            Objects.SyncWindow.Express sw = syncWindowBLL.CreateExpressWindow(IdCompany, RFCUser);

                            using (sw)
                            {
                                dischargeManualBLL.ManualRollback(lstResultDischarge, KeepRecordsRelation);
                                InvoicesApplied = lstResultDischarge.Count();
                                sw.Successful = true;
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            InvoicesNotApplied++;
                            lblError.Text = ex.Message;
                            lblError.Visible = true;
                        }
                    }
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.NoInformationToApplyRollback;
                    lblError.Visible = true;
                }
                // Not-discharged rows are updated as a batch through the finder and add one to
                // InvoicesNotApplied.
                if (lstResultNotDischarge.Count > 0)
                {
                    dischargeManualBLL.UpdateRollbackNoDischargeByDestruction(resultNotDischargeFinder);
                    InvoicesNotApplied++;
                }
                if (lstResultDischarge.Count > 0 || lstResultNotDischarge.Count > 0)
                {
                    // IdDestruction is set again from the parsed folio before the discharge rows
                    // for the folio are updated, and the counter is incremented once more.
                    resultDischargeFinder.IdDestruction = fullNumber;
                    dischargeManualBLL.UpdateRollbackDischargeByDestruction(resultDischargeFinder);
                    InvoicesNotApplied++;
                }
                // Here InvoicesNotApplied triggers the folio success message: with 2 discharge
                // rows and none not discharged, it ends at 1 from the final update, so the message
                // shows.
                if (InvoicesNotApplied > 0)
                    lblInvoiceReverted.Text = String.Format(Resources.SupplyTrack.SucessfullFolio, txtFolio.Text);
                else
                    lblInvoiceNotReverted.Text = String.Empty;

                txtFolio.Text = "";
            }
        }

        /// <summary>
        /// Inicia el proceso de rollback a procesar las salidas cuando se selecciona el modo de System
        /// </summary>
        /// <param name="IdCompany">ID de la compañia del usuario</param>
        /// <param name="Rollbackmode">Modo de Rollback: todo o 'R' por Socio (TaxID)</param>
        /// <param name="TaxID">RFC del socio</param>
        /// <param name="CompareDate">Fecha de la cual se aplicara el Rollback</param>
        /// <param name="SearchOutputsIEFBy">Criterio de Outputs a Exportaciones</param>
        /// <param name="SearchOutputsCTMBy">Criterio de Outputs a Tranferencias</param>
        public void RollbackBySystem(int IdCompany, string Rollbackmode, string TaxID, DateTime CompareDate, string SearchOutputsIEFBy, string SearchOutputsCTMBy)
        {
            // Fetches the outputs matching the filters, with 'S' and true as fixed extra
            // arguments, and rolls each back in list order; an exception stops the loop after the
            // outputs already processed.
            LoginInfo loginInfo = getLoginInfo();
            DischargeManualBLL dischargeManualBLL = new DischargeManualBLL(loginInfo);
            IList<EngineStockOutputClass> lstEngineStockOutputClasses = dischargeManualBLL.SearchSystemRollbackOutputs(IdCompany, Rollbackmode, TaxID, CompareDate, SearchOutputsIEFBy, SearchOutputsCTMBy, 'S', true);
            for (int i = 0; i < lstEngineStockOutputClasses.Count; i++)
            {
                EngineStockOutputClass objEngineStockOutput = lstEngineStockOutputClasses[i];
                dischargeManualBLL.StockOutputRollback(objEngineStockOutput, true);
            }
        }

        /// <summary>
        /// Borra o desactiva los negativos obtenidos en la fraccion
        /// </summary>
        private void disable_negative_result(ResultNotDischarge resultNo, bool delete_row)
        {
            LoginInfo loginInfo = getLoginInfo();
            DischargeManualBLL dischargeManualBLL = new DischargeManualBLL(loginInfo);
            // true removes the row by IdRow; false keeps it, marks Rollbacked and saves it.
            if ( delete_row )
            {
                dischargeManualBLL.DeleteResultNotDischarge(resultNo.IdRow);
            }
            else
            {
                resultNo.Rollbacked = true;
                dischargeManualBLL.UpdateResultNotDischarge(resultNo);
            }
        }

        #endregion Methods
    }
}
