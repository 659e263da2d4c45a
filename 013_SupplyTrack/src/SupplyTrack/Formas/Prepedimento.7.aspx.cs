/*
 * Handles the server-side actions of a Prepedimento page. It generates, groups and links partidas.
 * It fills the RFC billing and recinto fiscalizado dropdowns. It shows and manually edits the
 * header totals, and it maintains a grid of tracking numbers inside a dialog. The partida actions
 * share one pattern: read the header totals, run the business call, read them again, and log the
 * old->new values through LogActionBLL. The page's shared state (IdPrepedimento, objPedimentoBLL,
 * Consolidado) supplies the record id and business object to every method. In the tracking grid,
 * LoadgrdTrackingNumber must bind before LoadDropDowntrackingDlg runs, because the dropdown lives
 * in the grid's footer row.
 */
namespace SupplyTrack.Formas
{
    using System;
    using System.Collections.Generic;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SupplyTrack.Generics;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.Others;
    using SupplyTrack.Exceptions;
    using System.Linq;
    using Microsoft.ApplicationBlocks.Data;
    using System.Data.SqlClient;
    using Shared.DataAccessLayer;
    using System.Data;

    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Refreshes the partidas summary on request.
        /// </summary>
        protected void btnShowGridPartidas_OnClick(object sender, EventArgs e)
        {
            DesplegarPartidasResumen();
            // The detail grid is re-bound only when it is already visible, so a hidden detail grid
            // stays hidden and is not queried.
            if (grdDetalles.Visible) DesplegarDetalles();
        }

