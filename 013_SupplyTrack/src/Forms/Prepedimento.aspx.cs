/*
 * Handles the click that adds detail lines to a prepedimento. It checks the importer/exporter,
 * customs broker and goods location, the pedimento number, key and dates, and reads header,
 * customs and financial values from the page controls. It then walks the traffic-detail grid
 * twice: first to confirm every row's tariff fraction exists, then to save each checked row
 * through clsPrepedimento.AplicarDetallePrepedimento2, together with unit conversions,
 * partial-shipment links and discharge results. After the rows it saves payment forms, refreshes
 * the displays, notifies and audits. Three exception types become messages or a client-side
 * confirm dialog. Any exit except an early return then clears the grid, resets buttons and reloads
 * the incrementables.
 */
#region Using directives
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Utility;
using SupplyTrack.Tools;
using System.Collections.Generic;

using System.Globalization;
using SupplyTrack.Classes;
using SupplyTrack.Objects;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Logging;
using SupplyTrack.Logging;
using SupplyTrack.Framework.Services.sptk;
using SupplyTrack;
#endregion

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Pedimento page.
    /// </summary>
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Handles click of add line
        /// </summary>
        protected void btnAgregarDetalle_Click(object sender, EventArgs e)
        {
            // intResult receives the id of the detail row created by each
            // AplicarDetallePrepedimento2 call; that id is then linked into partial-shipment and
            // discharge records. IdPedimento is always assigned before first use.
            int intResult = 0, IdPedimento;

            // Collects the user-facing messages. showMassage displays them either on the
            // fraction-validation exit or in the shared tail after the try/catch.
            List<string> commonMessages = new List<string>();
            // Connection string passed to the static clsPrepedimento and clsPartes data calls
            // below.
            string sConnectionString = ApplicationSettings.ConnectionString;
            try
            {
                // The exchange rate tc is passed into every AplicarDetallePrepedimento2 call.
                // float.TryParse replaces the -1 with 0 when the text does not parse, so a blank
                // or invalid rate reaches the data layer as 0.
                float tc = -1;
                float.TryParse(txtTipoCambio.Text.Trim(), out tc);

                // An empty hidden id means the entity was typed but not yet resolved.
                // ValidarEntidad resolves it into the hidden field, and the details are then
                // displayed. On failure the handler returns at once, before any write.
                if (txtIdImpoExpo.Value.Trim() == "")
                {
                    if (ValidarEntidad(txtNumImpoExpo, txtIdImpoExpo, "C"))
                    {
                        // Loads the exchange rate for the prepedimento in the query string before
                        // the resolved entity's data is displayed.
                        ConsultarTipoCambio(Request.QueryString["IdPrepedimento"]);
                        DesplegarDatosEntidad(lblDatosImpoExpo, Int32.Parse(txtIdImpoExpo.Value), txtNumImpoExpo);
                    }
                    else
                        return;
                }

                // validate Custom Broker
                if (txtIdEntidadDespacho.Value.Trim() == "")
                {
                    // Same resolve-or-return pattern for the customs broker, using the "A" entity
                    // code instead of "C".
                    if (ValidarEntidad(txtNumEntidadDespacho, txtIdEntidadDespacho, "A"))
                        DesplegarDatosEntidad(lblDatosEntidadDespacho, Int32.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    else
                        return;
                }
                // validate ubicacion mercancia
                if (txtIdUbicacionMerc.Value.Trim() == "")
                {
                    // Goods location follows the same pattern, using ValidarUbicacion and
                    // DesplegarDatosUbicacion.
                    if (ValidarUbicacion(txtNumUbicacionMerc, txtIdUbicacionMerc))
                        DesplegarDatosUbicacion(lblDatosUbicacion, Int32.Parse(txtIdUbicacionMerc.Value.Trim()));
                    else
                        return;
                }

                // verify if Pedimento Number has 7 digits
                if (txtNumero.Text.Trim().Length > 0 && txtNumero.Text.Trim().Length < 7)
                {
                    // Only lengths 1 to 6 are rejected: "12345" fails here, while a blank number
                    // or "1234567" passes on.
                    this.custError.ErrorMessage = LocRM.GetString("ErrorLngNoPed");
                    this.custError.IsValid = false;
                    return;
                }

                // validation for clave pedimento
                string sFechaValidacion = string.Empty;
                // The payment date is converted with AFechaAnsi only when present; otherwise an
                // empty string goes to the key validation.
                if (txtFechaPago.Text.Trim() != string.Empty)
                    sFechaValidacion = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                // Checks the selected pedimento key against the importer/exporter, operation type
                // from ViewState and payment date. The combo value is parsed directly, so it must
                // be numeric at this point.
                DataTable dtClavePedimento = clsPrepedimento.ValidarClavePedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                        Int32.Parse(txtIdImpoExpo.Value), this.ViewState["IdTipoOperacion"].ToString(), sFechaValidacion, Int32.Parse(cmbClavesPedimentos.SelectedValue)).Tables[0];

                // An empty first table means the key is not valid for this combination, and the
                // handler stops with a localized error.
                if (dtClavePedimento.Rows.Count == 0)
                {
                    this.custError.ErrorMessage = LocRM.GetString("ClavePedimentoInvalida");
                    this.custError.IsValid = false;
                    return;
                }

                // Each header combo uses "-1" for "no selection". That maps to the Int32.MinValue
                // sentinel; any other value is parsed as the id.
                int IdRegimen = Int32.MinValue;
                if (cmbRegimenes.SelectedValue != "-1") IdRegimen = Int32.Parse(cmbRegimenes.SelectedValue.Trim());

                int IdClavePedimento = Int32.MinValue;
                // IdClavePedimento can be overridden further down when the GLOSA query parameter
                // supplies a key.
                if (cmbClavesPedimentos.SelectedValue != "-1") IdClavePedimento = Int32.Parse(cmbClavesPedimentos.SelectedValue.Trim());

                int IdPatente = Int32.MinValue;
                if (cmbPatentes.SelectedValue != "-1") IdPatente = Int32.Parse(cmbPatentes.SelectedValue.Trim());

                int IdAdu = Int32.MinValue;
                if (cmbAduanas.SelectedValue != "-1") IdAdu = Int32.Parse(cmbAduanas.SelectedValue.Trim());

                int IdUbicacionPedimento = Int32.MinValue;
                if (cmbUbicacionPedimento.SelectedValue != "-1") IdUbicacionPedimento = Int32.Parse(cmbUbicacionPedimento.SelectedValue.Trim());

                // Int32.MinValue here means no prepedimento exists yet. That sentinel drives
                // isEditPrepedimento and the duplicate-number check. The ViewState id wins; the
                // session id is only the fallback.
                IdPedimento = Int32.MinValue;
                // ViewState["IdPrepedimento"] must be present; a missing entry would make ToString
                // throw instead of falling back.
                if (this.ViewState["IdPrepedimento"].ToString().Trim() != "") IdPedimento = Int32.Parse(this.ViewState["IdPrepedimento"].ToString());
                else if (this.IdPrepedimentoSession > 0)
                    IdPedimento = this.IdPrepedimentoSession;

                // verify format for dates
                sFechaValidacion = string.Empty;
                // Recomputes the same ANSI payment date as above from the same text box.
                if (txtFechaPago.Text.Trim() != string.Empty)
                    sFechaValidacion = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                // Blank original payment date and customs entry date become null, not empty, so
                // they reach later code as "no value".
                string FechaPagoPedimentoOriginal = null;
                if (txtFechaPagoPedimentoOriginal.Text.Trim() != string.Empty)
                    FechaPagoPedimentoOriginal = objPedimentoBLL.AFechaAnsi(txtFechaPagoPedimentoOriginal.Text);

                string _FechaEntradaAduana = null;
                if (txtDateOriginal.Text.Trim() != string.Empty)
                    _FechaEntradaAduana = objPedimentoBLL.AFechaAnsi(txtDateOriginal.Text);

                // The extraction date is read only when HaveDateExtraction is set; otherwise it
                // stays an empty string even if the box has text.
                string _FechaExtraction = string.Empty;
                if (HaveDateExtraction && txtDateExtraction.Text.Trim() != string.Empty)
                    _FechaExtraction = objPedimentoBLL.AFechaAnsi(txtDateExtraction.Text);

                // True when an existing prepedimento was found through ViewState or session.
                bool isEditPrepedimento = (IdPedimento != Int32.MinValue);

                bool blMultiLocation = this.chkMultiLocation.Checked;

                string FechaVencimiento = string.Empty;
                // A non-blank expiry date that AFechaAnsi cannot convert becomes null, while a
                // blank one stays an empty string. The two cases reach later code differently.
                if (lblFechaVencimientoTxt.Text.Trim() != string.Empty)
                {
                    try
                    {
                        FechaVencimiento = objPedimentoBLL.AFechaAnsi(lblFechaVencimientoTxt.Text);
                    }
                    catch
                    { FechaVencimiento = null; }
                }

                string FechaEntrada = string.Empty;
                // Same conversion rule for the entry date: blank gives an empty string,
                // unconvertible text gives null.
                if (this.txtFechaEntrada.Text.Trim() != string.Empty)
                {
                    try
                    {
                        FechaEntrada = objPedimentoBLL.AFechaAnsi(this.txtFechaEntrada.Text);
                    }
                    catch
                    { FechaEntrada = null; }
                }

                #region Capture of Customs Information
                // Each customs value prefers its hidden field over its dropdown. For example,
                // hdDestino "12" gives 12 and ignores the combo. hdDestino "-1" with combo "7"
                // gives 7. Unparseable text in either gives -1.
                int _DestinyCom = -1;
                if (hdDestino.Value != "-1")
                {
                    try { _DestinyCom = Int32.Parse(hdDestino.Value); }
                    catch { _DestinyCom = -1; }
                }
                else
                {
                    if (this.ddlComDestino.SelectedValue != "-1")
                    {
                        try { _DestinyCom = Int32.Parse(this.ddlComDestino.SelectedValue, NumberStyles.Any); }
                        catch { _DestinyCom = -1; }
                    }
                }

                // Entry transport key, resolved by the same hidden-field-first rule.
                int _TransportClaveE = -1;
                if (hdTransporteEntrada.Value != "-1")
                {
                    try { _TransportClaveE = Int32.Parse(hdTransporteEntrada.Value); }
                    catch { _TransportClaveE = -1; }
                }
                else
                {
                    if (this.cmbClavesTransporteEntrada.SelectedValue != "-1")
                    {
                        try { _TransportClaveE = Int32.Parse(this.cmbClavesTransporteEntrada.SelectedValue, NumberStyles.Any); }
                        catch { _TransportClaveE = -1; }
                    }
                }

                // Arrival transport key, resolved by the same rule.
                int _TransportClaveA = -1;
                if (hdTransporteArribo.Value != "-1")
                {
                    try { _TransportClaveA = Int32.Parse(hdTransporteArribo.Value, NumberStyles.Any); }
                    catch { _TransportClaveA = -1; }
                }
                else
                {
                    if (this.cmbClavesTransporteArribo.SelectedValue != "-1")
                    {
                        try { _TransportClaveA = Int32.Parse(this.cmbClavesTransporteArribo.SelectedValue, NumberStyles.Any); }
                        catch { _TransportClaveA = -1; }
                    }
                }

                // Exit transport key, resolved by the same rule.
                int _TransportClaveS = -1;
                if (hdTransporteSalida.Value != "-1")
                {
                    try { _TransportClaveS = Int32.Parse(hdTransporteSalida.Value, NumberStyles.Any); }
                    catch { _TransportClaveS = -1; }
                }
                else
                {
                    if (this.cmbClavesTransporteSalida.SelectedValue != "-1")
                    {
                        try { _TransportClaveS = Int32.Parse(this.cmbClavesTransporteSalida.SelectedValue, NumberStyles.Any); }
                        catch { _TransportClaveS = -1; }
                    }
                }

                // Entry/exit customs office, resolved by the same rule.
                int _CustomsES = -1;
                if (hdAduanaES.Value != "-1")
                {
                    try { _CustomsES = Int32.Parse(hdAduanaES.Value, NumberStyles.Any); }
                    catch { _CustomsES = -1; }
                }
                else
                {
                    if (this.cmbClavesAduanaES.SelectedValue != "-1")
                    {
                        try { _CustomsES = Int32.Parse(this.cmbClavesAduanaES.SelectedValue, NumberStyles.Any); }
                        catch { _CustomsES = -1; }
                    }
                }

                // Gross weight. Non-numeric text falls back to 0 instead of stopping the save.
                decimal _Weight = new decimal(0.0);
                if (txtPesoBrutoTxt.Text != string.Empty)
                {
                    try { _Weight = decimal.Parse(txtPesoBrutoTxt.Text, NumberStyles.Any); }
                    catch { _Weight = new decimal(0.0); }
                }


                // Package count. NumberStyles.Any accepts thousands separators, so "1,200" gives
                // 1200, while "12.5" cannot parse as Int32 and yields 0.
                int _Bulks = 0;
                if (txtBulksTxt.Text != string.Empty)
                {
                    try { _Bulks = Int32.Parse(txtBulksTxt.Text, NumberStyles.Any); }
                    catch { _Bulks = 0; }
                }

                // Dollar value from its label, defaulting to 0 when the text does not parse.
                decimal _TotalValueDolares = new decimal(0.0);
                if (lblValorDolarTxt.Text != string.Empty)
                {
                    try { _TotalValueDolares = decimal.Parse(lblValorDolarTxt.Text, NumberStyles.Any); }
                    catch { _TotalValueDolares = new decimal(0.0); }
                }

                // Package marks are copied verbatim, without trimming.
                string _Marks = string.Empty;
                if (this.txtMarcBult.Text != string.Empty)
                {
                    _Marks = txtMarcBult.Text;
                }

                string _Observations = string.Empty;
                if (txtObservaciones.Text != string.Empty)
                {
                    // Observations are trimmed. The catch reports InvalidObservations and stops
                    // the handler.
                    try { _Observations = txtObservaciones.Text.Trim(); }
                    catch
                    {
                        custError.ErrorMessage = Resources.Errors.InvalidObservations;
                        custError.IsValid = false;
                        return;
                    }
                }
                #endregion

                #region Capture of Financial Information

                // Financial label values are parsed as decimals, and unparseable text quietly
                // becomes 0.
                decimal t_cv = new decimal(0.0);
                if (lblIncrementablesM3Txt.Text != string.Empty)
                {
                    try { t_cv = decimal.Parse(lblIncrementablesM3Txt.Text, NumberStyles.Any); }
                    catch { t_cv = new decimal(0.0); }
                }

                decimal t_vc = new decimal(0.0);
                if (lblValorComercialTxt.Text != string.Empty)
                {
                    try { t_vc = decimal.Parse(lblValorComercialTxt.Text, NumberStyles.Any); }
                    catch { t_vc = new decimal(0.0); }
                }

                decimal t_vfa = new decimal(0.0);
                if (lblValorAduanaTxt.Text != string.Empty)
                {
                    try { t_vfa = decimal.Parse(lblValorAduanaTxt.Text, NumberStyles.Any); }
                    catch { t_vfa = new decimal(0.0); }
                }

                // Insurance must be a whole number. "0.00" is handled explicitly. A value such as
                // "12.50" cannot be parsed as Int32 with NumberStyles.Any and lands in the catch,
                // which shows InvalidInsurance and stops the save.
                int t_cs = 0;
                if (lblSegurosTxt.Text != string.Empty)
                {
                    try
                    {
                        if (lblSegurosTxt.Text == "0.00")
                        {
                            t_cs = 0;
                        }
                        else
                        {
                            t_cs = Int32.Parse(lblSegurosTxt.Text, NumberStyles.Any);
                        }
                    }
                    catch
                    {
                        custError.ErrorMessage = Resources.Errors.InvalidInsurance;
                        custError.IsValid = false;
                        return;
                    }
                }

                // Freight follows the same whole-number rule as insurance, reporting
                // InvalidFreight on failure.
                int t_cf = 0;
                if (lblFletesTxt.Text != string.Empty)
                {
                    try
                    {
                        if (lblFletesTxt.Text == "0.00") t_cf = 0;
                        else t_cf = Int32.Parse(lblFletesTxt.Text, NumberStyles.Any);
                    }
                    catch
                    {
                        custError.ErrorMessage = Resources.Errors.InvalidFreight;
                        custError.IsValid = false;
                        return;
                    }
                }
                // Packaging keeps only the text before the first '.', so "125.75" gives 125. Any
                // parse failure becomes 0 instead of an error.
                int t_ce = 0;
                if (lblEmbalajesTxt.Text != string.Empty)
                {
                    string[] arrNumberEmbalajes = lblEmbalajesTxt.Text.Trim().Split('.');
                    try
                    {
                        if (arrNumberEmbalajes[0] == "0.00")
                        {
                            t_ce = 0;
                        }
                        else
                        {
                            t_ce = Int32.Parse(arrNumberEmbalajes[0], NumberStyles.Any);
                        }
                    }
                    catch
                    {
                        t_ce = 0;
                    }
                }

                #region Validations issue #"9304".

                // The duplicate-number check runs only for a new prepedimento (IdPedimento still
                // Int32.MinValue). Editing an existing one skips it.
                string NumeroPedimento = this.txtNumero.Text.Trim();

                if (IdPedimento == Int32.MinValue)
                {
                    PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
                    // A number is treated as repeated per patent, customs office and operation
                    // type, as decided by PedimentoBLL.IsPedimentoRepeated.
                    if (bll.IsPedimentoRepeated(NumeroPedimento, IdPatente, IdAdu, this.ViewState["IdTipoOperacion"].ToString()))
                    {
                        // The resource text carries a #PedimentoNumber# placeholder, which is
                        // replaced with the entered number.
                        custError.ErrorMessage = Resources.SupplyTrack.PedimentoNumberAlreadyExist.Replace("#PedimentoNumber#", NumeroPedimento);
                        custError.IsValid = false;
                        return;
                    }
                }
                #endregion

                // The electronic-payment flag comes from the company settings when Nuevo=1, and
                // from the user-editable checkbox otherwise.
                bool _isPayElectronic = false;
                //* Si es nuevo pedimento consultaremos la company para leer su paràmetro de UseElectronicPayment 
                if (Request.QueryString["Nuevo"] == "1")
                {
                    Objects.Settings _MiSettings = new Objects.Settings();
                    BLL.SettingsBLL settB = new BLL.SettingsBLL(getLoginInfo());
                    // Loads the settings of the logged-in user's company to read
                    // UseElectronicPayment.
                    _MiSettings = settB.SelectCompany(getLoginInfo().IdCompany);
                    _isPayElectronic = _MiSettings.UseElectronicPayment;

                }
                //* El pedimento ya fue creado previamente
                //* => Usar valor del CheckBox que el usuario puede cambiar.
                else
                {
                    _isPayElectronic = this.chkElectronicPayment.Checked;
                }


                #region Other Incrementables
                // Other incrementables follow the same integer-part rule as packaging: "80.40"
                // gives 80, and bad text gives 0.
                int t_io = 0;
                if (lblOtrosIncrementablesTxt.Text != string.Empty)
                {
                    string[] arrNumberOI = lblOtrosIncrementablesTxt.Text.Trim().Split('.');
                    try
                    {
                        if (arrNumberOI[0] == "0.00")
                        {
                            t_io = 0;
                        }
                        else
                        {
                            t_io = Int32.Parse(arrNumberOI[0], NumberStyles.Any);
                        }
                    }
                    catch
                    {
                        t_io = 0;
                    }
                }
                #endregion
                #endregion


                #region Hathor Rectification
                // The partner pedimento number is read trimmed.
                String _PartnerPedimentoNumber = this.txtPartnerPedimentoNumber.Text.Trim();
                Boolean _isGlosa = false;

                // Selecting the key whose text is "R1" marks the record as glosa.
                if (cmbClavesPedimentos.SelectedItem.ToString() == "R1")
                {
                    _isGlosa = true;
                }

                // When the GLOSA parameter is present, a non-zero key from GetTClaveTipoPedimento
                // forces glosa and replaces IdClavePedimento. The combo is then synced to it, and
                // the empty catch ignores a value the list does not contain.
                if (Request.QueryString["GLOSA"] != null)
                {
                    int IdExist = GetTClaveTipoPedimento();

                    if (IdExist != 0)
                    {
                        _isGlosa = true;
                        IdClavePedimento = IdExist;
                        try
                        {
                            cmbClavesPedimentos.SelectedValue = IdExist.ToString();
                        }
                        catch
                        {
                        }

                    }
                }

                // Action name for the notification sent at the end. Any IdPrepedimento query value
                // other than an empty string gives "Modificar", including an absent parameter
                // (null). An unchecked active box overrides both with "Cancelar".
                string accion_log = "Generar";
                if (Request.QueryString["IdPrepedimento"] != string.Empty)
                    accion_log = "Modificar";

                if (!this.cheActivo.Checked) accion_log = "Cancelar";
                #endregion

                #region Partidas Pedimento
                // Per-row defaults for the grid values passed to AplicarDetallePrepedimento2. Only
                // t_doc, t_ttu, t_ta, t_tp, t_dt, t_ap, t_em2 and t_um are reset inside the loop.
                // The others keep the previous checked row's value when the current row's cell is
                // "&nbsp;".
                int t_part = Int32.MaxValue;
                decimal t_uc = new decimal(0.0);
                decimal t_utm = new decimal(0.0);
                int t_vu = Int32.MinValue;
                int t_doc = Int32.MinValue;
                int t_dossi = Int32.MinValue;
                float t_em = 1.0f;
                int t_fa = Int32.MinValue;
                decimal t_nf = decimal.MinValue;
                float t_pu = float.MinValue;
                int t_ps = Int32.MinValue;
                int t_mv = Int32.MinValue;
                string t_ps2 = "I";
                decimal t_ucp = new decimal(0.0);
                int t_ttu = Int32.MinValue;
                int t_tp = Int32.MinValue;
                int t_ta = Int32.MinValue;
                int t_dt = Int32.MinValue;
                int t_ap = Int32.MinValue;
                int t_em2 = Int32.MinValue;
                int t_um = Int32.MinValue;
                float t_upt = 0;

                ParteModeloBLL prtModMng = new ParteModeloBLL(getLoginInfo());
                #endregion

                DetallePedimentoBLL BLLDPP = new DetallePedimentoBLL(getLoginInfo());


                #region validation for fractions
                // The first pass checks the fraction of every grid row, checked or not, before
                // anything is applied. A missing fraction therefore aborts before any row is
                // saved.
                int idxCounterTrafico = 0;

                for (idxCounterTrafico = 0; idxCounterTrafico < this.grdDetalleTrafico.Items.Count; idxCounterTrafico++)
                {
                    // Cell 5 holds the editable fraction text box. Lookups are scoped to the
                    // operation country in ViewState["IdPaisOperacion"].
                    TextBox txtFraccionUV = (TextBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[5].FindControl("TxtFraccion");
                    // The fraction is first looked up through clsPartes. If that table is empty,
                    // FraccionBLL is tried by number before the fraction is declared missing.
                    DataTable miTablaUV = clsPartes.ConsultarIdFraccion(sConnectionString, txtFraccionUV.Text.Trim(),
                    Int32.Parse(this.ViewState["IdPaisOperacion"].ToString())).Tables[0];
                    if (miTablaUV.Rows.Count > 0)
                        t_fa = Int32.Parse(miTablaUV.Rows[0]["IdFraccion"].ToString());
                    else
                    {
                        FraccionBLL FraccionMng = new FraccionBLL(getLoginInfo());
                        Fraccion objFraccion = FraccionMng.GetFraccionByFraccionNumber(txtFraccionUV.Text.Trim(), Int32.Parse(this.ViewState["IdPaisOperacion"].ToString()));
                        if (objFraccion != null)
                        {
                            t_fa = objFraccion.IdFraccion;
                        }
                        else
                        {
                            // The #NumeroFraccion# placeholder gets the bad fraction. The summary
                            // and traffic detail are re-rendered before the message is shown and
                            // the handler returns.
                            commonMessages.Add(LocRM.GetString("FraccionNoExiste").Replace("#NumeroFraccion#", txtFraccionUV.Text.Trim()));
                            DesplegarPartidasResumen();
                            ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                            showMassage(commonMessages);
                            return;
                        }
                    }
                }
                #endregion


                #region apply material
                // The second pass applies only rows whose detail-invoice checkbox in cell 39 is
                // checked.
                for (idxCounterTrafico = 0; idxCounterTrafico < this.grdDetalleTrafico.Items.Count; idxCounterTrafico++)
                {
                    CheckBox miCheckDF = (CheckBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[39].FindControl("chkDetalleFactura");

                    if (miCheckDF.Checked)
                    {
                        // Hidden bound cells carry the ids: 19 invoice, 6 invoice detail, 20
                        // consolidated invoice detail, 21 the part id later used for the unit
                        // conversion.
                        int IdFactura = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[19].Text.Trim());
                        int IdDetalleFactura = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[6].Text.Trim());
                        int IdDetFactConsol = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[20].Text.Trim());

                        // A DataGrid cell bound to an empty value renders as "&nbsp;", so that
                        // text means "no value" throughout this loop.
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[30].Text.Trim() != "&nbsp;") t_part = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[30].Text.Trim());

                        int IdComExp = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[21].Text.Trim());

                        //new validation for UMC issue #"9398"
                        TextBox t_uc_txt = (TextBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[8].FindControl("txtCantidadUMC");
                        // A non-blank UMC quantity is checked against what remains available on
                        // the consolidated invoice detail before the row is applied.
                        if (t_uc_txt.Text.Trim() != "")
                        {
                            t_uc = Decimal.Parse(t_uc_txt.Text.Trim());
                            FacturaDetalle objDetalleFactura = new FacturaDetalle();
                            objDetalleFactura.CantidadUMC = t_uc;
                            objDetalleFactura.IdDetalleFactura = IdDetFactConsol;

                            // When the quantity exceeds availability, the error is shown. The
                            // summary is refreshed, and the traffic grid is rebuilt either
                            // directly or per invoice, depending on ConsolidadoConRemesas for this
                            // pedimento.
                            if (!new FacturaDetalleBLL(getLoginInfo()).CantidadUMCDetalleFacturaValido(objDetalleFactura))
                            {
                                custError.ErrorMessage = Resources.SupplyTrack.CantidadUMCDisponibleMenor;
                                custError.IsValid = false;
                                DesplegarPartidasResumen();
                                if (!new PedimentoBLL(getLoginInfo()).ConsolidadoConRemesas(IdPedimento))
                                    ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                                else
                                    GeneraTraficoPrepedimentoXFactura(IdPedimento);

                                custError.Visible = true;
                                return;
                            }

                        }

                        // The UMT quantity is optional; a blank keeps the previous value of t_utm.
                        TextBox t_utm_txt = (TextBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[12].FindControl("txtCantidadUMT");
                        if (t_utm_txt.Text.Trim() != "")
                        {
                            string x = t_utm_txt.Text.Trim();
                            t_utm = decimal.Parse(x);
                            // Truncates instead of rounding: 1.234567 × 100000 = 123456.7,
                            // truncated to 123456, ÷ 100000 = 1.23456.
                            t_utm = Math.Truncate(t_utm * 100000) / 100000;    //* Truncar a 5 decimales
                        }

                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[31].Text.Trim() != "&nbsp;") t_ps = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[31].Text.Trim());

                        t_doc = Int32.MinValue;

                        // A unit-of-measure combo value of "-1" leaves t_doc at Int32.MinValue.
                        DropDownList miComboUM = (DropDownList)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[13].FindControl("cmbUnidadesMedida");
                        if (miComboUM.SelectedValue != "-1") t_doc = Int32.Parse(miComboUM.SelectedValue);

                        // Cells 22–24, 32 and 34 are parsed only when non-empty. Text that is not
                        // numeric throws an exception type none of the handler's catches handle.
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[23].Text.Trim() != "&nbsp;") t_pu = (float.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[23].Text.Trim()));
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[22].Text.Trim() != "&nbsp;") t_dossi = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[22].Text.Trim());
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[32].Text.Trim() != "&nbsp;") t_nf = decimal.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[32].Text.Trim());
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[24].Text.Trim() != "&nbsp;") t_em = float.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[24].Text.Trim());
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[34].Text.Trim() != "&nbsp;") t_upt = (float.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[34].Text.Trim()));

                        // The valuation-method id is read from the combo in cell 38.
                        DropDownList miComboMV = (DropDownList)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[38].FindControl("cmbMetodoValoracion");
                        if (miComboUM.SelectedValue != "-1") t_mv = Int32.Parse(miComboMV.SelectedValue);

                        // Rate type defaults to "IG" with the txtIGI box. Each later checked radio
                        // (AL, TL, PS) swaps in its own code and text box, so the last checked one
                        // wins.
                        t_ps2 = "IG";
                        HtmlInputRadioButton miRadio1 = (HtmlInputRadioButton)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("radIGI_IGE");
                        HtmlInputRadioButton miRadio2 = (HtmlInputRadioButton)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("radAL");
                        HtmlInputRadioButton miRadio3 = (HtmlInputRadioButton)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("radTL");
                        HtmlInputRadioButton miRadio4 = (HtmlInputRadioButton)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("radPS");
                        HtmlInputText miTexto = (HtmlInputText)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("txtIGI");

                        if (miRadio2.Checked)
                        {
                            t_ps2 = "AL";
                            miTexto = (HtmlInputText)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("txtAL");
                        }
                        if (miRadio3.Checked)
                        {
                            t_ps2 = "TL";
                            miTexto = (HtmlInputText)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("txtTL");
                        }
                        if (miRadio4.Checked)
                        {
                            t_ps2 = "PS";
                            miTexto = (HtmlInputText)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("txtPS");
                        }

                        // t_pu2 is the rate typed in the text box matching the chosen radio; blank
                        // gives 0.
                        float t_pu2 = 0;
                        if (miTexto.Value.Trim() != "")
                            t_pu2 = float.Parse(miTexto.Value);

                        // Cells 25 and 26 are reset to Int32.MinValue for each row before being
                        // read, so an empty cell never inherits the previous row's value.
                        t_ttu = Int32.MinValue;
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[25].Text.Trim() != "&nbsp;") t_ttu = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[25].Text.Trim());
                        t_ta = Int32.MinValue;
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[26].Text.Trim() != "&nbsp;") t_ta = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[26].Text.Trim());

                        // Country and sector combos use "-1" for no selection, which maps to
                        // Int32.MinValue.
                        DropDownList miComboP = (DropDownList)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[14].FindControl("cmbPaises");
                        t_tp = Int32.MinValue;
                        if (miComboP.SelectedValue != "-1") t_tp = Int32.Parse(miComboP.SelectedValue);

                        DropDownList miComboS = (DropDownList)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[16].FindControl("cmbSectores");
                        t_dt = Int32.MinValue;
                        if (miComboS.SelectedValue != "-1") t_dt = Int32.Parse(miComboS.SelectedValue);

                        // Cells 28 and 29 are read with the same per-row reset.
                        t_ap = Int32.MinValue;
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[28].Text.Trim() != "&nbsp;") t_ap = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[28].Text.Trim());
                        t_em2 = Int32.MinValue;
                        if (this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[29].Text.Trim() != "&nbsp;") t_em2 = Int32.Parse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[29].Text.Trim());

                        t_um = Int32.MinValue;
                        // t_um is taken from the operation country in ViewState, not from the grid
                        // row.
                        if (this.ViewState["IdPaisOperacion"] != null && this.ViewState["IdPaisOperacion"].ToString() != "")
                            t_um = Int32.Parse(this.ViewState["IdPaisOperacion"].ToString());

                        // get id fracción
                        TextBox txtFraccion = (TextBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[5].FindControl("TxtFraccion");
                        // The fraction id for this row is resolved again with the same two-step
                        // lookup as the first pass, giving t_fa for the row being applied.
                        DataTable miTabla = clsPartes.ConsultarIdFraccion(sConnectionString, txtFraccion.Text.Trim(),
                        Int32.Parse(this.ViewState["IdPaisOperacion"].ToString())).Tables[0];
                        if (miTabla.Rows.Count > 0)
                        {
                            t_fa = Int32.Parse(miTabla.Rows[0]["IdFraccion"].ToString());
                        }
                        else
                        {
                            FraccionBLL FraccionMng = new FraccionBLL(getLoginInfo());
                            Fraccion objFraccion = FraccionMng.GetFraccionByFraccionNumber(txtFraccion.Text.Trim(), Int32.Parse(this.ViewState["IdPaisOperacion"].ToString()));
                            if (objFraccion != null)
                            {
                                t_fa = objFraccion.IdFraccion;
                            }
                            else
                            {
                                commonMessages.Add(LocRM.GetString("FraccionNoExiste").Replace("#NumeroFraccion#", txtFraccion.Text.Trim()));
                                DesplegarPartidasResumen();
                                ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                                return;
                            }
                        }

                        // get value UMC pedimento
                        TextBox txtUMCPedimento = (TextBox)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[10].FindControl("txtCantidadUMCPedimento");

                        // The pedimento UMC quantity must be a decimal. The error message names
                        // the part by the hyperlink text in cell 7 and quotes the bad quantity.
                        if (!decimal.TryParse(txtUMCPedimento.Text, out t_ucp))
                        {
                            string NumParte = (((System.Web.UI.WebControls.HyperLink)(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[7].Controls[0])).Text);
                            commonMessages.Add(LocRM.GetString("CantidadUMCPedimentoInvalida").Replace("#NumeroParteCompania#", NumParte).Replace("#CantidadUMCPedimento#", txtUMCPedimento.Text));
                            DesplegarPartidasResumen();
                            ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                            return;
                        }

                        t_ucp = Decimal.Parse(txtUMCPedimento.Text.Trim());

                        // The pedimento unit comes from the row's cmbUMCPredimento; its value is
                        // parsed as is, with no "-1" check.
                        DropDownList cmbUMCPredimento = (DropDownList)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[11].FindControl("cmbUMCPredimento");
                        t_vu = Int32.Parse(cmbUMCPredimento.SelectedValue);



                        #region get value for factor

                        // Labels in cell 37 hold the original unit, original quantity and
                        // suggested unit. The hidden field flags whether the suggestion may be
                        // overwritten.
                        Label lblOriginalIdUnit = (Label)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[37].FindControl("lblOriginalIdUnit");
                        Label lblOriginalQty = (Label)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[37].FindControl("lblOriginalQty");
                        Label lblUnitSuggested = (Label)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[37].FindControl("lblUnitSuggested");
                        HiddenField hdUpdateSuggested = (HiddenField)this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[37].FindControl("hdUpdateSuggested");

                        // Both quantities are parsed without TryParse, so the original-quantity
                        // label must hold a number.
                        decimal t_uc_pedimento = decimal.Parse(txtUMCPedimento.Text);
                        decimal t_uc_original = decimal.Parse(lblOriginalQty.Text);

                        // Builds a unit conversion for this part and customs broker, from the
                        // original unit to the pedimento unit.
                        ConversionesUnidadesMedidaBLL ConversionesUnidadesMedidaMng = new ConversionesUnidadesMedidaBLL(getLoginInfo());
                        ConversionesUnidadesMedida objConversion = new ConversionesUnidadesMedida();
                        objConversion.IdParte = IdComExp;
                        objConversion.IdCustomsBroker = Int32.Parse(this.txtIdEntidadDespacho.Value);
                        objConversion.IdUnidadOrigen = Int32.Parse(lblOriginalIdUnit.Text);
                        objConversion.IdUnidadDestino = t_vu;

                        // Factor = original quantity ÷ pedimento quantity. For example, 10
                        // original pieces declared as 4 pedimento units gives 2.5. A zero or
                        // negative pedimento quantity stores factor 0 to avoid division by zero.
                        if (t_uc_pedimento > 0)
                        {
                            objConversion.Factor = t_uc_original / t_uc_pedimento;
                        }
                        else
                        {
                            objConversion.Factor = 0;
                        }
                        objConversion.Activo = true;

                        //validate if original unit is different than unit selected, in this case, insert or update conversion unit
                        if (lblUnitSuggested.Text != String.Empty)
                        {
                            int idUnitSuggested = Int32.Parse(lblUnitSuggested.Text);
                            if (idUnitSuggested != t_vu && hdUpdateSuggested.Value == "1")
                            {
                                ConversionesUnidadesMedidaMng.SetCustomsBrokerConversion(objConversion);
                            }

                        }
                        else
                        {
                            ConversionesUnidadesMedidaMng.SetCustomsBrokerConversion(objConversion);
                        }

                        #endregion get value for factor

                        // Rows with a pedimento quantity of 0 or less are not applied, though the
                        // conversion above has already been saved for them.
                        if (t_ucp > 0)
                        {
                            FacturaDetalle objFD = new FacturaDetalle();

                            FacturaDetalleBLL FacDetMang = new FacturaDetalleBLL(getLoginInfo());
                            ResultDischargeBLL resDischBLL = new ResultDischargeBLL(getLoginInfo());
                            ResultNotDischargeBLL resNotDischBLL = new ResultNotDischargeBLL(getLoginInfo());

                            IList<ResultDischarge> lstResDischarge = new List<ResultDischarge>();
                            IList<ResultNotDischarge> lstResNotDischarge = new List<ResultNotDischarge>();
                            IList<FacturaDetalle> lstFacturaDetalles = new List<FacturaDetalle>();

                            //getting value of quantity UMP and Current quantity for the restriction "21"
                            if (Request.QueryString["IdTipoOperacion"].ToString() == "2")
                            {
                                objFD = FacDetMang.SelectFacturaDetalleIdDetalleFactura(IdDetFactConsol);
                                decimal oCantidadUMP = objFD.CantidadUMP;
                                decimal oCurrentQuantity = objFD.CurrentQuantity;

                                bool bIsForVirtualOperation = false;
                                int iPartialShipmentDetailId = -1;
                                // A positive partial-shipment detail id in cell 41 marks the row
                                // as a virtual operation, which sets the last argument of
                                // AplicarDetallePrepedimento2.
                                if (int.TryParse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[41].Text.Trim(), out iPartialShipmentDetailId) && iPartialShipmentDetailId > 0)
                                {
                                    bIsForVirtualOperation = true;
                                }

                                intResult = clsPrepedimento.AplicarDetallePrepedimento2(sConnectionString, IdPedimento, 0, IdFactura,
                                  IdDetalleFactura, IdDetFactConsol, t_part, Int32.MinValue,
                                  IdComExp, t_ucp, t_utm, t_vu, t_doc,
                                  t_dossi, t_nf, t_pu, t_em, t_mv, t_fa,
                                  t_ps2, t_pu2, t_ttu, t_tp, t_ta,
                                  t_dt, t_ap, t_em2, tc, this.ViewState["IdTipoOperacion"].ToString(), t_um, t_upt, t_uc, t_ps, oCantidadUMP, oCurrentQuantity, false, bIsForVirtualOperation);

                                // After the apply, that partial-shipment detail is pointed at this
                                // prepedimento and at the detail id just returned in intResult.
                                if (int.TryParse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[41].Text.Trim(), out iPartialShipmentDetailId) && iPartialShipmentDetailId > 0)
                                {
                                    PartialShipmentDetailBLL p_bll = new PartialShipmentDetailBLL(getLoginInfo());
                                    PartialShipmentDetail p = p_bll.Select(iPartialShipmentDetailId);
                                    p.IdPrepedimento = IdPedimento;
                                    p.IdDetallePrepedimento = intResult;
                                    p_bll.Update(p);
                                }

                                //get the result of items Not Discharge
                                lstResNotDischarge = resNotDischBLL.SelectResultNotDischarge(IdDetFactConsol);
                                lstResDischarge = resDischBLL.SelectResultDischarge(IdDetFactConsol);

                                //update result adding the customs detail id related
                                if (lstResDischarge.Count > 0)
                                {
                                    // Only results for this invoice detail that are not yet linked
                                    // (detail id 0) get the new detail and prepedimento ids, so
                                    // already-linked results are left as they are.
                                    foreach (ResultDischarge item in lstResDischarge)
                                    {
                                        if (item.IdOutputInvoiceDetail == IdDetFactConsol)
                                        {
                                            if (item.IdOutputCustomsFormDetail == 0)
                                            {
                                                item.IdOutputCustomsFormDetail = intResult;
                                                item.IdOutputCustomsForm = IdPedimento;
                                                resDischBLL.UpdateResultDischarge(item);
                                            }
                                        }
                                    }
                                }

                                if (lstResNotDischarge.Count > 0)
                                {
                                    foreach (ResultNotDischarge item in lstResNotDischarge)
                                    {
                                        if (item.IdInvoiceDetail == IdDetFactConsol)
                                        {
                                            // Not-discharge results count as unlinked when their
                                            // detail id is 0 or null; they receive only the detail
                                            // id.
                                            if (item.IdCustomsFormDetail == 0 || item.IdCustomsFormDetail == null)
                                            {
                                                item.IdCustomsFormDetail = intResult;
                                                resNotDischBLL.UpdateResultNotDischarge(item);
                                            }
                                        }
                                    }
                                }

                            }
                            //if the operation is not a consolidate
                            else
                            {

                                // Same virtual-operation detection as in the operation-type-"2"
                                // branch.
                                bool bIsForVirtualOperation = false;
                                int iPartialShipmentDetailId = -1;
                                if (int.TryParse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[41].Text.Trim(), out iPartialShipmentDetailId) && iPartialShipmentDetailId > 0)
                                {
                                    bIsForVirtualOperation = true;
                                }

                                // Same apply call as the other branch, except decimal.MinValue
                                // replaces the UMP and current quantities.
                                intResult = clsPrepedimento.AplicarDetallePrepedimento2(sConnectionString, IdPedimento, 0, IdFactura,
                                    IdDetalleFactura, IdDetFactConsol, t_part, Int32.MinValue,
                                    IdComExp, t_ucp, t_utm, t_vu, t_doc,
                                    t_dossi, t_nf, t_pu, t_em, t_mv, t_fa,
                                    t_ps2, t_pu2, t_ttu, t_tp, t_ta,
                                    t_dt, t_ap, t_em2, tc, this.ViewState["IdTipoOperacion"].ToString(), t_um, t_upt, t_uc, t_ps, decimal.MinValue, decimal.MinValue, false, bIsForVirtualOperation);


                                // Links the partial-shipment detail to the new prepedimento
                                // detail, as in the other branch.
                                if (int.TryParse(this.grdDetalleTrafico.Items[idxCounterTrafico].Cells[41].Text.Trim(), out iPartialShipmentDetailId) && iPartialShipmentDetailId > 0)
                                {
                                    PartialShipmentDetailBLL p_bll = new PartialShipmentDetailBLL(getLoginInfo());
                                    PartialShipmentDetail p = p_bll.Select(iPartialShipmentDetailId);
                                    p.IdPrepedimento = IdPedimento;
                                    p.IdDetallePrepedimento = intResult;
                                    p_bll.Update(p);
                                }
                            }
                        }

                        // Billing RFC and bonded-warehouse ids use "-1" as "none", parsed
                        // otherwise.
                        int _IdRfcFacturacion = -1;
                        if (ddlRFCFacturacion.SelectedValue != "-1")
                            _IdRfcFacturacion = int.Parse(ddlRFCFacturacion.SelectedValue.Trim());

                        int _IdRecintoFiscalizado = -1;
                        if (ddlRecintoFiscalizado.SelectedValue != "-1")
                            _IdRecintoFiscalizado = int.Parse(ddlRecintoFiscalizado.SelectedValue.Trim());


                        // Gross weight and package totals are recalculated for the whole
                        // prepedimento after each checked row.
                        clsPrepedimento.UpdateCalcularPesoBrutoyBultos(sConnectionString, IdPedimento);
                    }
                }


                #endregion

                // Payment forms are saved only when the partidas grid has rows.
                if (grdPartidas.Items.Count > 0) GuardarFormasPago();

                // After all rows are applied, the material return rule runs for the prepedimento,
                // then the summary and details are redisplayed.
                objPedimentoBLL.ApplyMaterialReturnRule(IdPedimento);

                DesplegarPartidasResumen();

                DesplegarDetalles();

                #region Habilitar caja de texto de justificación de rectificación
                // The rectification reason box and apply button are enabled only when
                // rectification history exists.
                if (this.grdHistorialRectificacion.Items.Count > 0)
                {
                    txtMotivoRectificacion.Enabled = true;
                    btnAplicarRectificacion.Enabled = true;
                }
                #endregion

                btnImagen.Visible = true;

                #region HatPost
                // Sends the notification named by accion_log for the id in ViewState, then records
                // the audit. The authorization buttons and flyout are hidden, both by visibility
                // and by display.
                EnviarNotificacion(accion_log, Int32.Parse(this.ViewState["IdPrepedimento"].ToString()));
                ActualizarAuditoria(IdPedimento);
                btnAutorizar.Visible = false;
                btnAuthorizeNotClosed.Visible = false;
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "none");
                #endregion

                //* Desplegar o x botones e input para grouping de items.
                EnableOrDisable_btnGroupItems(IdPedimento);

                //* Actualizar grididview de descargos y validar si se debe cambiar el color de fondo del TextBox AplicarCantidadDescargo's
                DesplegarDescargos(IdPedimento);

                // this function is invoke whenever the user clicks the button new_ped
                if (this.EsPedimentoNuevo && IdPedimento > 0 && this.IdTipoOperacion > 0)
                {
                    // A new pedimento that now has an id and an operation type is redirected to
                    // its own form.
                    RedirectToPrepedimentoForm(IdPedimento, this.IdTipoOperacion);
                }

                // set visibility to validator button
                SetVisibilityValidatorButton();

                // Reapplies the virtual-operation configuration using the page's IdPrepedimento
                // property.
                ConfiguratePedimentoForVirtualOperation(this.IdPrepedimento);
            }
            catch (SupplyTrack.BLL.SATPedimentoBLL.WarningActualNeedsConfirmation ex)
            {
                // Builds a client confirm listing the current and original patent, pedimento and
                // customs office. If the user accepts, ConfirmedCreateImpoExpoFormByUser runs in
                // the browser.
                string script =
"var rs = confirm('" + Resources.SupplyTrack.WarningActualNeedsConfirmation
    .Replace("#PatenteActual#", ex.PatenteActual)
    .Replace("#PedimentoActual#", ex.PedimentoActual)
    .Replace("#AduanaActual#", ex.AduanaActual)
    .Replace("#PatenteOriginal#", ex.PatenteOriginal)
    .Replace("#PedimentoOriginal#", ex.PedimentoOriginal)
    .Replace("#AduanaOriginal#", ex.AduanaOriginal)// confirmation message
+ "');if(rs){ConfirmedCreateImpoExpoFormByUser();}";
                // Removes line breaks followed by indentation so the message fits inside the
                // single-quoted JavaScript string literal.
                script = script.Replace("\r\n      ", "").Replace("\r\n    ", "");
                // Registers the dialog to run on page load. The return skips the shared tail, so
                // the grid stays as entered.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "confirmationMSG", script, true);
                return;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // SQL errors are logged before being translated into a user message.
                SupplyTrack.Objects.ErrorLog.Insert(sqlEx);

                // A message containing "BLL310" is shown as its resource text, which is also
                // assigned to the validator's ErrorMessage.
                if (sqlEx.Message.Contains("BLL310"))
                {
                    commonMessages.Add(custError.ErrorMessage = Resources.Errors.BLL310);
                }
                else
                {
                    // The SQL error number is converted to EnumSqlErrors. Only the timeout member
                    // gets its own message; every other number is translated by
                    // getSupplyTrackErrorMessage.
                    EnumSqlErrors sqlError;
                    Enum.TryParse<EnumSqlErrors>(sqlEx.Number.ToString(), out sqlError);
                    switch (sqlError)
                    {
                        case EnumSqlErrors.SqlServerTimeout:
                            commonMessages.Add(SupplyTrack.Properties.Resources.TimeoutMessage);
                            break;

                        default:
                            commonMessages.Add(getSupplyTrackErrorMessage(sqlEx.Message));
                            break;
                    }
                }
            }
            catch (SupplyTrackValidationException svex)
            {
                // Validation exceptions are logged with the login info, and their text is
                // translated for display.
                BLL.ErrorLogBLL.InsertErrorLog(svex, getLoginInfo());
                commonMessages.Add(getSupplyTrackErrorMessage(svex.Message));
            }

            // Reached after success or after an SQL or validation error, but not after early
            // returns inside the try. The traffic grid is emptied and hidden, and the details
            // panel is refreshed.
            grdDetalleTrafico.DataSource = null;
            grdDetalleTrafico.DataBind();
            grdDetalleTrafico.Visible = false;

            this.tblGrdDetalleTrafico.Visible = false;

            this.upDetails.Update();

            // Triggers processing of HTS codes created automatically while this form was saved.
            FraccionBLL manFormat = new FraccionBLL(getLoginInfo());
            manFormat.TriggerImportExportFormHTSCodeAutomaticallyCreated();

            // Shows the collected messages, then refreshes button states.
            showMassage(commonMessages);
            StatusButtonsSTCB();

            // The view and link-invoices buttons depend on the summary grid having rows.
            if (grdPartidasResumen.Items.Count > 0)
            {
                btnVerPartidas.Visible = true;
                btnLigarFacturas.Visible = true;
            }
            else
            {
                btnVerPartidas.Visible = false;
                btnLigarFacturas.Visible = false;
            }

            #region TF74844 Ultron: Apply Partidas button is only available if pedimento has details.
            // The apply and create partidas buttons depend on the prepedimento having details.
            // Apply also requires the "1703" role; without details, link invoices is hidden as
            // well.
            if (objPedimentoBLL.HasDetails(IdPrepedimento))
            {
                if (new SecurityBLL(Objects.LoginInfo.CurrentLoginInfo).IsInRole("1703"))
                {
                    this.btnAplicarPartida.Visible = true;
                }
                this.btnCreatePartidas.Visible = true;
            }
            else
            {
                this.btnAplicarPartida.Visible = false;
                this.btnCreatePartidas.Visible = false;
                this.btnLigarFacturas.Visible = false;
            }
            #endregion


            // Load Calculates
            PedimentoBLL objCalcularIncrementablesBLL = new PedimentoBLL(getLoginInfo());
            // objShippingMark is created but not read again within this method.
            Pedimento objShippingMark = new Pedimento();
            Pedimento objPedimento = new Pedimento();
            // Recalculates the incrementables, weight and packages for the prepedimento and writes
            // them back into the labels and boxes read at the start of the next click.
            objPedimento = objCalcularIncrementablesBLL.CalcularIncrementablesXPedimento(this.IdPrepedimento);

            if (objPedimento != null)
            {

                this.lblSegurosTxt.Text = objPedimento.Seguros.ToString();
                this.lblFletesTxt.Text = objPedimento.Fletes.ToString();
                this.lblEmbalajesTxt.Text = objPedimento.Embalajes.ToString();
                this.lblOtrosIncrementablesTxt.Text = objPedimento.OtrosIncrementables.ToString();
                this.txtValorSegurosValue.Text = objPedimento.ValorSeguros.ToString();
                this.txtPesoBrutoTxt.Text = objPedimento.PesoBruto.ToString();
                this.txtBulksTxt.Text = objPedimento.Bulks.ToString();

                // The code panel is refreshed only when a result came back.
                UpdatePanelCode.Update();
            }

            // Audit is recorded again with the page's IdPrepedimento after the recalculation.
            ActualizarAuditoria(this.IdPrepedimento);
        }
    }
}
