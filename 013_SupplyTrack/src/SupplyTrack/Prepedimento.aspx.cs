/*
 * Code-behind event handlers for the pre-pedimento page that keep its form fields, grid rows and
 * popup links consistent as the user picks a patent (agent license), a customs office and a
 * location, or presses the grid update buttons. Choosing a patent reloads the customs combo
 * through ConsultarAduanas; choosing a customs office then decides whether the number and
 * reference fields are typed by hand or filled automatically. The grid handlers walk
 * grdDetalleTrafico row by row and read and write controls at fixed cell indexes, so they depend
 * on the grid's column layout. Validation problems are shown through custError and its related
 * validators rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Data;
using Brimelor.Shared.Enums;
using SupplyTrack.BLL;
using SupplyTrack.BLL.Base;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Web;
using ComprobanteFiscal.BO;
using SupplyTrack.Objects.Others;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing;
using System.Text;
using SupplyTrack.Objects.PedimentoWorkflow;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Core.Logging;
using System.Web;
using HtmlAgilityPack;
using SupplyTrack.Properties;
using SupplyTrackResources = SupplyTrack.Resources.SupplyTrack;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects.WineryReports;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Util;
using SupplyTrack.BLL.WineryReports;
using TalmeRo.eHub.Adapter;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {

        #region Eventos
        /// <summary>
        /// Runs when the patent changes: it reloads the customs offices, resets the number and
        /// reference fields for new or rectifying documents, applies the authorized-patent and
        /// consolidated rules, and refreshes the hidden agent fields used elsewhere on the page.
        /// </summary>
        protected void cmbPatentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays null when remittances are disabled or no patent is selected; otherwise it
            // holds the patent authorization lookup, which can itself be null.
            bool? bPatenteAutorizada;

            try
            {
                // The customs list depends on the patent, so it must be reloaded before the
                // selected indexes below are read.
                ConsultarAduanas();

                // With the combo reloaded, the customs index is normally back at the placeholder,
                // so the else branch is the usual path on a patent change.
                if (cmbAduanas.SelectedIndex != 0 && cmbPatentes.SelectedIndex != 0)
                {
                    //Activar numero (instalar del mago) si no proviene de un preavisoconsignacion
                    if (Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" &&
                        ViewState["IdPrepedimento"] == (object)string.Empty ||
                        Request.QueryString["IdPedimentoRectificar"] != null)
                    {
                        // When the number is generated automatically the user cannot type it, so
                        // the required validator is switched off as well to keep the empty box
                        // from blocking submission.
                        if (IsAutomaticNumberActive)
                        {
                            txtNumero.Text = string.Empty;
                            txtNumero.Enabled = false;
                            reqNumero.Enabled = false;
                        }

                        // An automatic reference is generated later, so any typed value is cleared
                        // and the box is locked.
                        if (IsAutomaticReferenceActive)
                        {
                            txtReferencia.Text = string.Empty;
                            txtReferencia.Enabled = false;
                        }
                    }
                }
                else
                {
                    //Desactivar numero
                    if (Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" &&
                        ViewState["IdPrepedimento"] == (object)string.Empty ||
                        Request.QueryString["IdPedimentoRectificar"] != null)
                    {
                        // On the no-selection path the number box is unlocked and required only
                        // when numbers are entered by hand.
                        if (IsAutomaticNumberActive)
                        {
                            txtNumero.Text = string.Empty;
                            txtNumero.Enabled = false;
                            reqNumero.Enabled = false;
                        }
                        else
                        {
                            txtNumero.Text = string.Empty;
                            txtNumero.Enabled = true;
                            reqNumero.Enabled = true;
                        }
                        // ReadOnly is cleared on both branches so a value locked by an earlier
                        // automatic fill cannot stay frozen.
                        txtNumero.ReadOnly = false;

                        // UpdatetxtReferencia is refreshed explicitly so the cleared reference
                        // reaches the browser during a partial postback.
                        if (IsAutomaticReferenceActive)
                        {
                            txtReferencia.Text = "";
                            txtReferencia.Enabled = false;
                            txtReferencia.ReadOnly = false;
                            UpdatetxtReferencia.Update();
                        }
                    }
                }

                // An empty selected value is turned into -1 before parsing, so the lookup receives
                // a sentinel instead of a parse failure.
                if (EnableRemesa && cmbPatentes.SelectedIndex != 0)
                {
                    //Validamos que si la patente seleccionada no sea autorizada
                    bPatenteAutorizada = objPedimentoBLL.IsPatenteAutorizada(int.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
                    // An authorized patent works with partial pedimentos, so its number box is
                    // locked.
                    if (bPatenteAutorizada != null && (bool)bPatenteAutorizada)
                    {
                        //Si la patente es autorizada deshabilitamos Número (pedimento parcializado)
                        txtNumero.Enabled = false;
                    }

                    // Activar o desactivar consolidado en patentes no autorizadas
                    if (Consolidado && bPatenteAutorizada != null && !(bool)bPatenteAutorizada)
                    {
                        // The acknowledgement-number row only appears for consolidated operations
                        // on a patent that is known to be unauthorized.
                        trNumeroAcuse.Visible = true;

                        // The acknowledgement number is required only when the
                        // IsPedimentoValidationEnabled setting is false; when that setting is on,
                        // the validator stays off.
                        reqTxtNumAcuseValor.Enabled = !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoValidationEnabled").BoolResult;
                    }
                    else
                    {
                        // Hiding the row also turns off its validator, so a hidden, empty field
                        // cannot fail the page.
                        trNumeroAcuse.Visible = false;
                        reqTxtNumAcuseValor.Enabled = false;
                    }
                }

                // Index 0 is the placeholder, so the billing RFC is reloaded only for a real
                // patent.
                if (cmbPatentes.SelectedIndex > 0)
                {
                    ConsultarRFCFacturacion(false);
                }


                // Runs last so the frozen-field permissions apply on top of every Enabled change
                // made above.
                permisoEditarCongelados();
            }
            catch (SupplyTrackValidationException custEx)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(custEx.Message);
                custError.IsValid = false;
            }

            // This code runs even after a caught validation error. It splits the item text on
            // spaces and hyphens and takes the fourth token as the CURP; when a real patent is
            // selected, that value is overwritten below.
            string nombreCompleto = cmbPatentes.SelectedItem.Text;
            string[] split = nombreCompleto.Split(new Char[] { ' ', '-' });
            // split[3] is the fourth token of the split item text.
            hdfAgenteCurp.Value = split[3];

            #region CargarHiddenFieldInformacionAgente
            // The agent data is read from the patents query for the dispatching entity, the same
            // list that fills the combo.
            if (this.cmbPatentes.SelectedIndex != 0)
            {
                DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    Convert.ToInt32(this.txtIdEntidadDespacho.Value.Trim()), true, Session["culture"].ToString()).Tables[0];

                // The combo has a placeholder at index 0, so item n matches row n-1. For example,
                // SelectedIndex 3 reads row 2. This holds only while the combo items are in the
                // same order as the query rows.
                hdfAgenteRFC.Value = dt.Rows[this.cmbPatentes.SelectedIndex - 1]["RFC"].ToString();
                hdfAgenteNombre.Value = dt.Rows[this.cmbPatentes.SelectedIndex - 1]["Nombre"].ToString();
                hdfAgenteCurp.Value = dt.Rows[this.cmbPatentes.SelectedIndex - 1]["CURP"].ToString();
            }
            #endregion
        }

        /// <summary>
        /// Runs when the customs office changes. For new or rectifying documents it decides whether
        /// the reference and number are generated or typed, tries to fill the number automatically,
        /// and then loads the bonded warehouses for the patent and customs pair.
        /// </summary>
        protected void cmbAduanas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Validation errors here are shown and also written to the error log.
            try
            {
                // Both a patent and a customs office must be selected, because automatic numbering
                // and the warehouse list need the pair.
                if (cmbAduanas.SelectedIndex != 0 && cmbPatentes.SelectedIndex != 0)
                {
                    //Activar numero (instalar del mago) si no proviene de un preavisoconsignacion
                    if ((Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" &&
                        ViewState["IdPrepedimento"] == (object)string.Empty) ||
                        Request.QueryString["IdPedimentoRectificar"] != null)
                    {
                        // When references are automatic the box is cleared and locked; otherwise
                        // it is reopened for typing. Either way the update panel is refreshed to
                        // send the change to the client.
                        if (IsAutomaticReferenceActive)
                        {
                            txtReferencia.Text = string.Empty;
                            txtReferencia.Enabled = false;
                            UpdatetxtReferencia.Update();
                        }
                        else
                        {
                            txtReferencia.ReadOnly = false;
                            txtReferencia.Enabled = true;
                            UpdatetxtReferencia.Update();
                        }

                        // The same -1 fallback as the patent handler keeps an empty selected value
                        // from failing to parse.
                        bool? bPatenteAutorizada = objPedimentoBLL.IsPatenteAutorizada(int.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));

                        // FillNumber is expected to put a generated number in txtNumero; these
                        // lines clear and lock the box before it runs.
                        if (IsAutomaticNumberActive)
                        {
                            txtNumero.Text = string.Empty;
                            txtNumero.Enabled = false;
                            txtNumero.ReadOnly = false;
                            reqNumero.Enabled = false;

                            // The authorized and unauthorized branches below do the same thing.
                            // When the lookup gives null, the box is made read-only instead of
                            // disabled.
                            if (bPatenteAutorizada != null)
                            {
                                if (bPatenteAutorizada == true)
                                {
                                    FillNumber();
                                    txtNumero.Enabled = false;
                                    // If no number could be generated, the box is opened for
                                    // manual entry and the handler returns at once, so
                                    // ConsultarRecintosFiscalizados is not reached on this
                                    // postback.
                                    if (string.IsNullOrEmpty(txtNumero.Text))
                                    {
                                        txtNumero.ReadOnly = false;
                                        txtNumero.Enabled = true;
                                        return;
                                    }
                                }
                                else
                                {
                                    // Unauthorized patents follow the same fill-or-type fallback.
                                    FillNumber();
                                    txtNumero.Enabled = false;
                                    if (string.IsNullOrEmpty(txtNumero.Text))
                                    {
                                        txtNumero.ReadOnly = false;
                                        txtNumero.Enabled = true;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // With no authorization data the generated number is kept
                                // read-only rather than disabled.
                                FillNumber();
                                txtNumero.ReadOnly = true;
                                // Same fallback as above: an empty generated number leads to
                                // manual entry and an early return.
                                if (string.IsNullOrEmpty(txtNumero.Text))
                                {
                                    txtNumero.ReadOnly = false;
                                    txtNumero.Enabled = true;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // With manual numbering the box is cleared, unlocked and required.
                            txtNumero.Text = string.Empty;
                            txtNumero.Enabled = true;
                            reqNumero.Enabled = true;
                            // An authorized patent is expected to have a number pattern, so manual
                            // mode on one shows the PatternNumberPedimentoNotFound message through
                            // the code-panel validator.
                            if (bPatenteAutorizada != null)
                            {
                                if (bPatenteAutorizada == true)
                                {
                                    string strMessage = Resources.SupplyTrack.PatternNumberPedimentoNotFound;
                                    custErrorPanelCode.ErrorMessage = strMessage;
                                    custErrorPanelCode.IsValid = false;
                                }
                            }
                        }
                    }

                    //Cargar solo recintos fiscalizados relacionados con la patente y aduana
                    ConsultarRecintosFiscalizados();
                }
                else
                {
                    //Desactivar numero
                    if ((Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" &&
                        ViewState["IdPrepedimento"] == (object)string.Empty) ||
                        Request.QueryString["IdPedimentoRectificar"] != null)
                    {
                        // When the pair becomes incomplete, the number box is released from
                        // read-only so a later selection can set its state again.
                        txtNumero.ReadOnly = false;

                        // Only an automatic reference is cleared; a typed reference is kept.
                        if (IsAutomaticReferenceActive)
                        {
                            txtReferencia.Text = "";
                            UpdatetxtReferencia.Update();
                        }

                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The raw exception message is shown here, unlike the other handlers, which pass
                // it through getSupplyTrackErrorMessage.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
                ErrorLog.Insert(ex);
            }
        }

        /// <summary>
        /// Fills cmbAduanas with the customs offices allowed for the selected patent, or empties it
        /// when the patent is the -1 placeholder.
        /// </summary>
        private void ConsultarAduanas()
        {
            // "-1" is the placeholder value, which means no patent is chosen.
            if (cmbPatentes.SelectedValue != "-1")
            {
                // Starts as true so that without a GLOSA parameter the combo is always filled.
                bool bAutorizarAduana = true;

                // The query result is used both to check the GLOSA customs key and to fill the
                // combo.
                DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarAduanasXPatente(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    int.Parse(cmbPatentes.SelectedValue), Session["culture"].ToString()).Tables[0];

                //Validamos si existe Glosa QR
                if (Request.QueryString["GLOSA"] != null)
                {
                    // A GLOSA parameter fixes the customs office, so the user cannot change it.
                    cmbAduanas.Enabled = false;

                    // The office must now be found in the patent's list before the combo is
                    // filled.
                    bAutorizarAduana = false;
                    // The GLOSA value is comma-separated; element 3 is compared with the customs
                    // Clave column, and element 2 is also shown in the error message.
                    string[] arrGlosa = Request.QueryString["GLOSA"].ToString().Split(',');
                    string strClaveAduana = arrGlosa[3];

                    //Validamos si el cliente permite esa aduana
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The comparison is an exact, case-sensitive string match against the
                        // Clave column.
                        if (dr["Clave"].ToString() == strClaveAduana)
                        {
                            bAutorizarAduana = true;
                            break;
                        }
                    }

                    // When no row matches, the combo is not filled, so it keeps its previous items
                    // while disabled.
                    if(!bAutorizarAduana)
                    {
                        // The error shows the customs key and element 2 of the GLOSA value through
                        // the AduanaInvalida format string.
                        custError.Text = String.Format(Resources.SupplyTrack.AduanaInvalida, strClaveAduana, arrGlosa[2] );
                        custError.IsValid = false;
                        custError.Visible = true;
                    }
                }
                // Columns: Clave is the display text and IdAduana the value; the final true
                // argument goes to FillObjects.LlenarCombo.
                if (bAutorizarAduana)
                    FillObjects.LlenarCombo(cmbAduanas, dt, "Clave", "IdAduana", true);
            }
            else
                FillObjects.LimpiarCombo(cmbAduanas);
        }

        /// <summary>
        /// Recalculates each row's quantity in the pedimento unit (UMC) from its invoice quantity,
        /// using a conversion factor between the invoice unit and the unit chosen in the row's
        /// combo.
        /// </summary>
        protected void btnActualizarUMCPedimento_Click(object sender, EventArgs e)
        {
            try
            {
                // Declared outside the loop, so these hold values from the previous row until they
                // are reassigned.
                int intIdUMC = 0;
                int intIdUMCPedimento = 0;
                // Stays 0 for every row, so the first conversion lookup always passes 0 as the
                // conversion id.
                int intIdConversion = 0;
                float fCantidad = 0;
                float fCantidad1 = 0;
                float fConvertion = 0;
                DropDownList cmbUMCPredimento;

                // Rows are read by fixed cell indexes: 31 is the invoice unit id, 11 the unit
                // combo, 8 the invoice quantity and 10 the target quantity.
                for (int intIndex = 0; intIndex < grdDetalleTrafico.Items.Count; intIndex++)
                {
                    bool Fraccion = false;
                    // ConsultarUMCFactura returns true or false for the row's unit, with the
                    // operation country and status "A"; when it returns true, the quantity is
                    // copied without conversion.
                    if (!grdDetalleTrafico.Items[intIndex].Cells[31].Text.Trim().Equals("&nbsp;"))
                        Fraccion = clsPrepedimento.ConsultarUMCFactura(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                            int.Parse(ViewState["IdPaisOperacion"].ToString()),
                            int.Parse(grdDetalleTrafico.Items[intIndex].Cells[31].Text.ToString()), "A", Session["culture"].ToString());
                    if (Fraccion.Equals(false))
                    {
                        intIdUMC = int.Parse(grdDetalleTrafico.Items[intIndex].Cells[31].Text);
                        cmbUMCPredimento = ((DropDownList)grdDetalleTrafico.Items[intIndex].Cells[11].FindControl("cmbUMCPredimento"));
                        intIdUMCPedimento = int.Parse(cmbUMCPredimento.SelectedValue);
                        // The first lookup passes conversion id 0; when it finds no rows, a second
                        // lookup with int.MinValue is tried.
                        DataTable dt = clsPrepedimento.ConsultarConversion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, intIdUMC, intIdUMCPedimento, intIdConversion);
                        if (dt.Rows.Count.Equals(0))
                        {

                            dt = clsPrepedimento.ConsultarConversion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, intIdUMC, intIdUMCPedimento, int.MinValue);
                            // When neither lookup finds a factor, the factor is 0, so the
                            // pedimento quantity becomes 0.
                            fConvertion = dt.Rows.Count.Equals(0) ? 0 : float.Parse(dt.Rows[0]["Factor"].ToString());
                            TextBox agregarConvertion = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[10].FindControl("txtCantidadUMCPedimento"));
                            TextBox txtCantidadUMCPedimento1 = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[8].FindControl("txtCantidadUMC")); ;
                            fCantidad1 = float.Parse(txtCantidadUMCPedimento1.Text);
                            // For example, an invoice quantity of 12 with a factor of 0.5 gives 6,
                            // which is written back as text.
                            fCantidad = fCantidad1 * fConvertion;
                            agregarConvertion.Text = fCantidad.ToString();
                        }
                        else
                        {
                            // The first row of the lookup supplies the factor.
                            fConvertion = float.Parse(dt.Rows[0]["Factor"].ToString());
                            TextBox agregarConvertion = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[10].FindControl("txtCantidadUMCPedimento"));
                            TextBox txtCantidadUMCPedimento1 = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[8].FindControl("txtCantidadUMC")); ;
                            fCantidad1 = float.Parse(txtCantidadUMCPedimento1.Text);
                            fCantidad = fCantidad1 * fConvertion;
                            agregarConvertion.Text = fCantidad.ToString();
                        }
                    }
                    else
                    {
                        // For units where ConsultarUMCFactura returns true, the invoice quantity
                        // is copied as-is into the pedimento quantity.
                        TextBox agregarConvertion = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[10].FindControl("txtCantidadUMCPedimento"));
                        TextBox txtCantidadUMCPedimento1 = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[8].FindControl("txtCantidadUMC")); ;
                        agregarConvertion.Text = txtCantidadUMCPedimento1.Text;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Refreshes the tariff rates in each grid row: the general import or export rate (IGI),
        /// the TL rate and the sector (PROSEC) rate, all looked up from the row's tariff fraction.
        /// </summary>
        protected void btnActualizarTasas_Click(object sender, EventArgs e)
        {
            try
            {
                string conexion;
                DataTable dtFraccion;
                // The fraction id, TIGI and TIGE are declared outside the loop, so a row whose
                // TIGI or TIGE column is empty keeps the rate from the previous row.
                int intIdFraccion = int.MinValue;
                float fTIGI = 0, fTIGE = 0;
                DataTable dtTL, dtPS;
                float fTL, fPS;
                HtmlInputText txtIGI;

                for (int intIndex = 0; intIndex < grdDetalleTrafico.Items.Count; intIndex++)
                {
                    conexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    TextBox txtFraccion = ((TextBox)grdDetalleTrafico.Items[intIndex].Cells[5].FindControl("TxtFraccion"));

                    // The fraction number is looked up in the operation country's catalog first;
                    // FraccionBLL is the fallback when that finds nothing.
                    dtFraccion = clsPartes.ConsultarIdFraccion(conexion, txtFraccion.Text.Trim(), int.Parse(ViewState["IdPaisOperacion"].ToString())).Tables[0];

                    if (dtFraccion.Rows.Count > 0)
                    {
                        intIdFraccion = int.Parse(dtFraccion.Rows[0]["IdFraccion"].ToString());
                        // The rates are parsed as integers before being stored as floats, so the
                        // text must be a whole number.
                        if (!dtFraccion.Rows[0]["TIGI"].ToString().Equals(string.Empty)) fTIGI = int.Parse(dtFraccion.Rows[0]["TIGI"].ToString());
                        if (!dtFraccion.Rows[0]["TIGE"].ToString().Equals(string.Empty)) fTIGE = int.Parse(dtFraccion.Rows[0]["TIGE"].ToString());
                    }
                    else
                    {
                        FraccionBLL oFraccionBLL = new FraccionBLL(getLoginInfo());
                        Fraccion oFraccion = oFraccionBLL.GetFraccionByFraccionNumber(txtFraccion.Text.Trim(), int.Parse(ViewState["IdPaisOperacion"].ToString()));
                        if (oFraccion != null)
                        {
                            intIdFraccion = oFraccion.IdFraccion;
                            fTIGI = (float)oFraccion.Tigi;
                            fTIGE = (float)oFraccion.Tige;
                        }
                        else
                        {
                            // When a fraction is unknown, the loop stops with an error; rows
                            // before it keep their refreshed rates and rows after it are left
                            // unchanged.
                            custError.ErrorMessage = LocRM.GetString("FraccionNoExiste").Replace("NumeroFraccion", txtFraccion.Text.Trim());
                            custError.IsValid = false;
                            return;
                        }

                    }

                    txtIGI = ((HtmlInputText)grdDetalleTrafico.Items[intIndex].Cells[16].FindControl("txtIGI"));

                    // Operation type "1" takes the import rate (TIGI); any other type takes the
                    // export rate (TIGE). A rate of 15 is shown as "15.00".
                    if (ViewState["IdTipoOperacion"].ToString() == "1")
                        txtIGI.Value = string.Format("{0:0.00}", fTIGI);
                    else
                        txtIGI.Value = string.Format("{0:0.00}", fTIGE);

                    // The TL lookup key comes from the text of cell 16; int.MinValue stands for an
                    // empty cell.
                    int intTigi = int.MinValue;
                    if (grdDetalleTrafico.Items[intIndex].Cells[16].Text.Trim() != "")
                        intTigi = int.Parse(grdDetalleTrafico.Items[intIndex].Cells[16].Text.Trim());

                    // When no TL row is found, txtTL keeps its current value.
                    dtTL = clsPrepedimento.ConsultarTL(conexion, intTigi, intIdFraccion).Tables[0];
                    if (dtTL.Rows.Count > 0)
                    {
                        HtmlInputText txtTL = ((HtmlInputText)grdDetalleTrafico.Items[intIndex].Cells[16].FindControl("txtTL"));
                        fTL = float.Parse(dtTL.Rows[0]["Tasa"].ToString().Trim());
                        txtTL.Value = string.Format("{0:0.00}", fTL);
                    }

                    DropDownList cmbSector = ((DropDownList)grdDetalleTrafico.Items[intIndex].Cells[16].FindControl("cmbSectores"));
                    // A sector rate is looked up only when a sector other than the -1 placeholder
                    // is selected.
                    if (cmbSector.SelectedValue != "-1")
                    {
                        dtPS = clsPartes.ConsultarProsec(conexion, intIdFraccion, int.Parse(cmbSector.SelectedValue)).Tables[0];
                        HtmlInputText txtPS = ((HtmlInputText)grdDetalleTrafico.Items[intIndex].Cells[16].FindControl("txtPS"));
                        if (dtPS.Rows.Count > 0)
                            txtPS.Value = string.Format("{0:0.00}", float.Parse(dtPS.Rows[0]["Tasa"].ToString()));
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// The arrival, departure and entry buttons each pass their own transport code box to
        /// Transporte.
        /// </summary>
        protected void btnArribo_Click(object sender, EventArgs e)
        {
            try
            {
                Transporte(txtTransporteArribo.Text);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        protected void btnSalida_Click(object sender, EventArgs e)
        {
            try
            {
                Transporte(txtTransporteSalida.Text);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        protected void btnEntradaSalida_Click(object sender, EventArgs e)
        {
            try
            {
                Transporte(txtTransporteEntrada.Text);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Checks a transport code against catalog type 3 and, when it exists, opens the
        /// Codigos.aspx popup for that catalog entry.
        /// </summary>
        private void Transporte(string Codigo)
        {
            // A blank code is reported without querying the catalog.
            if (Codigo.Trim() == "")
            {
                custError.ErrorMessage = LocRM.GetString("NoRegTipoTransporte");
                custError.IsValid = false;
            }
            else
            {
                // The catalog query uses status "A" and catalog type 3.
                DataTable dt = clsCatalogos.ConsultarCatalogoXCodigo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Codigo, "A", 3).Tables[0];

                if (dt.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoExisteTransporte");
                    custError.IsValid = false;
                }
                else
                {
                    // The IdCatalogo from the first matching row goes into the popup URL together
                    // with the typed code.
                    String strIdCatalogo = dt.Rows[0]["IdCatalogo"].ToString();
                    String strScript = "<script>" +
                        "javascript:var w =window.open('Codigos.aspx?Tipo=A" +
                        "&IdCatalogo=" + strIdCatalogo + "&Codigo=" + Codigo +
                        "' ,'null','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')" +
                        "</script>";

                    // The popup runs as a startup script; the fixed key means only one such script
                    // is registered per response.
                    ScriptManager.RegisterStartupScript(this, GetType(), "unNombreMasPadre", strScript, false);
                }
            }
        }

        /// <summary>
        /// Fills the due date and the temporality label from the selected pedimento key and the
        /// payment date. Any exception is swallowed, and the labels stay empty.
        /// </summary>
        private void CalcularFechaVencimiento()
        {
            try
            {
                // The labels are cleared first, so a missing key, a missing date or a failed query
                // leaves them blank instead of stale.
                lblFechaVencimientoTxt.Text = string.Empty;
                lblTemporalidad.Text = string.Empty;

                if (cmbClavesPedimentos.SelectedValue != "-1" && txtFechaPago.Text.Trim() != string.Empty)
                {
                    // The payment date is converted to ANSI text before it is passed to the
                    // due-date query.
                    String strFechaPago = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text.Trim());

                    DataTable dt = clsPrepedimento.CalcularVencimientoPedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strFechaPago,
                        cmbClavesPedimentos.SelectedValue, Session["culture"].ToString()).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        String strPeriodo = " " + LocRM.GetString("Dia(s)");
                        // "M" means months; any other period value is shown as days.
                        if (dt.Rows[0]["PeriodoTemporalidad"].ToString() == "M")
                            strPeriodo = " " + LocRM.GetString("Mes(es)");

                        lblFechaVencimientoTxt.Text = dt.Rows[0]["FechaVencimiento"].ToString();

                        // For example, a quantity of 6 with period "M" gives the localized
                        // Temporalidad text followed by " 6" and the months word.
                        if (dt.Rows[0]["CantidadTemporalidad"].ToString().Trim() != "")
                            lblTemporalidad.Text = LocRM.GetString("Temporalidad") + " " + dt.Rows[0]["CantidadTemporalidad"].ToString() + strPeriodo;
                        else
                            lblTemporalidad.Text = "(No hay datos para calcular temporalidad)";
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Passing true ends the response, so nothing after the redirect runs.
        /// </summary>
        protected void lnkNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect(String.Format("{0}?Operacion=Nuevo","ConsultarPrepedimentos.aspx"), true);
        }

        protected void lnkConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect(String.Format("{0}?Operacion=Consultar", "ConsultarPrepedimentos.aspx"), true);
        }

        /// <summary>
        /// Buscar ubicacion buscarUbicacion=true cuando proviene de cmb eventos
        /// </summary>
        private void llenalstUbicacionPedimento(bool buscarUbicacion)
        {
            // "-1" is the placeholder; with it selected, the location list is emptied and hidden.
            if (cmbUbicacionPedimento.SelectedValue.Equals("-1") == false)
            {
                // A new document, or a call from a combo event, loads the location directly; an
                // existing document loads it through the frozen-fields path.
                if (Request.QueryString["IdPrepedimento"] == null || buscarUbicacion == true)
                    DesplegarDatosUbicacion2(lstUbicacionPedimento, int.Parse(cmbUbicacionPedimento.SelectedValue));
                else
                    DesplegarDatosUbicacionAplicarCongelados(lstUbicacionPedimento, int.Parse(cmbUbicacionPedimento.SelectedValue), 1);

                lstUbicacionPedimento.Visible = true;
            }
            else
            {
                lstUbicacionPedimento.InnerHtml = string.Empty;
                lstUbicacionPedimento.Visible = false;

            }

            // int.MinValue stands for a missing country or operation type in the popup URL.
            int intIdPaisOperacion = int.MinValue;
            if (ViewState["IdPaisOperacion"] != null)
                intIdPaisOperacion = int.Parse(ViewState["IdPaisOperacion"].ToString());

            int intIdTipoOperacion = int.MinValue;
            if (ViewState["IdTipoOperacion"] != null)
            {
                intIdTipoOperacion = int.Parse(ViewState["IdTipoOperacion"].ToString());
            }

            string strAdition;
            strAdition = "&IdTipoOperacion=" + intIdTipoOperacion + "&IdPaisOperacion=" + intIdPaisOperacion +
                "&IdUbicacionPedimento=" + cmbUbicacionPedimento.SelectedValue;
            // Concatenating a ListItem uses its ToString, which gives the item text, not its
            // value.
            strAdition += "&Code=" + cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex];
            strAdition += "&MultiLocation=" + chkMultiLocation.Checked.ToString();
            strAdition += "&IdPrepedimento=" + IdPrepedimento;

            // The traffic popup reads the location and traffic number from the browser at click
            // time, so it always uses the current typed values.
            btnNumeroTrafico.Attributes.Add("onclick", "javascript:var w =window.open('ConsultarTraficosSinPrepedimento.aspx?IdUbicacion=' + Prepedimento.txtIdUbicacionMerc.value " +
                "+ '&Funcion=DesplegarDetalleXTrafico&Trafico=' + Prepedimento.txtNumeroTrafico.value+'" +
                strAdition + "',null,'width=400,height=250,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");

            // The invoice popup opens only if the GoodsLocation validation group passes on the
            // client, and it finds its inputs by their server ClientIDs.
            btnFactura.Attributes.Add("onclick", "javascript:if(Page_ClientValidate('GoodsLocation')){var w = window.open('ConsultarFacturasSinPrepedimento.aspx?IdUbicacion=' + $('#" +
            this.txtIdUbicacionMerc.ClientID + "').val() + '&Funcion=DesplegarDetalleXFactura&Trafico=' +" +
            " $('#" + this.txtNumeroShipmentTrafico.ClientID + "').val() + '&Factura=' + $('#" + this.txtNumeroFactura.ClientID + "').val()" +
            "+'" + strAdition + "',null,'width=400,height=250,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');}");

        }

        /// <summary>
        /// Saves the rectification reason and the rectified pedimento key for the current document.
        /// </summary>
        protected void btnAplicarRectificacion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty reason raises a validation error, which the catch below shows.
                if (txtMotivoRectificacion.Text.Trim() == string.Empty)
                {
                    throw new SupplyTrackValidationException(LocRM.GetString("MotivoRectificacionRequerido"));
                }
                // The rectified key is always taken from the first row of the rectification
                // history grid.
                DropDownList cmbClavesPedimentosRectificado = (DropDownList)grdHistorialRectificacion.Items[0].FindControl("cmbClavesPedimentosRectificado");
                string strClavePedimentoRectificacion = cmbClavesPedimentosRectificado.SelectedValue;
                clsPrepedimento.AplicarMotivoRectificacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(ViewState["IdPrepedimento"].ToString()), txtMotivoRectificacion.Text.Trim(), strClavePedimentoRectificacion);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }


        /// <summary>
        /// Passing true forces a direct location load even for an existing document, and
        /// frozen-field permissions are applied after it.
        /// </summary>
        protected void cmbUbicacionPedimento_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                llenalstUbicacionPedimento(true); 

                permisoEditarCongelados();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        #region funcionesGridDetalle
        /// <summary>
        /// Formats each grid row while it is bound: it styles group rows, builds the
        /// certificate-of-origin and invoice popup links, and marks missing e-documents. It also
        /// shows the shipments button only when a row has several partial shipments, and applies
        /// reopen field rules when the document is linked elsewhere.
        /// </summary>
        protected void grdDetalles_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                bool bIsRelatedToDocument = false;
                FieldEnableRouleBLL fieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.Pedimento);
                // Uses the ViewState id when present, otherwise the session id when positive, and
                // -1 when neither exists.
                int intIdPrepedimento = !string.IsNullOrEmpty(ViewState["IdPrepedimento"].ToString().Trim())
               ? int.Parse(ViewState["IdPrepedimento"].ToString()) : IdPrepedimentoSession > 0 ? IdPrepedimentoSession : -1;

                if (intIdPrepedimento > -1)
                {
                    // bReOpenPedimento lives on the page, so the pedimento lookup runs only until
                    // the flag is set. Later rows skip it, and for them bIsRelatedToDocument stays
                    // false.
                    if (!bReOpenPedimento)
                    {
                        bReOpenPedimento = true;
                        Objects.Pedimento pedimento = pedimentoBLL.Select(intIdPrepedimento);
                        // ReOpen can be null; only an explicit true leads to the related-document
                        // check.
                        if (pedimento.ReOpen != null && (bool)pedimento.ReOpen)
                        {
                            if (pedimentoBLL.IsRelatedToDocument(intIdPrepedimento))
                            {
                                bIsRelatedToDocument = true;
                            }
                        }
                    }
                }

                if (e.Item.ItemType == ListItemType.Item ||
                  e.Item.ItemType == ListItemType.AlternatingItem ||
                  e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // A blank first cell marks a grouping row: it is shaded, cell 2 spans nine
                    // columns, and cells 3 to 10 are hidden to make room.
                    if (e.Item.Cells[0].Text.Trim() == "&nbsp;")//Es Partida
                    {
                        e.Item.Cells[22].Text = "&nbsp;";

                        e.Item.BackColor = System.Drawing.Color.FromName("#CCCCCC");
                        e.Item.Cells[2].ColumnSpan = 9;
                        for (int intColumn = 3; intColumn < 11; intColumn++)
                        {
                            e.Item.Cells[intColumn].Visible = false;
                        }
                    }

                    // An empty certificate link is replaced by a Load link that opens
                    // CertificadOrigen.aspx with the operation type, country, invoice and part
                    // taken from the row.
                    HyperLink hpk = ((HyperLink)e.Item.Cells[8].Controls[0]);
                    if (hpk != null)
                    {
                        if (hpk.Text.Trim() == "")
                        {
                            hpk.Text = Resources.SupplyTrack.Load;
                            hpk.NavigateUrl = "#";
                            hpk.Attributes.Add("onClick", "javascript:var w =window.open('CertificadOrigen.aspx?&TO=" + ViewState["IdTipoOperacion"].ToString() +
                                "&PC=" + e.Item.Cells[26].Text.Trim() + "&Factura=" + ((LinkButton)e.Item.Cells[2].FindControl("lkbInvoice")).Text +
                                "&Parte=" + ((HyperLink)e.Item.Cells[5].Controls[0]).Text + "&IdPrepedimento=" + IdPrepedimento + "&CtlRetorno=&ActCO=1" +
                                "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                        }
                    }

                    e.Item.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                    //link para facturas
                    LinkButton lnkInvoices = ((LinkButton)e.Item.Cells[2].FindControl("lkbInvoice"));
                    Label lblIdFactura = ((Label)e.Item.Cells[2].FindControl("lblIdFactura"));

                    // Invoice links are built only when the row has an invoice id; multi-location
                    // documents also pass the pedimento id.
                    if (lblIdFactura.Text != string.Empty)
                    {
                        if (chkMultiLocation.Checked)
                        {
                            lnkInvoices.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura=" + lblIdFactura.Text + "&TipoFactura=" + e.Item.Cells[27].Text
                                + "&IdPedMultilocation=" + ViewState["IdPrepedimento"].ToString().Trim() + "','Facturas',"
                                + "'width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        }
                        else
                        {
                            lnkInvoices.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura=" + lblIdFactura.Text + "&TipoFactura=" + e.Item.Cells[27].Text
                                                        + "','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        }

                        Label lblEdocument = ((Label)e.Item.Cells[2].FindControl("lbleDocument"));
                        Label lblShowEdocument = ((Label)e.Item.Cells[2].FindControl("lblShowEDocument"));
                        lblShowEdocument.Text = "eDoc";
                        // A missing e-document keeps the placeholder text "eDoc" in red; a present
                        // one shows its value with "eDoc" as the tooltip.
                        if (lblEdocument.Text == string.Empty)
                            lblShowEdocument.ForeColor = System.Drawing.Color.Red;
                        else
                        {
                            lblShowEdocument.Text = lblEdocument.Text;
                            lblShowEdocument.ToolTip = "eDoc";
                        }
                    }

                    // Reopen rules are applied to every control in the row only when the document
                    // is related and rules exist.
                    if (bIsRelatedToDocument && fieldEnableRouleBLL.lstEnableFieldRoules.Count > 0)
                    {
                        EnableFieldControlsReOpenPedimento(fieldEnableRouleBLL.lstEnableFieldRoules, e.Item.Controls);
                    }

                    //Deshabilitar botón de embarques en caso que tenga solo uno.
                    if (e.Item.Cells[0].Text.Trim() != "&nbsp;")
                    {
                        // Cell 0 holds the detail id used to count partial shipments.
                        int intIdItem = int.Parse(e.Item.Cells[0].Text);
                        PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(getLoginInfo());
                        IList<PartialShipment> lstPartialShipment = new List<PartialShipment>();
                        lstPartialShipment = partialShipmentBLL.SelectEmbarqueXDetallePedimento(intIdItem);

                        Button btnEmbarque = (Button)e.Item.Cells[23].FindControl("btnEmbarques");

                        // A single shipment needs no picker, so the button appears only for two or
                        // more shipments.
                        if (lstPartialShipment.Count > 1)
                        {
                            btnEmbarque.Visible = true;
                        }
                        else
                        {
                            btnEmbarque.Visible = false;
                        }

                    }
                    else
                    {
                        // Grouping rows have no detail id, so their shipments button is simply
                        // hidden when it exists.
                        Button btnEmbarque = (Button)e.Item.Cells[23].FindControl("btnEmbarques");
                        if (btnEmbarque != null)
                        {
                            btnEmbarque.Visible = false;
                        }
                    }

                }

                //Fila de totales
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    // The totals footer has no row to delete, so its checkbox is hidden.
                    CheckBox cheEliminar = ((CheckBox)e.Item.Cells[22].FindControl("cheEliminar"));
                    if (cheEliminar != null)
                        cheEliminar.Visible = false;

                    if (bIsRelatedToDocument && fieldEnableRouleBLL.lstEnableFieldRoules.Count > 0)
                    {
                        EnableFieldControlsReOpenPedimento(fieldEnableRouleBLL.lstEnableFieldRoules, e.Item.Controls);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        #endregion
        #endregion

    }
}
