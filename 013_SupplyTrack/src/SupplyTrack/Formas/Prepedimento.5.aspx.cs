/*
 * Code-behind for the prepedimento page that adds and edits line items (partidas), works out their
 * tariff rate and ADV, and locks the form once the pedimento or its remesas are modulated. A
 * partida is added in two postbacks to the same grid footer: "NuevaPartida" reveals the footer
 * inputs, and "InsertaPartida" reads them, looks up the fraction and saves a new row. The rate
 * lookup in getTasa is shared by the grid and by the static page methods that client script calls,
 * and it can save the new rate back to the stored partida. The entity and location dialogs follow
 * one pattern: an edit button records which target is open in hdfTipo and fills the dialog from
 * hidden fields, and Aceptar reads hdfTipo to decide which display to refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.OleDb;
using System.Data.SqlClient;
using Obout.Window;
using com.Brimelor.ExportacionMasiva.Shared;
using System.ServiceModel;


using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data;
using Brimelor.Data.Contracts;
using SupplyTrack.WinForms.EmailDlls;
using System.Collections.Generic;
using Brimelor.ShowMeter.Contracts;
using System.Web.Services;
using System.Linq;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {

        /// <summary>
        /// Handles the grid's footer commands; any CommandName other than "NuevaPartida" or
        /// "InsertaPartida" is ignored. Every FindControl result is cast and used without a null
        /// check, so the footer template must contain every control named here.
        /// </summary>
        protected void grdPartidas_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            TextBox txtFraccionFoot, txtDescripcionFoot, txtSubFoot, txtVincFoot, txtCantidadUMCFoot, txtCantidadUMTFoot, txtPrecioUnitarioFoot, txtValorComercialFoot, txtValorAduanaFoot, txtUSDValueFoot, txtValorAgregadoFoot, txtTasaFoot, txtTotalADVFoot;
            DropDownList ddlMetodoValoracionFoot, ddlPaisVendedorCompradorFoot, ddlPaisOrigenDestinoFoot, ddlUMCFoot, ddlUMTFoot, cmbFormasPagoFoot;
            HtmlTable tblFoot, tblCrearPartida;
            // First step of adding a row: each footer input and both footer tables are made
            // visible and btnAddRow is hidden, so a second add can't start while the footer form
            // is open.
            if (e.CommandName.CompareTo("NuevaPartida") == 0)
            {
                txtFraccionFoot = (TextBox)e.Item.FindControl("txtFraccionFoot");
                txtFraccionFoot.Visible = true;

                txtDescripcionFoot = (TextBox)e.Item.FindControl("txtDescripcionFoot");
                txtDescripcionFoot.Visible = true;

                txtSubFoot = (TextBox)e.Item.FindControl("txtSubFoot");
                txtSubFoot.Visible = true;

                txtVincFoot = (TextBox)e.Item.FindControl("txtVincFoot");
                txtVincFoot.Visible = true;

                ddlMetodoValoracionFoot = (DropDownList)e.Item.FindControl("ddlMetodoValoracionFoot");
                ddlMetodoValoracionFoot.Visible = true;

                ddlPaisVendedorCompradorFoot = (DropDownList)e.Item.FindControl("ddlPaisVendedorCompradorFoot");
                ddlPaisVendedorCompradorFoot.Visible = true;

                ddlPaisOrigenDestinoFoot = (DropDownList)e.Item.FindControl("ddlPaisOrigenDestinoFoot");
                ddlPaisOrigenDestinoFoot.Visible = true;

                txtCantidadUMCFoot = (TextBox)e.Item.FindControl("txtCantidadUMCFoot");
                txtCantidadUMCFoot.Visible = true;

                ddlUMCFoot = (DropDownList)e.Item.FindControl("ddlUMCFoot");
                ddlUMCFoot.Visible = true;

                txtCantidadUMTFoot = (TextBox)e.Item.FindControl("txtCantidadUMTFoot");
                txtCantidadUMTFoot.Visible = true;

                ddlUMTFoot = (DropDownList)e.Item.FindControl("ddlUMTFoot");
                ddlUMTFoot.Visible = true;

                txtPrecioUnitarioFoot = (TextBox)e.Item.FindControl("txtPrecioUnitarioFoot");
                txtPrecioUnitarioFoot.Visible = true;

                txtValorComercialFoot = (TextBox)e.Item.FindControl("txtValorComercialFoot");
                txtValorComercialFoot.Visible = true;

                txtValorAduanaFoot = (TextBox)e.Item.FindControl("txtValorAduanaFoot");
                txtValorAduanaFoot.Visible = true;

                txtUSDValueFoot = (TextBox)e.Item.FindControl("txtUSDValueFoot");
                txtUSDValueFoot.Visible = true;

                txtValorAgregadoFoot = (TextBox)e.Item.FindControl("txtValorAgregadoFoot");
                txtValorAgregadoFoot.Visible = true;

                tblFoot = (HtmlTable)e.Item.FindControl("tblFoot");
                tblFoot.Visible = true;

                tblCrearPartida = (HtmlTable)e.Item.FindControl("tblCrearPartida");
                tblCrearPartida.Visible = true;

                cmbFormasPagoFoot = (DropDownList)e.Item.FindControl("cmbFormasPagoFoot");
                cmbFormasPagoFoot.Visible = true;

                txtTasaFoot = (TextBox)e.Item.FindControl("txtTasaFoot");
                txtTasaFoot.Visible = true;

                txtTotalADVFoot = (TextBox)e.Item.FindControl("txtTotalADVFoot");
                txtTotalADVFoot.Visible = true;

                Button btnAddRow = (Button)e.Item.FindControl("btnAddRow");
                btnAddRow.Visible = false;

                // Queues changeTextTotalClear() to run on the client after the partial or full
                // postback renders; the fixed key "changeTextTotalClearJ" stops the same script
                // from being queued twice in one response.
                string script = "changeTextTotalClear();";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "changeTextTotalClearJ", script, true);

            }
            else if (e.CommandName.CompareTo("InsertaPartida") == 0)
            {
                // Second step: the same footer controls are looked up again, because this runs on
                // a new request where the locals from the "NuevaPartida" branch no longer exist.
                txtFraccionFoot = (TextBox)e.Item.FindControl("txtFraccionFoot");
                txtDescripcionFoot = (TextBox)e.Item.FindControl("txtDescripcionFoot");
                txtSubFoot = (TextBox)e.Item.FindControl("txtSubFoot");
                txtVincFoot = (TextBox)e.Item.FindControl("txtVincFoot");
                ddlMetodoValoracionFoot = (DropDownList)e.Item.FindControl("ddlMetodoValoracionFoot");
                ddlPaisVendedorCompradorFoot = (DropDownList)e.Item.FindControl("ddlPaisVendedorCompradorFoot");
                ddlPaisOrigenDestinoFoot = (DropDownList)e.Item.FindControl("ddlPaisOrigenDestinoFoot");
                txtCantidadUMCFoot = (TextBox)e.Item.FindControl("txtCantidadUMCFoot");
                ddlUMCFoot = (DropDownList)e.Item.FindControl("ddlUMCFoot");
                txtCantidadUMTFoot = (TextBox)e.Item.FindControl("txtCantidadUMTFoot");
                ddlUMTFoot = (DropDownList)e.Item.FindControl("ddlUMTFoot");
                txtPrecioUnitarioFoot = (TextBox)e.Item.FindControl("txtPrecioUnitarioFoot");
                txtValorComercialFoot = (TextBox)e.Item.FindControl("txtValorComercialFoot");
                txtValorAduanaFoot = (TextBox)e.Item.FindControl("txtValorAduanaFoot");
                txtUSDValueFoot = (TextBox)e.Item.FindControl("txtUSDValueFoot");
                txtValorAgregadoFoot = (TextBox)e.Item.FindControl("txtValorAgregadoFoot");
                tblFoot = (HtmlTable)e.Item.FindControl("tblFoot");
                tblCrearPartida = (HtmlTable)e.Item.FindControl("tblCrearPartida");
                cmbFormasPagoFoot = (DropDownList)e.Item.FindControl("cmbFormasPagoFoot");
                txtTasaFoot = (TextBox)e.Item.FindControl("txtTasaFoot");
                txtTotalADVFoot = (TextBox)e.Item.FindControl("txtTotalADVFoot");
                TextBox txtIVAFoot = (TextBox)e.Item.FindControl("txtIVAFoot");
                TextBox txtDTAFoot = (TextBox)e.Item.FindControl("txtDTAFoot");
                TextBox txtCCFoot = (TextBox)e.Item.FindControl("txtCCFoot");
                TextBox txtOtrosFoot = (TextBox)e.Item.FindControl("txtOtrosFoot");
                DropDownList cmbSectoresFoot = (DropDownList)e.Item.FindControl("cmbSectoresFoot");
                HtmlInputRadioButton radIGI_IGEFoot = (HtmlInputRadioButton)e.Item.FindControl("radIGI_IGEFoot");
                HtmlInputRadioButton radALFoot = (HtmlInputRadioButton)e.Item.FindControl("radALFoot");
                HtmlInputRadioButton radTLFoot = (HtmlInputRadioButton)e.Item.FindControl("radTLFoot");
                HtmlInputRadioButton radPSFoot = (HtmlInputRadioButton)e.Item.FindControl("radPSFoot");
                HtmlInputText txtIGI_EFoot = (HtmlInputText)e.Item.FindControl("txtIGI_EFoot");

                // Turns the four radio buttons into a two-letter identifier, checked in order IG,
                // AL, TL, PS. If none is checked the identifier stays empty, and getTasa gives no
                // rate for an empty one.
                string identifier = "";
                if (radIGI_IGEFoot.Checked) identifier = "IG";
                else if (radALFoot.Checked) identifier = "AL";
                else if (radTLFoot.Checked) identifier = "TL";
                else if (radPSFoot.Checked) identifier = "PS";



                // The typed fraction number is resolved to a fraction record, always with country
                // id 193. When several records match, the first one in the list returned by Select
                // is used.
                Fraccion frac = new Fraccion();
                FraccionBLL fBLL = new FraccionBLL(getLoginInfo());
                frac.Fraccion_Number = txtFraccionFoot.Text;
                frac.IdPais = 193;
                IList<Fraccion> fracs = fBLL.Select(frac);
                // When no fraction matches, nothing is saved and the branch at the end shows the
                // FractionNotFound message.
                if (fracs.Count > 0)
                {
                    PartidaXPedimento nuevaPartida = new PartidaXPedimento();
                    nuevaPartida.IdPrePedimento = IdPrepedimento;
                    nuevaPartida.IdFraccion = fracs[0].IdFraccion;
                    if (txtDescripcionFoot.Text != null) nuevaPartida.Descripcion = txtDescripcionFoot.Text;
                    // Convert.ToInt32 and Convert.ToDecimal throw FormatException on empty or
                    // non-numeric text. Subdivision, vinculación, both quantities, unit price,
                    // commercial value and added value are therefore required here, and so are
                    // numeric selected values in the dropdowns.
                    nuevaPartida.Subdivision = Convert.ToInt32(txtSubFoot.Text);
                    nuevaPartida.Vinculacion = Convert.ToInt32(txtVincFoot.Text);
                    nuevaPartida.IdMetodoValoracion = Convert.ToInt32(ddlMetodoValoracionFoot.SelectedValue);
                    nuevaPartida.IdUMC = Convert.ToInt32(ddlUMCFoot.SelectedValue);
                    nuevaPartida.CantidadUMC = Convert.ToDecimal(txtCantidadUMCFoot.Text);
                    nuevaPartida.IdUMT = Convert.ToInt32(ddlUMTFoot.SelectedValue);
                    nuevaPartida.CantidadUMT = Convert.ToDecimal(txtCantidadUMTFoot.Text);
                    nuevaPartida.IdPaisVendedorComprador = Convert.ToInt32(ddlPaisVendedorCompradorFoot.SelectedValue);
                    nuevaPartida.IdPaisOrigenDestino = Convert.ToInt32(ddlPaisOrigenDestinoFoot.SelectedValue);
                    // Customs value is optional: empty text is stored as 0 and is not passed to
                    // Convert.ToDecimal.
                    if ((txtValorAduanaFoot.Text != null) && (txtValorAduanaFoot.Text != string.Empty))
                    {
                        nuevaPartida.ValorAduana = Convert.ToDecimal(txtValorAduanaFoot.Text);
                    }
                    else
                    {
                        nuevaPartida.ValorAduana = 0;
                    }
                    if (txtUSDValueFoot.Text != null) nuevaPartida.ValorUSD = Convert.ToDecimal(txtUSDValueFoot.Text);
                    nuevaPartida.ValorComercial = Convert.ToDecimal(txtValorComercialFoot.Text);
                    nuevaPartida.PrecioUnitario = Convert.ToDecimal(txtPrecioUnitarioFoot.Text);
                    nuevaPartida.ValorAgregado = Convert.ToDecimal(txtValorAgregadoFoot.Text);
                    nuevaPartida.Identificador = identifier;

                    // Tasa and ADV are optional in the same way, falling back to 0 when the box is
                    // empty.
                    if (txtTasaFoot.Text != string.Empty)
                        nuevaPartida.Tasa = Convert.ToDecimal(txtTasaFoot.Text);
                    else
                        nuevaPartida.Tasa = 0;

                    nuevaPartida.IdFormaPagoSugerida = Convert.ToInt32(cmbFormasPagoFoot.SelectedValue);

                    if (txtTotalADVFoot.Text != string.Empty)
                        nuevaPartida.ADV = Convert.ToDecimal(txtTotalADVFoot.Text);
                    else
                        nuevaPartida.ADV = 0;

                    // A sector is stored only under the PS identifier; for the other identifiers
                    // IdSector keeps whatever the new object starts with.
                    if (radPSFoot.Checked) nuevaPartida.IdSector = Convert.ToInt32(cmbSectoresFoot.SelectedValue);

                    PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
                    pBLL.InsertPartidaXPedimentoNewRow(nuevaPartida);
                    // Redirecting to the same URL after the insert reloads the page, so the grid
                    // rebinds with the new row and the open footer form is discarded.
                    // Response.Redirect(string) ends the current response at this point.
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    LabelMessage.Visible = true;
                    LabelMessage.Text = Resources.SupplyTrack.FractionNotFound;
                    placeError.Visible = true;
                }
            }

        }

        /// <summary>
        /// Page method for client script: it builds a fresh Prepedimento and forwards both
        /// arguments to getTasa. The index -1 form, with all values packed into Identificador, is
        /// the one that works without the page's posted grid.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static double getTasas(int index, string Identificador)
        {
            Prepedimento prepedimento = new Prepedimento();
            return prepedimento.getTasa(index, Identificador);
        }

        /// <summary>
        /// Page method that works out the ADV of a saved partida as Tasa × ValorAduana / 100; for
        /// example, a rate of 5 on a customs value of 1000 gives 50. A partida marked Transferencia
        /// returns 0. The decimal result is cast to double for the JSON response.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static double getADV(int IdPartida)
        {
            double currentADV = 0;
            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento parsedSaved = pBLL.Select(IdPartida);
            if (!parsedSaved.Transferencia)
            {
                currentADV = (double)(parsedSaved.Tasa * parsedSaved.ValorAduana / 100);
            }
            return currentADV;
        }

        /// <summary>
        /// Resolves the tariff rate for one partida, and when the partida id is known it also saves
        /// that rate and the fraction id to the stored row. The inputs come from one of two places,
        /// picked by index: -1 means a comma-separated Identificador string, and any other value is
        /// a row index into grdPartidas.
        /// </summary>
        public double getTasa(int index, String Identificador)
        {
            double tasa = 0;

            int sector = 0;
            int idPaisAcomercializar = 0;
            int idPaisOrigen = 0;
            TextBox txtFrac = new TextBox();
            Label lblIdPartida = new Label();
            string[] Iden = Identificador.Split(',');

            int idPartida = 0;

            // With index -1, Identificador is split on commas into five parts. Part [0] holds the
            // two-letter identifier at offset 21, [1] the fraction number, [2] the seller/buyer
            // country id and [3] the sector. Part [0] must be at least 23 characters, and [2] and
            // [3] must be numeric, or the calls throw.
            if (index == -1)
            {
                // Part [4] is the partida id. A missing or unparseable value is caught and becomes
                // 0, which later skips the save step.
                try
                {
                    idPartida = int.Parse(Iden[4].Trim());
                }
                catch
                {
                    idPartida = 0;
                }
                // Identificador is overwritten with the two-letter code, so the branches below
                // compare against "IG", "AL", "TL" or "PS" and not against the full packed string.
                Identificador = Iden[0].Substring(21, 2);
                txtFrac.Text = Iden[1];
                idPaisAcomercializar = Convert.ToInt32(Iden[2]);
                sector = Convert.ToInt32(Iden[3]);
            }
            else
            {
                // Grid path: the id, fraction number, countries and sector come from the controls
                // of row index. int.Parse throws if lblIdPartida is empty. A dropdown left on "-1"
                // leaves the matching local at 0.
                lblIdPartida = grdPartidas.Items[index].FindControl("lblIdPartida") as Label;
                idPartida = int.Parse(lblIdPartida.Text);
                txtFrac = (TextBox)grdPartidas.Items[index].FindControl("txtFraccion");
                DropDownList ddlPVendedor = (DropDownList)grdPartidas.Items[index].FindControl("ddlPaisVendedorComprador");
                DropDownList ddlPOrigen = (DropDownList)grdPartidas.Items[index].FindControl("ddlPaisOrigenDestino");
                if (ddlPVendedor.SelectedValue != "-1")
                    idPaisAcomercializar = Convert.ToInt32(ddlPVendedor.SelectedValue);
                if (ddlPOrigen.SelectedValue != "-1")
                    idPaisOrigen = Convert.ToInt32(ddlPOrigen.SelectedValue);
                DropDownList cmbSectores = (DropDownList)grdPartidas.Items[index].FindControl("cmbSectores");
                if (cmbSectores.SelectedValue != "-1")
                    sector = Convert.ToInt32(cmbSectores.SelectedValue);
            }

            Fraccion frac = new Fraccion();
            FraccionTasa fracTasa = new FraccionTasa();
            FraccionBLL fBLL = new FraccionBLL(getLoginInfo());

            // Picks the rate by identifier. IG uses the fraction's general rate for country 193.
            // AL uses the treaty rate between 193 and the seller/buyer country. TL is always 0. PS
            // uses the rate for the chosen sector. Any other identifier leaves the rate at 0.
            if (Identificador == "IG")
            {
                frac.Fraccion_Number = txtFrac.Text;
                frac.IdPais = 193;
                tasa = fBLL.tasaFraccionByNumberAndCountry(frac);
            }
            if (Identificador == "AL")
            {
                fracTasa.IdPaisT = idPaisAcomercializar;
                fracTasa.IdPais = 193;
                fracTasa.Fraccion_Number = txtFrac.Text;
                tasa = fBLL.tasaFraccionTratado(fracTasa);
            }
            if (Identificador == "TL")
            {
                tasa = 0;
            }
            if (Identificador == "PS")
            {
                fracTasa.Fraccion_Number = txtFrac.Text;
                fracTasa.IdPais = 193;
                fracTasa.IdSector = sector;
                tasa = fBLL.tasaFraccionSector(fracTasa);

            }
            // The save happens only when a partida id is known, so a rate for an unsaved footer
            // row is returned and not stored. The fraction id is worked out again from the trimmed
            // fraction text, because the user may have changed the fraction along with the
            // identifier.
            if (idPartida != 0)
            {
                PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
                PartidaXPedimento parsed = pBLL.Select(idPartida);
                parsed.IdFraccion = getIdFraccion(txtFrac.Text.Trim());
                parsed.Tasa = Convert.ToDecimal(tasa);
                pBLL.UpdatePartidaXPedimentoFromGrid(parsed);
            }
            return tasa;
        }


        #region events

        #region pedimento

        /// <summary>
        /// Shows the modulation confirmation only after the prepedimento has an id; when the id is
        /// 0 or less, the click does nothing.
        /// </summary>
        protected void btnModular_OnClick(object sender, EventArgs e)
        {
            if (IdPrepedimento > 0)
            {
                dlgConfirmModulatePedimento.VisibleOnLoad = true;
            }
        }

        /// <summary>
        /// Thin wrappers that ask the business layer whether a pedimento, or a single remesa, is
        /// already modulated.
        /// </summary>
        public bool IsPedimentoModulado(int Id_Prepedimento)
        {
            PedimentoBLL pBLL = new PedimentoBLL(getLoginInfo());
            return pBLL.IsPedimentoModulado(Id_Prepedimento);
        }


        public bool IsRemesaModulada(int Id_Remesa)
        {
            RemesaBLL rBLL = new RemesaBLL(getLoginInfo());
            return rBLL.IsRemesaModulada(Id_Remesa);
        }

        /// <summary>
        /// Puts the page into read-only mode after modulation by disabling the grids, buttons,
        /// calendars and editing dialogs. Columns are hidden by position (30 and 31 of grdPartidas,
        /// 24 of grdDetalles, 11 and 16–18 of grdRemesas), so adding or reordering columns in the
        /// markup moves which ones disappear.
        /// </summary>
        public void PedimentoModulado()
        {
            grdPartidas.Enabled = false;
            grdPartidas.Columns[30].Visible = false;
            grdPartidas.Columns[31].Visible = false;

            txtDateOriginal.Enabled = false;
            btnTrackingNumber.Visible = true;
            // The tracking-number button stays visible while its related controls are turned off
            // through HabilitarControlesTrackingNumber(false).
            HabilitarControlesTrackingNumber(false);
            tbxElectronicAcknowledgePedComplete.Enabled = false;
            txtNumeroTrafico.Disabled = true;
            txtNumeroFactura.Disabled = true;
            btnGenerateSAAIM3.Disabled = true;
            btnAuthorizeOpenFlyout.Disabled = true;
            btnRechazar.Disabled = true;
            btnComplemento.Disabled = true;
            btnAgregarDetalle.Enabled = false;
            btnAplicarPartida.Enabled = false;
            btnCreatePartidas.Enabled = false;
            btnLigarFacturas.Enabled = false;
            btnOpenPedimento.Enabled = false;
            CalendarFecSalidaIni.Enabled = false;
            calFechaEntrada.Enabled = false;
            cldDateOriginal.Enabled = false;
            btnModularPedimento.Disabled = true;
            grdDetalles.Enabled = false;
            grdDetalles.Columns[24].Visible = false;

            grdRemesas.Columns[11].Visible = false;
            grdRemesas.Columns[16].Visible = false;
            grdRemesas.Columns[17].Visible = false;
            grdRemesas.Columns[18].Visible = false;

            btnGenerateDeleteSignature.Enabled = false;
            btnEditarEntidadOperacion.Enabled = false;
            btnEditarEntidadDespacho.Enabled = false;
            btnEditarUbicacionPedimento.Enabled = false;
            btnEditarUbicacionMercancia.Enabled = false;
            btnEditarAgente.Enabled = false;
            btnNewRemesa.Enabled = false;
            btnAddInvoice.Enabled = false;
            btnEditarProveedorCompradorDestinatario.Enabled = false;
            btnAplicarEncabezado.Enabled = false;
        }

        /// <summary>
        /// Walks every remesa row and locks the ones already modulated: their module checkbox is
        /// forced checked and disabled, and selection and delete are disabled. It then calls
        /// RemesasConcluidas for the next pass over the grid. The business objects built at the top
        /// are not used by the loop, which checks through IsRemesaModulada.
        /// </summary>
        public void RemesasModuladas()
        {
            LoginInfo loginInfo = getLoginInfo();
            PedimentoBLL pBLL = new PedimentoBLL(loginInfo);
            RemesaBLL rBLL = new RemesaBLL(loginInfo);
            int moduladaId = -1;
            int totalGridRemesas = grdRemesas.Items.Count;
            int registryRemesa = 0;

            for (registryRemesa = 0; registryRemesa < totalGridRemesas; registryRemesa++)
            {
                // Cell indexes only fix where FindControl starts its search, so a row whose cell
                // lacks the named control gets null. Only the module checkbox and the hidden id
                // are null-checked before use.
                CheckBox chBoxSelectModuleRemesa = (CheckBox)grdRemesas.Items[registryRemesa].Cells[18].FindControl("chBoxSelectModuleRemesa");
                CheckBox chBoxSelectRemesa = (CheckBox)grdRemesas.Items[registryRemesa].Cells[13].FindControl("chBoxSelectRemesa");
                CheckBox chBoxSelectComentarioFactura = (CheckBox)grdRemesas.Items[registryRemesa].Cells[13].FindControl("chBoxSelectComentarioFactura");
                System.Web.UI.WebControls.Button btnRemesaDelete = (System.Web.UI.WebControls.Button)grdRemesas.Items[registryRemesa].Cells[17].FindControl("btnDeleteRemesa");
                Button btnRemesa = (Button)grdRemesas.Items[registryRemesa].Cells[16].FindControl("btnEditRemesa");
                Label lblRemesaNumber = (Label)grdRemesas.Items[registryRemesa].Cells[3].FindControl("lblRemesaNumber");

                Button btnDialogRemesaComment = (Button)grdRemesas.Items[registryRemesa].Cells[15].FindControl("btnRemesaComments");
                HiddenField hdnRemesaComment = (HiddenField)grdRemesas.Items[registryRemesa].Cells[15].FindControl("hdnRemesaComment");

                Button btnDialogBrandsNumbersBulks = (Button)grdRemesas.Items[registryRemesa].Cells[15].FindControl("btnBrandsNumbersBulks");
                HiddenField hdnBrandsNumbersBulks = (HiddenField)grdRemesas.Items[registryRemesa].Cells[15].FindControl("hdnBrandsNumbersBulks");

                if (chBoxSelectModuleRemesa != null)
                {
                    HiddenField hdnIdRemesa1 = (HiddenField)grdRemesas.Items[registryRemesa].Cells[0].FindControl("IdRemesaHidden");
                    if (hdnIdRemesa1 != null)
                    {
                        // A row whose hidden id is not an integer is skipped, so it stays
                        // editable.
                        if (int.TryParse(hdnIdRemesa1.Value, out moduladaId))
                        {
                            if (IsRemesaModulada(moduladaId))
                            {
                                chBoxSelectModuleRemesa.Enabled = false;
                                chBoxSelectModuleRemesa.Checked = true;
                                chBoxSelectRemesa.Enabled = false;
                                btnRemesaDelete.Enabled = false;
                                // The comment is converted before it goes into a single-quoted
                                // JavaScript literal: newlines become <br> first, then
                                // JavaScriptStringEncode escapes quotes and backslashes. A missing
                                // hidden field yields an empty string.
                                string rComment = hdnRemesaComment == null ? string.Empty : HttpUtility.JavaScriptStringEncode(hdnRemesaComment.Value.Replace(Environment.NewLine, "<br>"));

                                string openDialogRemesaComment;
                                string lblText = string.Empty;
                                if (lblRemesaNumber != null) { lblText = lblRemesaNumber.Text; }

                                // The comment and the brands/numbers/bulks buttons are rewired so
                                // their client handlers get the remesa id, the remesa number text,
                                // the encoded text and a final argument of 1. The handler then
                                // runs only on the client, because "return false" cancels the
                                // button's postback.
                                openDialogRemesaComment = string.Format("OpenDialogRemesaComment({0},{1}, '{2}', {3}); return false", moduladaId, lblText, rComment, 1);
                                btnDialogRemesaComment.OnClientClick = openDialogRemesaComment;

                                string rBrandsNumbersBulksComment = hdnBrandsNumbersBulks == null ? string.Empty : HttpUtility.JavaScriptStringEncode(hdnBrandsNumbersBulks.Value.Replace(Environment.NewLine, "<br>"));
                                string openDialogBrandsNumbersBulks;
                                openDialogBrandsNumbersBulks = string.Format("OpenDialogBrandsNumbersBulks({0},{1}, '{2}', {3}); return false", moduladaId, lblText, rBrandsNumbersBulksComment, 1);
                                btnDialogBrandsNumbersBulks.OnClientClick = openDialogBrandsNumbersBulks;
                            }
                        }
                    }
                }
            }

            RemesasConcluidas();
        }
        /// <summary>
        /// Confirms modulation. DateTime.Parse throws on an empty or invalid date, and in that case
        /// nothing is modulated. The steps run in this order: modulate the pedimento, release goods
        /// on invoices, then release goods on shipments. After that the dialog is hidden and the
        /// page is locked.
        /// </summary>
        public void btnYesPedimento_Click(object sender, EventArgs e)
        {
            PedimentoBLL pBLL = new PedimentoBLL(getLoginInfo());
            Pedimento ped = new Pedimento();
            ped.IdPrepedimento = IdPrepedimento;
            ped.FechaModulacion = DateTime.Parse(txtFechaModulacion2.Text);
            pBLL.ModularPedimento(ped);
            pBLL.LiberarMercanciaFacturas(ped);
            pBLL.LiberarMercanciaEmbarques(ped);
            dlgConfirmModulatePedimento.VisibleOnLoad = false;
            PedimentoModulado();
        }
        /// <summary>
        /// Cancelling only hides the dialog, and nothing is saved.
        /// </summary>
        public void btnNoPedimento_Click(object sender, EventArgs e)
        {
            dlgConfirmModulatePedimento.VisibleOnLoad = false;
        }
        #endregion pedimento

        #region entidades
        /// <summary>
        /// Opens the shared entity dialog in the operating-entity layout: CURP and the street,
        /// number and neighborhood rows are shown and the single address row is hidden, at a height
        /// of 410. Setting hdfTipo to "IdEntidadOperacion" tells Aceptar which entity to refresh.
        /// </summary>
        public void btnEditEntidadOperacion_Click(object sender, EventArgs e)
        {
            trEditarEntidadCurp.Visible = true;
            trEditarEntidadDomicilio.Visible = false;
            trEditarEntidadStreet.Visible = true;
            trEditarEntidadExtNumber.Visible = true;
            trEditarEntidadIntNumber.Visible = true;
            trEditarEntidadNeighborhood.Visible = true;
            dlgEditarEntidad.Height = 410;
            hdfTipo.Value = "IdEntidadOperacion";
            dlgEditarEntidad.VisibleOnLoad = true;
            txtEditarEntidadRazonSocial.Text = hdfEntidadOperacionRazonSocial.Value;
            txtEditarEntidadNumeroEntidad.Text = hdfEntidadOperacionNumeroEntidad.Value;
            txtEditarEntidadRFC.Text = hdfEntidadOperacionRFC.Value;
            txtEditarEntidadCurp.Text = hdfEntidadOperacionCurp.Value;
            txtEditarEntidadTelefono.Text = hdfEntidadOperacionTelefono.Value;
            txtEditarEntidadContacto.Text = hdfEntidadOperacionContacto.Value;
            txtEditarEntidadEmail.Text = hdfEntidadOperacionEmail.Value;
            txtEditarEntidadStreet.Text = hdfEntidadOperacionStreet.Value;
            txtEditarEntidadExtNumber.Text = hdfEntidadOperacionExtNumber.Value;
            txtEditarEntidadIntNumber.Text = hdfEntidadOperacionIntNumber.Value;
            txtEditarEntidadNeighborhood.Text = hdfEntidadOperacionNeighborhood.Value;
            // The country, state and city ids are parsed from hidden fields, and int.Parse throws
            // if any of them is empty, so those fields must be filled whenever the entity is
            // shown.
            ShowPlace(int.Parse(hdfEntidadOperacionIdPais.Value), int.Parse(hdfEntidadOperacionIdEstado.Value), int.Parse(hdfEntidadOperacionIdCiudad.Value));

        }
        /// <summary>
        /// Same dialog in the dispatch-entity layout: the single address row replaces CURP and the
        /// street rows, at a height of 315. hdfTipo is set to "IdEntidadDespacho".
        /// </summary>
        public void btnEditEntidadDespacho_Click(object sender, EventArgs e)
        {
            trEditarEntidadCurp.Visible = false;
            trEditarEntidadDomicilio.Visible = true;
            trEditarEntidadStreet.Visible = false;
            trEditarEntidadExtNumber.Visible = false;
            trEditarEntidadIntNumber.Visible = false;
            trEditarEntidadNeighborhood.Visible = false;
            dlgEditarEntidad.Height = 315;
            hdfTipo.Value = "IdEntidadDespacho";
            dlgEditarEntidad.VisibleOnLoad = true;
            txtEditarEntidadRazonSocial.Text = hdfEntidadDespachoRazonSocial.Value;
            txtEditarEntidadNumeroEntidad.Text = hdfEntidadDespachoNumeroEntidad.Value;
            txtEditarEntidadRFC.Text = hdfEntidadDespachoRFC.Value;
            txtEditarEntidadDireccion.Text = hdfEntidadDespachoDireccion.Value;
            txtEditarEntidadTelefono.Text = hdfEntidadDespachoTelefono.Value;
            txtEditarEntidadContacto.Text = hdfEntidadDespachoContacto.Value;
            txtEditarEntidadEmail.Text = hdfEntidadDespachoEmail.Value;
            ShowPlace(int.Parse(hdfEntidadDespachoIdPais.Value), int.Parse(hdfEntidadDespachoIdEstado.Value), int.Parse(hdfEntidadDespachoIdCiudad.Value));
        }
        /// <summary>
        /// Any hdfTipo other than "IdEntidadOperacion" refreshes the dispatch entity. Each branch
        /// redraws its label from the id stored in the matching hidden input, which int.Parse
        /// requires to be numeric. The dialog is then hidden and cleared.
        /// </summary>
        public void btnEditarEntidadAceptar_OnClick(object sender, EventArgs e)
        {
            if (hdfTipo.Value == "IdEntidadOperacion")
                DesplegarDatosEntidadDlg(lblDatosImpoExpo, int.Parse(txtIdImpoExpo.Value), txtNumImpoExpo);
            else
                DesplegarDatosEntidadDlg(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
            dlgEditarEntidad.VisibleOnLoad = false;
            limpiarDlgEditEntidad();
        }
        public void btnEditarEntidadCancelar_OnClick(object sender, EventArgs e)
        {
            dlgEditarEntidad.VisibleOnLoad = false;
            limpiarDlgEditEntidad();
        }
        /// <summary>
        /// Cascading dropdowns: a new country refills the states and a new state refills the
        /// cities, with "entidad" naming the dialog to fill. Only SupplyTrackValidationException is
        /// swallowed, so a FormatException from int.Parse or any other error still propagates.
        /// </summary>
        public void dropEntidadIdPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboEstado(int.Parse(dropEditarEntidadIdPais.SelectedValue), -1, "entidad");
            }
            catch (SupplyTrackValidationException)
            { }
        }
        public void dropEntidadIdEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(dropEditarEntidadIdEstado.SelectedValue), -1, "entidad");
            }
            catch (SupplyTrackValidationException)
            { }
        }
        #endregion entidades

        #region ubicacion
        /// <summary>
        /// Opens the shared location dialog for the goods location and records "IdUbicacion" in
        /// hdfTipo. The place dropdowns are filled from hidden ids that must be numeric.
        /// </summary>
        public void btnEditUbicacionMercancia_Click(object sender, EventArgs e)
        {
            hdfTipo.Value = "IdUbicacion";
            dlgEditarUbicacion.VisibleOnLoad = true;
            txtEditarUbicacionNumeroUbicacion.Text = hdfUbicacionMercanciaNumeroUbicacion.Value;
            txtEditarUbicacionTipoUbicacion.Text = hdfUbicacionMercanciaTipoUbicacion.Value;
            txtEditarUbicacionDireccion.Text = hdfUbicacionMercanciaDireccion.Value;
            txtEditarUbicacionDescripcion.Text = hdfUbicacionMercanciaDescripcion.Value;
            txtEditarUbicacionCP.Text = hdfUbicacionMercanciaCP.Value;
            ShowPlaceUbicacion(int.Parse(hdfUbicacionMercanciaIdPais.Value), int.Parse(hdfUbicacionMercanciaIdEstado.Value), int.Parse(hdfUbicacionMercanciaIdCiudad.Value));
        }
        /// <summary>
        /// Same dialog for the pedimento location, with hdfTipo set to "IdUbicacionPedimento".
        /// </summary>
        public void btnEditUbicacionPedimento_Click(object sender, EventArgs e)
        {
            hdfTipo.Value = "IdUbicacionPedimento";
            dlgEditarUbicacion.VisibleOnLoad = true;
            txtEditarUbicacionNumeroUbicacion.Text = hdfUbicacionPedimentoNumeroUbicacion.Value;
            txtEditarUbicacionTipoUbicacion.Text = hdfUbicacionPedimentoTipoUbicacion.Value;
            txtEditarUbicacionDireccion.Text = hdfUbicacionPedimentoDireccion.Value;
            txtEditarUbicacionDescripcion.Text = hdfUbicacionPedimentoDescripcion.Value;
            txtEditarUbicacionCP.Text = hdfUbicacionPedimentoCP.Value;
            ShowPlaceUbicacion(int.Parse(hdfUbicacionPedimentoIdPais.Value), int.Parse(hdfUbicacionPedimentoIdEstado.Value), int.Parse(hdfUbicacionPedimentoIdCiudad.Value));
        }
        /// <summary>
        /// For the pedimento location, the display list is refreshed and shown only when
        /// cmbUbicacionPedimento is not on "-1". Any other hdfTipo refreshes the goods-location
        /// label from the trimmed hidden id. The final argument, 1 or 2, tells
        /// DesplegarDatosUbicacionDlg which of the two it is refreshing. In every case the dialog
        /// is closed and cleared.
        /// </summary>
        public void btnEditarUbicacionAceptar_OnClick(object sender, EventArgs e)
        {
            if (hdfTipo.Value == "IdUbicacionPedimento")
            {
                if (!cmbUbicacionPedimento.SelectedValue.Equals("-1"))
                {
                    DesplegarDatosUbicacionDlg(lstUbicacionPedimento, int.Parse(cmbUbicacionPedimento.SelectedValue), 1);
                    lstUbicacionPedimento.Visible = true;
                }
            }
            else
                DesplegarDatosUbicacionDlg(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value.Trim()), 2);
            dlgEditarUbicacion.VisibleOnLoad = false;
            limpiarDlgEditUbicacion();
        }
        public void btnEditarUbicacionCancelar_OnClick(object sender, EventArgs e)
        {
            dlgEditarUbicacion.VisibleOnLoad = false;
            limpiarDlgEditUbicacion();
        }
        /// <summary>
        /// Location-dialog version of the cascading country → state → city refill, with "ubicacion"
        /// as the target. As with the entity dialog, only validation exceptions are swallowed.
        /// </summary>
        public void dropUbicacionIdPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboEstado(int.Parse(dropEditarUbicacionIdPais.SelectedValue), -1, "ubicacion");
            }
            catch (SupplyTrackValidationException)
            { }
        }
        public void dropUbicacionIdEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(dropEditarUbicacionIdEstado.SelectedValue), -1, "ubicacion");
            }
            catch (SupplyTrackValidationException)
            { }
        }

        #endregion ubicacion
       
        #endregion events
    }
}