        protected void btnCreatePartidas_Click(Object sender, EventArgs e)
        {
            // The empty instance is replaced by the Select result inside the try block.
            Pedimento objPedimentoRow = new Pedimento();

            try
            {
                objPedimentoRow = objPedimentoBLL.Select(IdPrepedimento);
                // The gate has three outcomes. A record is rejected if Transferencia is set or
                // CreatedBy is neither "U" nor "D". A "U"/"D" record whose ClavePedimento is "R1"
                // gets the rectification message. Every other "U"/"D" record generates partidas.
                // Example: CreatedBy "D" with key "A1" generates; CreatedBy "X" is rejected
                // whatever the key.
                if (objPedimentoRow.Transferencia || ((objPedimentoRow.CreatedBy != "U") && (objPedimentoRow.CreatedBy != "D")))
                {
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantCreatePartidasSafe;
                    lblErrorDischarge.Visible = true;
                }
                else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento != "R1"))
                {
                    // The header snapshot must be taken before GenerarPartidasXPedimento runs.
                    // Otherwise old and new would be the same values and the log entry would show
                    // no change.
                    Pedimento oldHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    objPedimentoBLL.GenerarPartidasXPedimento(IdPrepedimento);

                    Pedimento newHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    LogActionBLL objLogActionBLL = new LogActionBLL(getLoginInfo());
                    // Builds text such as "VC: 1000->1200 VA: 950->1100 VUSD: 52.10->60.00" from
                    // the default ToString of each total.
                    string strHeaderChanges = "Valores en encabezado modificados por crear partidas VC: " +
                        oldHeaderValues.ValorComercial + "->" + newHeaderValues.ValorComercial + " VA: " +
                        oldHeaderValues.ValorAduana + "->" + newHeaderValues.ValorAduana + " VUSD: " +
                        oldHeaderValues.ValorUSD + "->" + newHeaderValues.ValorUSD;
                    objLogActionBLL.InsertLogAction(3, strHeaderChanges, IdPrepedimento);

                    DesplegarPartidasResumen();
                    DesplegarDetalles();

                    // This check depends on DesplegarPartidasResumen having just re-bound the
                    // summary grid. The follow-up buttons appear only when the generated partidas
                    // produced at least one summary row.
                    if (grdPartidasResumen.Items.Count > 0)
                    {
                        btnVerPartidas.Visible = true;
                        // When rows exist, btnGroupItems visibility is decided by
                        // EnableOrDisable_btnGroupItems rather than set directly. It is hidden
                        // explicitly only in the empty case.
                        EnableOrDisable_btnGroupItems(IdPrepedimento);
                        btnLigarFacturas.Visible = true;
                        btnCalcularContribuciones.Visible = true;
                    }
                    else
                    {
                        btnVerPartidas.Visible = false;
                        btnGroupItems.Visible = false;
                        btnLigarFacturas.Visible = false;
                        btnCalcularContribuciones.Visible = false;
                    }
                    // Runs after the grids are displayed, passing the page's Consolidado flag. It
                    // only runs in the successful generation branch.
                    objPedimentoBLL.AgregarIdentificadorRecintoFiscalizado(IdPrepedimento, Consolidado);
                }
                else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento == "R1"))
                {
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantCreatePartidasRectification;
                    lblErrorDischarge.Visible = true;
                }

                // These lines run for all three gate outcomes, including the two error branches.
                // The simplified and PAA buttons therefore always reflect ShowHideIEFull after the
                // click.
                btnSimplified.Visible = ShowHideIEFull();
                btnPAA.Visible = ShowHideIEFull();

                // Refreshes the button update panel so the visibility changes above reach the
                // client during an asynchronous postback.
                udpBotones.Update();
                SetHeaderValues(IdPrepedimento);

                // Audit data and the header gross weight are recalculated even when the gate
                // rejected the request.
                ActualizarAuditoria(IdPrepedimento);
                ActualizaPesoBrutoCabeceraPrepedimento();
            }
            catch (SupplyTrackValidationException exception)
            {
                // Only SupplyTrackValidationException is turned into a page message; any other
                // exception propagates out of the handler.
                getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Page method callable from client script with session state enabled. It applies the same
        /// gate as the click handlers but returns a code instead of changing data: 1 when blocked
        /// by Transferencia or creator, 2 for key "R1", and 3 when grouping may proceed. The string
        /// id is parsed with Int32.Parse, so non-numeric input throws FormatException.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static int AgruparPartidasWS(string IdPrepedimento)
        {
            Pedimento objPedimentoRow = new Pedimento();
            PedimentoBLL objPedimento = new PedimentoBLL(getLoginInfo());

            objPedimentoRow = objPedimento.Select(Int32.Parse(IdPrepedimento));
            if (objPedimentoRow.Transferencia || ((objPedimentoRow.CreatedBy != "U") && (objPedimentoRow.CreatedBy != "D")))
            {
                return 1;
            }
            else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento != "R1"))
            {
                return 3;
            }
            else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento == "R1"))
            {
                return 2;
            }
            else return 0;
        }

        /// <summary>
        /// Groups the partidas of the record, using the same creator/Transferencia/"R1" gate as
        /// partida creation.
        /// </summary>
        protected void btnAgruparPartida_Click(Object sender, EventArgs e)
        {
            try
            {
                Pedimento objPedimentoRow = new Pedimento();
                PedimentoBLL objPedimento = new PedimentoBLL(getLoginInfo());

                objPedimentoRow = objPedimento.Select(IdPrepedimento);
                if (objPedimentoRow.Transferencia || ((objPedimentoRow.CreatedBy != "U") && (objPedimentoRow.CreatedBy != "D")))
                {
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantCreatePartidasSafe;
                    lblErrorDischarge.Visible = true;
                }
                else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento != "R1"))
                {
                    // Clears any earlier error message, since this is the branch that performs the
                    // grouping.
                    lblErrorDischarge.Text = "";
                    lblErrorDischarge.Visible = false;

                    // Header totals are read before and after AgruparPartidasXPedimento so the log
                    // records how grouping changed VC, VA and VUSD.
                    Pedimento oldHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    objPedimento.AgruparPartidasXPedimento(IdPrepedimento, false, false, false);

                    Pedimento newHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                    LogActionBLL objLogActionBLL = new LogActionBLL(getLoginInfo());
                    string strHeaderChanges = "Valores en encabezado modificados por agrupar partidas VC: " +
                        oldHeaderValues.ValorComercial + "->" + newHeaderValues.ValorComercial + " VA: " +
                        oldHeaderValues.ValorAduana + "->" + newHeaderValues.ValorAduana + " VUSD: " +
                        oldHeaderValues.ValorUSD + "->" + newHeaderValues.ValorUSD;
                    objLogActionBLL.InsertLogAction(3, strHeaderChanges, IdPrepedimento);

                    // Reloads the whole record through ConsultarPrepedimento rather than only the
                    // summary grid, then re-binds the details.
                    ConsultarPrepedimento();
                    DesplegarDetalles();
                }
                else if (((objPedimentoRow.CreatedBy == "U") || (objPedimentoRow.CreatedBy == "D")) && (objPedimentoRow.ClavePedimento == "R1"))
                {
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantGroupPartidasRectification;
                    lblErrorDischarge.Visible = true;
                }
            }
            catch (SupplyTrackValidationException exception)
            {
                getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Links invoice details to partidas automatically. Unlike creation and grouping, this
        /// action has no creator or Transferencia gate.
        /// </summary>
        protected void btnLigarFacturas_Click(Object sender, EventArgs e)
        {
            Pedimento objPedimentoRow = new Pedimento();

            try
            {
                objPedimentoRow = objPedimentoBLL.Select(IdPrepedimento);
                Pedimento oldHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                // LigarPartidasXPedimento returns messages for the user. They are shown below and
                // bracketed by the same header snapshot and log pattern.
                IList<string> messages = objPedimentoBLL.LigarPartidasXPedimento(IdPrepedimento);
                Pedimento newHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);
                LogActionBLL objLogActionBLL = new LogActionBLL(getLoginInfo());
                string strHeaderChanges = "Valores en encabezado modificados por ligar detalles auto VC: " +
                    oldHeaderValues.ValorComercial + "->" + newHeaderValues.ValorComercial + " VA: " +
                    oldHeaderValues.ValorAduana + "->" + newHeaderValues.ValorAduana + " VUSD: " +
                    oldHeaderValues.ValorUSD + "->" + newHeaderValues.ValorUSD;
                objLogActionBLL.InsertLogAction(3, strHeaderChanges, IdPrepedimento);

                // Joins the messages with "<br/>" into the error label. The label is made visible
                // even when the list is empty, in which case it shows blank text.
                lblErrorDischarge.Text = string.Empty;
                foreach (string message in messages)
                    lblErrorDischarge.Text += message + "<br/>";
                lblErrorDischarge.Visible = true;

                IList<LinkInvoiceImportExport> lstDetails;
                PrepedimentoDetailBLL objPrepedimentoDetailBLL = new PrepedimentoDetailBLL(getLoginInfo());

                // Details still pending linkage after the automatic pass are handled manually in a
                // popup window.
                lstDetails = objPrepedimentoDetailBLL.SelectPendingLinkedDetails(IdPrepedimento);

                string script;
                if (lstDetails.Count > 0)
                {
                    // The popup receives the record id in its query string and opens in a fixed
                    // 790x600 window.
                    script = "window.open('../Web/Forms/Pop_LinkInvoiceImportExport.aspx?IdPrepedimento=" + IdPrepedimento +
                                       "',null,'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');";
                    // The key "ShowLinkInvoices" limits this startup script to one registration
                    // per response.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ShowLinkInvoices", script, true);
                }

                DesplegarPartidasResumen();
                DesplegarDetalles();
                SetHeaderValues(IdPrepedimento);
            }
            catch (SupplyTrackValidationException exception)
            {
                getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Fills the RFC billing dropdown for the selected dispatch entity and patent. It
        /// preselects a value either from the stored record or, when FromDataStage is true, from
        /// the entity-level entries in the list.
        /// </summary>
        public void ConsultarRFCFacturacion(bool FromDataStage = false)
        {
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            RFCFacturacionXAduanaBLL objRFCFacturacionXAduanaBLL = new RFCFacturacionXAduanaBLL(getLoginInfo());
            PedimentoFinder objPedimentoFinder = new PedimentoFinder();
            Pedimento objPedimento = new Pedimento();
            RFCFacturacionXAduana objRFCFacturacionXAduana = new RFCFacturacionXAduana();
            IList<RFCFacturacionXAduana> objRFCFacturacionXAduanaList = new List<RFCFacturacionXAduana>();

            DataTable dtbAux = new DataTable();
            // An empty patent selection is sent as -1.
            int IdEntidadXPatente = Int32.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue);
            string IdRFCFact = "-1";
            string strTextEmpty = "(------)";

            // The dropdown is filled only when the dispatch-entity hidden field has a value.
            // Int32.Parse throws if that value is not numeric.
            if (txtIdEntidadDespacho.Value.Trim() != "")
            {
                ddlRFCFacturacion.Visible = true;
                lblRFCFacturacion.Visible = true;

                objRFCFacturacionXAduana.IdEntidad = Int32.Parse(txtIdEntidadDespacho.Value);
                objRFCFacturacionXAduana.IdEntidadesXPatente = IdEntidadXPatente;

                objRFCFacturacionXAduanaList = objRFCFacturacionXAduanaBLL.SelectRFCFactByEntXPatOrEntidadDespacho(objRFCFacturacionXAduana);

                ddlRFCFacturacion.DataTextField = "RFCFacturacion";
                ddlRFCFacturacion.DataValueField = "IdRFCFacturacionXAduana";
                ddlRFCFacturacion.DataSource = objRFCFacturacionXAduanaList;
                ddlRFCFacturacion.DataBind();

                // The placeholder reads "(No Reg)" when no rows came back and "(------)"
                // otherwise. It is inserted at index 0 with value "-1" and selected, so it is the
                // default.
                if (objRFCFacturacionXAduanaList.Count == 0) strTextEmpty = "(No Reg)";
                ddlRFCFacturacion.Items.Insert(0, strTextEmpty);
                ddlRFCFacturacion.Items[0].Value = "-1";
                ddlRFCFacturacion.SelectedValue = "-1";

                objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                // The RFC stored on the record replaces the placeholder selection when its id is
                // positive.
                if (objPedimento != null && objPedimento.IdRFCFacturacionXAduana > 0)
                {
                    IdRFCFact = objPedimento.IdRFCFacturacionXAduana.ToString();
                    FillObjects.BuscarEnCombo(ddlRFCFacturacion, IdRFCFact);
                }

                // With FromDataStage, each record that has a positive IdEntidad and a negative
                // IdEntidadesXPatente is selected in turn, so the last such record in list order
                // wins and overrides the stored value. Example: records A(entidad 5, patente -1),
                // B(5, 3) and C(5, -1) leave C selected.
                if (FromDataStage)
                {
                    foreach (RFCFacturacionXAduana record in objRFCFacturacionXAduanaList)
                    {
                        if (record.IdEntidad > 0 && record.IdEntidadesXPatente < 0)
                        {
                            FillObjects.BuscarEnCombo(ddlRFCFacturacion, record.IdRFCFacturacionXAduana.ToString());
                        }
                    }
                }
            }
            else
            {
                // Without a dispatch entity, the dropdown is cleared and both it and its label are
                // hidden.
                FillObjects.LimpiarCombo(ddlRFCFacturacion);
                ddlRFCFacturacion.Visible = false;
                lblRFCFacturacion.Visible = false;
            }
        }

        /// <summary>
        /// Fills the recinto fiscalizado dropdown for the selected aduana. This happens only when
        /// an aduana is chosen and the record is not Consolidado; otherwise the combo is just
        /// cleared.
        /// </summary>
        private void ConsultarRecintosFiscalizados()
        {
            if (cmbAduanas.SelectedValue != "-1" && !Consolidado)
            {
                lblRecintoFiscalizado.Visible = true;
                ddlRecintoFiscalizado.Visible = true;

                RecintoFiscalizadoBLL objRFBLL = new RecintoFiscalizadoBLL(getLoginInfo());
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                RecintoFiscalizado objRFilter = new RecintoFiscalizado();
                Pedimento objPedimento = new Pedimento();
                IList<RecintoFiscalizado> lstRF = new List<RecintoFiscalizado>();

                string strTextEmpty = "(------)";
                string strIdrecinto = "-1";
                int iIdAduana = -1;

                // Convert.ToInt32 throws if the aduana combo holds a non-numeric value.
                iIdAduana = Convert.ToInt32(cmbAduanas.SelectedValue);
                objRFilter.IdAduana = iIdAduana;
                lstRF = objRFBLL.Select(objRFilter);
                ddlRecintoFiscalizado.DataTextField = "ClaveRecinto";
                ddlRecintoFiscalizado.DataValueField = "IdRecintoFiscalizado";
                ddlRecintoFiscalizado.DataSource = lstRF;
                ddlRecintoFiscalizado.DataBind();

                // Uses the same placeholder pattern as the RFC dropdown: "(No Reg)" or "(------)"
                // with value "-1" at index 0, selected by default.
                if (lstRF.Count == 0) strTextEmpty = "(No Reg)";
                ddlRecintoFiscalizado.Items.Insert(0, strTextEmpty);
                ddlRecintoFiscalizado.Items[0].Value = "-1";
                ddlRecintoFiscalizado.SelectedValue = "-1";

                // Selects the record's IdRecintoFiscalizado in the combo when the condition on the
                // loaded record holds.
                objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                if (objPedimento != null && objPedimento.IdRFCFacturacionXAduana > 0)
                {
                    strIdrecinto = objPedimento.IdRecintoFiscalizado.ToString();
                    FillObjects.BuscarEnCombo(ddlRecintoFiscalizado, strIdrecinto);
                }
            }
            else FillObjects.LimpiarCombo(ddlRecintoFiscalizado);
        }

        /// <summary>
        /// Returns the recintos for the record's IdAduanaDespacho, with a leading entry whose id is
        /// -1. If the record is missing or its IdAduanaDespacho is not positive, the list holds
        /// only that leading entry.
        /// </summary>
        public IList<RecintoFiscalizado> RecintoFiscalizadoRemesa()
        {
            RecintoFiscalizadoBLL objRFBLL = new RecintoFiscalizadoBLL(getLoginInfo());
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            IList<RecintoFiscalizado> lstRF = new List<RecintoFiscalizado>();
            RecintoFiscalizado objRFilter = new RecintoFiscalizado();
            RecintoFiscalizado addreg = new RecintoFiscalizado();
            Pedimento objPedimento = new Pedimento();

            int iIdEntidadDespacho = -1;

            objPedimento = objPedimentoBLL.Select(IdPrepedimento);
            iIdEntidadDespacho = objPedimento != null ? objPedimento.IdAduanaDespacho : -1;
            if (objPedimento != null && iIdEntidadDespacho > 0)
            {
                objRFilter.IdAduana = iIdEntidadDespacho;
                lstRF = objRFBLL.Select(objRFilter);
            }

            if (lstRF.Count == 0) addreg.ClaveRecinto = "(No Reg)";
            // The leading entry's text comes from the AllItemsCmb resource and its id is -1, so
            // callers can treat -1 as "all".
            addreg.ClaveRecinto = Resources.SupplyTrack.AllItemsCmb;
            addreg.IdRecintoFiscalizado = -1;
            lstRF.Insert(0, addreg);

            return lstRF;
        }

        /// <summary>
        /// Saves the brands/numbers/bulks text for the remesa whose id is in the hidden field. If
        /// the field does not parse as an integer, nothing is saved or reloaded.
        /// </summary>
        protected void btnAplyRemesaBNB_Click(object sender, EventArgs e)
        {
            RemesaBLL objRemesa = new RemesaBLL(getLoginInfo());

            int iIdRemesa;
            if (Int32.TryParse(hdnIdRemesaBNB.Value, out iIdRemesa))
            {
                Remesa objRemesaRow = new Remesa();
                objRemesaRow.IdRemesa = iIdRemesa;
                objRemesaRow.BrandsNumbersBulks = txtBrandsNumbersBulks.Text;
                objRemesa.UpdateBrandsNumbersBulks(objRemesaRow);

                lblMjeError.Text = string.Empty;
                // Both remesa grids are reloaded so the saved text appears in the summary and the
                // detail views.
                CargaGrdRemesas(IdPrepedimento);
                CargaGrdRemesasDetail(IdPrepedimento);
            }
        }
        /// <summary>
        /// Shows the header totals and prepares the edit boxes. The labels show full precision,
        /// while the edit boxes are rounded: commercial and customs values to 0 decimals, USD to 2.
        /// Math.Round on decimal rounds half to even, so 1234.5 becomes "1234" and 1235.5 becomes
        /// "1236".
        /// </summary>
        private void SetHeaderValues(Int32 _IdPrepedimento)
        {
            if (_IdPrepedimento > 0)
            {
                Pedimento objPedimento;
                objPedimento = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(_IdPrepedimento);
                if (objPedimento != null)
                {
                    lblValorDolarTxt.Text = objPedimento.ValorUSD.ToString();
                    lblValorAduanaTxt.Text = objPedimento.ValorAduana.ToString();
                    lblValorComercialTxt.Text = objPedimento.ValorComercial.ToString();

                    lblValorComercialhidden.Value = objPedimento.ValorComercial.ToString();
                    txtEditCommercialValue.Text = Math.Round(objPedimento.ValorComercial, 0).ToString();
                    txtEditCustomsValue.Text = Math.Round(objPedimento.ValorAduana, 0).ToString();
                    txtEditUSDValue.Text = Math.Round(objPedimento.ValorUSD, 2).ToString();
                    updValorAduana.Update();
                    updValorComercial.Update();
                    updValorDolar.Update();

                    // The warning icon shows whether the totals were manually edited.
                    imgWarningCurrency.Visible = objPedimentoBLL.WasManuallyEdited(_IdPrepedimento);

                    // Closed or modulated records have editing disabled. This method only disables
                    // these controls; it never sets them back to enabled.
                    if (objPedimento.Cerrado || objPedimento.Modulado)
                    {
                        lnkEditHeaderValues.Enabled = false;
                        btnAcceptEditHeader.Enabled = false;
                        btnResetHeader.Enabled = false;
                    }

                    // Visibility of the edit link depends on a role check through SecurityBLL.
                    lnkEditHeaderValues.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1744");
                    UpdatePanelCode.Update();
                }
            }
        }

        /// <summary>
        /// Saves manually entered header totals read from the hidden fields, not the visible text
        /// boxes. decimal.Parse throws if a hidden field is empty or non-numeric.
        /// </summary>
        protected void btnAcceptEditHeader_Click(object sender, EventArgs e)
        {
            if (IdPrepedimento > 0)
            {
                Pedimento objPedimento = new Pedimento();
                Pedimento oldHeaderValues = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPrepedimento);

                // Values are rounded exactly as SetHeaderValues displays them, so an unchanged
                // form compares equal. Example: a stored VC of 1000 with 1000.4 entered rounds to
                // 1000, so no update is made.
                objPedimento.ValorComercial = Math.Round(decimal.Parse(hdnEditCommercialValue.Value), 0);
                objPedimento.ValorAduana = Math.Round(decimal.Parse(hdnEditCustomsValue.Value), 0);
                objPedimento.ValorUSD = Math.Round(decimal.Parse(hdnEditUSDValue.Value), 2);
                objPedimento.IdPrepedimento = IdPrepedimento;

                // The update runs only when at least one of the three rounded totals differs from
                // the stored ones.
                if (objPedimento.ValorComercial != oldHeaderValues.ValorComercial ||
                    objPedimento.ValorAduana != oldHeaderValues.ValorAduana ||
                    objPedimento.ValorUSD != oldHeaderValues.ValorUSD)
                {
                    // Call BLL
                    objPedimentoBLL.UpdateHeaderValues(objPedimento);
                }

                // The display is refreshed in every case, including when nothing changed.
                SetHeaderValues(IdPrepedimento);
            }
        }

        protected void btnResetHeader_Click(object sender, EventArgs e)
        {
            if (IdPrepedimento > 0)
            {
                // Resets the header totals through the BLL, then redisplays them so the warning
                // icon and edit boxes match.
                objPedimentoBLL.ResetHeaderValues(IdPrepedimento);
                SetHeaderValues(IdPrepedimento);
            }
        }

        ///tracking number***************************************************************************************///
        protected void LoadgrdTrackingNumber()
        {
            // Binds the tracking-number grid for the current record. With no rows, or when
            // IdPrepedimento is not positive, it binds one empty placeholder row and hides it, so
            // the footer add row still renders. A GridView does not render its footer for an empty
            // data source.
            LoginInfo objLogin = getLoginInfo();
            TrackingNumberXPedimento TrackingNumberXPedimentoRow = new TrackingNumberXPedimento();
            IList<TrackingNumberXPedimento> ListTrackingNumberXPedimentoRow = new List<TrackingNumberXPedimento>();
            TrackingNumberXPedimentoBLL TrackingNumberXPedimentoRowBLL = new TrackingNumberXPedimentoBLL(objLogin);

            if (IdPrepedimento > 0)
            {
                ListTrackingNumberXPedimentoRow = TrackingNumberXPedimentoRowBLL.SelectTrackingNumberXIdPrepedimento(IdPrepedimento);
            }
            if (ListTrackingNumberXPedimentoRow.Count == 0)
            {
                TrackingNumberXPedimento Row = new TrackingNumberXPedimento();
                ListTrackingNumberXPedimentoRow.Add(Row);
                this.grdTrackingNumber.DataSource = ListTrackingNumberXPedimentoRow;
                this.grdTrackingNumber.DataBind();
                this.grdTrackingNumber.Visible = true;
                this.grdTrackingNumber.Rows[0].Visible = false; // Hides the default gridview row 
            }
            else
            {
                // Clears the data source before assigning the new list, then re-binds.
                this.grdTrackingNumber.DataSource = null;
                this.grdTrackingNumber.DataSource = ListTrackingNumberXPedimentoRow;
                this.grdTrackingNumber.DataBind();
                grdTrackingNumber.Visible = true;
            }
        }

        protected void grdTrackingNumber_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // Sets the new page and re-binds, since the grid pages over the reloaded list.
            this.grdTrackingNumber.PageIndex = e.NewPageIndex;
            LoadgrdTrackingNumber();
        }

        protected void grdTrackingNumber_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Clears the dialog's error text in the browser before deleting.
            string script = "dlgErrorText('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", script, true);

            LoginInfo objLogin = getLoginInfo();
            TrackingNumberXPedimentoBLL TrackingNumberXPedimentoRowBLL = new TrackingNumberXPedimentoBLL(objLogin);
            int IdTrackingNumberXPedimento = Convert.ToInt32(e.Keys["IdTrackingNumberXPedimento"]);
            // The placeholder row has no real record. A key of -1 is skipped rather than deleted.
            if (!(IdTrackingNumberXPedimento == -1))
            {
                TrackingNumberXPedimentoRowBLL.PhysicalDelete(IdTrackingNumberXPedimento); //Deletes the row from the db
            }
            // Re-binding recreates the footer row, so the type dropdown must be refilled
            // afterwards.
            LoadgrdTrackingNumber();
            LoadDropDowntrackingDlg();
        }

        protected void btnAddTrackingNumber_Click(Object sender, EventArgs e)
        {
            // Adds the footer entry, refills the footer dropdown and keeps the dialog open on the
            // next load. The dialog control is stored in Session under "dlgTrackingNumber".
            addNewTrackingNumber();
            LoadDropDowntrackingDlg();
            dlgTrackingNumber.VisibleOnLoad = true;
            Session["dlgTrackingNumber"] = dlgTrackingNumber;
        }

        protected void btnTrackingNumber_Click(Object sender, EventArgs e)
        {
            // Opens the tracking dialog and re-enables the footer add button and each data row's
            // edit and delete buttons.
            dlgTrackingNumber.VisibleOnLoad = true;

            // Show the New Item Section of the Grid
            if (this.grdTrackingNumber.FooterRow != null)
            {
                Button AddButton;
                // The footer's add button is looked up by id and cast directly, so a footer
                // without that control would throw.
                AddButton = (Button)this.grdTrackingNumber.FooterRow.FindControl("btnAddTrackingNumber");
                AddButton.Enabled = true;
            }

            // Show the Edit Item Section of the grid (Showes the Edit / Delete buttons again)
            foreach (GridViewRow grdRow in this.grdTrackingNumber.Rows)
            {
                if (grdRow.RowType == DataControlRowType.DataRow)
                {
                    Button EditButton = grdRow.FindControl("btnEditTrackingNumber") as Button;
                    if (EditButton != null)
                    {
                        EditButton.Enabled = true;
                    }

                    Button DeleteButton = grdRow.FindControl("btnDeleteTrackingNumber") as Button;
                    if (DeleteButton != null)
                    {
                        DeleteButton.Enabled = true;
                    }
                }
            }
            // Refills the footer dropdown and stores the dialog in Session, as the add handler
            // does.
            LoadDropDowntrackingDlg();
            Session["dlgTrackingNumber"] = dlgTrackingNumber;
        }

        public void addNewTrackingNumber()
        {
            // Clean dialog messages
            string script = "dlgErrorTextCont('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);

            LoginInfo objLogin = getLoginInfo();
            TrackingNumberXPedimentoBLL trackingNumberXPedimentoBLL = new TrackingNumberXPedimentoBLL(objLogin);
            TrackingNumberXPedimento objTrackingNumberXPedimento = new TrackingNumberXPedimento();

            // Reads the type and number from the footer row, which must exist.
            string cmbDrowDown3 = ((DropDownList)this.grdTrackingNumber.FooterRow.FindControl("ddlTrackingTypeDlg")).SelectedValue;
            string grdTxtTrackingNumber = ((TextBox)this.grdTrackingNumber.FooterRow.FindControl("grdtxtTrackingNumber")).Text;
            bool isRepeated = false;
            string ContName = string.Empty;
            // Duplicate check: the trimmed input is compared exactly and case-sensitively with
            // each row's label text. The hidden placeholder row is included. Example: an existing
            // "ABC123" makes input " ABC123 " a repeat.
            foreach (GridViewRow grdRow in grdTrackingNumber.Rows)
            {
                ContName = ((Label)grdRow.FindControl("grdlblTrackingNumber")).Text;
                if (ContName == grdTxtTrackingNumber.Trim())
                {
                    isRepeated = true;
                    break;
                }
            }

            // Inserts only when the number is not blank, a type value is present and the number is
            // not a repeat.
            if (!(grdTxtTrackingNumber.Trim() == "") && !(string.IsNullOrEmpty(cmbDrowDown3)) && !isRepeated)
            {
                // Convert.ToChar needs a one-character value, such as "M" or "H" from the
                // dropdown.
                objTrackingNumberXPedimento.TrackingType = Convert.ToChar(cmbDrowDown3);
                objTrackingNumberXPedimento.TrackingNumber = grdTxtTrackingNumber;
                objTrackingNumberXPedimento.IdPrepedimento = IdPrepedimento;
                // Insert returns the new row id, which is stored on the object before the grid is
                // re-bound.
                objTrackingNumberXPedimento.IdTrackingNumberXPedimento = trackingNumberXPedimentoBLL.Insert(objTrackingNumberXPedimento);
                LoadgrdTrackingNumber();
            }
            else
            {
                // Only a repeat produces a message. For a blank number or missing type, strAlert
                // stays empty and an empty script is registered, so nothing is shown.
                string strAlert = string.Empty;
                if (isRepeated)
                {
                    strAlert = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                }
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", strAlert, true);
            }
        }
        private void LoadDropDowntrackingDlg()
        {

            // Rebuilds the footer type dropdown with fixed options: "(---)" = "-1", "M / Master" =
            // "M" and "H / House" = "H". It clears first so repeated calls do not duplicate items,
            // and it requires the footer row to exist.
            DropDownList cmbtrackingType = (DropDownList)this.grdTrackingNumber.FooterRow.FindControl("ddlTrackingTypeDlg");
            cmbtrackingType.Items.Clear();
            cmbtrackingType.SelectedIndex = -1;
            cmbtrackingType.SelectedValue = null;
            cmbtrackingType.ClearSelection();
            cmbtrackingType.DataBind();
            cmbtrackingType.Items.Insert(0, "(---)");
            cmbtrackingType.Items.Insert(1, "M / Master");
            cmbtrackingType.Items.Insert(2, "H / House");
            cmbtrackingType.Items[0].Value = "-1";
            cmbtrackingType.Items[1].Value = "M";
            cmbtrackingType.Items[2].Value = "H";
            // The placeholder is selected by default after each rebuild.
            cmbtrackingType.SelectedValue = "-1";
        }

        private void HabilitarControlesTrackingNumber(Boolean habilitar)
        {
            // The grid's enabled state, its third column (index 2) and its footer are switched
            // together, so disabling also hides the add row.
            if (!habilitar)
            {
                this.grdTrackingNumber.Enabled = false;
                this.grdTrackingNumber.Columns[2].Visible = false;
                this.grdTrackingNumber.ShowFooter = false;
            }
            else
            {
                this.grdTrackingNumber.Enabled = true;
                this.grdTrackingNumber.Columns[2].Visible = true;
                this.grdTrackingNumber.ShowFooter = true;
            }
        }

        protected void grdTrackingNumber_RowEditing(object sender, GridViewEditEventArgs e)
        {

            // Edit mode is set and the footer hidden before re-binding, so the selected row
            // renders with its edit template.
            this.grdTrackingNumber.EditIndex = e.NewEditIndex;
            this.grdTrackingNumber.ShowFooter = false;
            this.LoadgrdTrackingNumber();
            LoadDropDowntrackingDlg();

            // The data key is cast straight to int, so the key field must hold an int value.
            int IdTrackingNumberXPedimento = (int)this.grdTrackingNumber.DataKeys[e.NewEditIndex].Values["IdTrackingNumberXPedimento"];
            TrackingNumberXPedimentoBLL trackingNumberXPedimentoBLL = new TrackingNumberXPedimentoBLL(getLoginInfo());
            TrackingNumberXPedimento trackingNumberXPedimento = new TrackingNumberXPedimento();
            // The row's current values are loaded from the database by id rather than from the
            // grid cells.
            trackingNumberXPedimento = trackingNumberXPedimentoBLL.SelectTrackingNumberXId(IdTrackingNumberXPedimento);

            DropDownList lblAuxTrackingType = (DropDownList)this.grdTrackingNumber.Rows[e.NewEditIndex].FindControl("ddlTrackingTypeDlgE");
            lblAuxTrackingType.DataBind();
            // The edit dropdown gets the same three fixed options as the footer dropdown.
            lblAuxTrackingType.Items.Insert(0, "(---)");
            lblAuxTrackingType.Items.Insert(1, "M / Master");
            lblAuxTrackingType.Items.Insert(2, "H / House");
            lblAuxTrackingType.Items[0].Value = "-1";
            lblAuxTrackingType.Items[1].Value = "M";
            lblAuxTrackingType.Items[2].Value = "H";
            lblAuxTrackingType.SelectedValue = "-1";
            // The stored type char overrides the "-1" default set just before. For example, 'H'
            // becomes "H" and selects "H / House".
            lblAuxTrackingType.SelectedValue = Convert.ToString(trackingNumberXPedimento.TrackingType);

            TextBox lbltxtContenedor = (TextBox)this.grdTrackingNumber.Rows[e.NewEditIndex].FindControl("grdtxtTrackingNumberE");
            lbltxtContenedor.Text = Convert.ToString(trackingNumberXPedimento.TrackingNumber);

        }

        protected void grdTrackingNumber_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Leaves edit mode, restores the footer and re-binds, then refills the footer dropdown
            // recreated by the re-bind.
            this.grdTrackingNumber.EditIndex = -1;
            this.grdTrackingNumber.ShowFooter = true;
            this.LoadgrdTrackingNumber();
            LoadDropDowntrackingDlg();
        }

        protected void grdTrackingNumber_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Saves the edited row at RowIndex.
            int i = e.RowIndex;

            string script = "dlgErrorTextCont('');";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", script, true);

            bool isRepeated = false;
            string ContName = string.Empty;
            // The id and the edit controls are taken from the row being saved.
            int IdTrackingNumberXPedimento = (int)this.grdTrackingNumber.DataKeys[i].Values["IdTrackingNumberXPedimento"];
            DropDownList ddlTrackingTypeGrdE = (DropDownList)this.grdTrackingNumber.Rows[i].FindControl("ddlTrackingTypeDlgE");
            TextBox txtTrackingNumberGrdE = (TextBox)this.grdTrackingNumber.Rows[i].FindControl("grdtxtTrackingNumberE");

            // Duplicate check against every other row's label text. The row being edited is
            // skipped by index so its own value does not count as a repeat.
            foreach (GridViewRow grdRow in grdTrackingNumber.Rows)
            {
                if (grdRow.RowIndex != i)
                {
                    ContName = ((Label)grdRow.FindControl("grdlblTrackingNumber")).Text;
                    if (ContName == txtTrackingNumberGrdE.Text.Trim())
                    {
                        isRepeated = true;
                        break;
                    }
                }
            }

            if (!isRepeated)
            {
                TrackingNumberXPedimento objtrackingNumberXPedimento = new TrackingNumberXPedimento();
                TrackingNumberXPedimentoBLL trackingNumberXPedimentoBLL = new TrackingNumberXPedimentoBLL(getLoginInfo());

                string cmbDrowDown = ((DropDownList)this.grdTrackingNumber.Rows[i].FindControl("ddlTrackingTypeDlgE")).SelectedValue;
                string txtTrackingNumber = ((TextBox)this.grdTrackingNumber.Rows[i].FindControl("grdtxtTrackingNumberE")).Text;
                // The update runs only when both the type value and the number are non-empty;
                // otherwise the edit is dropped without a message.
                if (!(string.IsNullOrEmpty(cmbDrowDown)) && !(string.IsNullOrEmpty(txtTrackingNumber)))
                {
                    objtrackingNumberXPedimento.TrackingNumber = txtTrackingNumber;
                    objtrackingNumberXPedimento.TrackingType = Convert.ToChar(cmbDrowDown);
                    objtrackingNumberXPedimento.IdPrepedimento = IdPrepedimento;
                    objtrackingNumberXPedimento.IdTrackingNumberXPedimento = IdTrackingNumberXPedimento;
                    trackingNumberXPedimentoBLL.Update(objtrackingNumberXPedimento);
                }
            }
            else
            {
                string strAlert = string.Empty;
                // A repeat shows the repeated-container message in the dialog and is not saved.
                strAlert = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", strAlert, true);
            }
            // Whatever the outcome, the grid leaves edit mode, shows its footer again and is
            // re-bound. The footer dropdown is then refilled.
            this.grdTrackingNumber.EditIndex = -1;
            this.grdTrackingNumber.ShowFooter = true;
            this.LoadgrdTrackingNumber();
            LoadDropDowntrackingDlg();
        }
        ///tracking number***************************************************************************************///
    }
}
