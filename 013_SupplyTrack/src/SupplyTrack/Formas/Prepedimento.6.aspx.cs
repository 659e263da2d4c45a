/*
 * Saves a customs-form header when the user applies it: it checks and fills the header inputs,
 * turns every form control into a typed value, and passes them all in one call to
 * clsPrepedimento.AplicarPrepedimento, which returns the record id. Before the save it may
 * generate the reference and number, resolve the operating entity, dispatch entity and goods
 * location, and check the form key, duplicate numbers and rectification rules. When a GLOSA query
 * value is present, the comma-separated fields it carries drive extra checks against SAT data and
 * an import after the save. Errors go to the custError validator or to showMassage and end the
 * handler early. State moves between postbacks through ViewState["IdPrepedimento"],
 * IdPrepedimentoSession and hidden fields; on success the handler redirects to the page for the
 * saved id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using MELTEMEX.SupplyTrack.Clases;
using Obout.ComboBox;
using System.Globalization;
using System.Net.Mail;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Text;
using System.Xml.XPath;
using System.Resources;
using System.Net.Security;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Encabezado
        /// <summary>
        /// Handles the header "apply" button for both new and existing records. Each failed check
        /// sets a message and returns before anything is saved. The save happens only near the end,
        /// so no partial record is written when an earlier check fails.
        /// </summary>
        protected void btnAplicarEncabezado_Click(object sender, EventArgs e)
        {
            // Collects the messages passed to showMassage for the rectification checks, and
            // receives the translated text of any validation exception caught at the end.
            List<string> lstMessages = new List<string>();

            // Only SupplyTrackValidationException is caught below, so parse errors or data-layer
            // exceptions thrown anywhere in this block are not handled here and reach the page's
            // normal error handling.
            try
            {
                #region EXISTING FLIE IN SAT
                // Runs for a new record (query Nuevo=1 with no id held in ViewState) or when
                // rectifying an existing form. Only in these cases are the reference and number
                // generated automatically and the hidden transport fields reset.
                if (((Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" && this.ViewState["IdPrepedimento"] == String.Empty) || (Request.QueryString["IdPedimentoRectificar"] != null)))
                {
                    // When automatic references are on, the generated reference replaces whatever
                    // the user typed and the box is locked so it cannot be changed before the
                    // save.
                    if (IsAutomaticReferenceActive)
                    {
                        FillReference(); txtReferencia.Enabled = false;
                    }

                    if (IsAutomaticNumberActive)
                    {
                        // The result has three states. True and false come from a patente the
                        // lookup found, and null means no answer for it; each state takes a
                        // different path below.
                        bool? Reemplazo;

                        // An empty patente selection is sent as -1, so the lookup still runs
                        // instead of int.Parse throwing on an empty string.
                        Reemplazo = objPedimentoBLL.IsPatenteAutorizada(int.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
                        if (Reemplazo != null)
                        {
                            if (Reemplazo.Value)
                            {
                                // A number the user already typed is kept; FillNumber is called
                                // only when the box is empty.
                                if (string.IsNullOrEmpty(txtNumero.Text))
                                {
                                    FillNumber();
                                    txtNumero.ReadOnly = true; txtNumero.Enabled = false;
                                    // FillNumber can leave the box empty. In that case the user
                                    // gets the not-generated message and the box is unlocked so
                                    // the number can be typed by hand. The return stops the save.
                                    if (string.IsNullOrEmpty(txtNumero.Text))
                                    {
                                        this.custError.ErrorMessage = Resources.SupplyTrack.NumeroAutomaticoNoGenerado;
                                        this.custError.IsValid = false;
                                        txtNumero.ReadOnly = false; txtNumero.Enabled = true;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the patente lookup gives no answer, the number is still
                            // generated, but the box is only made read-only and stays enabled,
                            // unlike the other two paths.
                            if (string.IsNullOrEmpty(txtNumero.Text))
                            {
                                FillNumber();
                                txtNumero.ReadOnly = true;
                                if (string.IsNullOrEmpty(txtNumero.Text))
                                {
                                    this.custError.ErrorMessage = Resources.SupplyTrack.NumeroAutomaticoNoGenerado;
                                    this.custError.IsValid = false;
                                    txtNumero.ReadOnly = false; txtNumero.Enabled = true;
                                    return;
                                }
                            }
                        }

                        // Covers the case where the lookup returned false. Neither branch above
                        // filled the number, so it is generated here. For true or null this check
                        // finds the number already filled and does nothing.
                        if (string.IsNullOrEmpty(txtNumero.Text))
                        {
                            FillNumber();
                            txtNumero.ReadOnly = true; txtNumero.Enabled = false;
                            if (string.IsNullOrEmpty(txtNumero.Text))
                            {
                                this.custError.ErrorMessage = Resources.SupplyTrack.NumeroAutomaticoNoGenerado;
                                this.custError.IsValid = false;
                                txtNumero.ReadOnly = false; txtNumero.Enabled = true;
                                return;
                            }
                        }
                    }

                    // Resetting these hidden fields to -1 makes the parsing further down read
                    // transport, customs office and destination from their drop-downs instead of
                    // from values left over from a previous record.
                    hdTransporteArribo.Value = hdTransporteEntrada.Value = hdTransporteSalida.Value = hdAduanaES.Value = hdDestino.Value = "-1";
                }
                #endregion

                /******* ENTIDAD OPERACION *******/
                if (txtIdImpoExpo.Value.Trim() == "")
                {
                    // An empty hidden id means the operating entity has not been resolved yet.
                    // ValidarEntidad is expected to find it from the typed number and fill the
                    // hidden id; if it fails, the handler returns without saving.
                    if (ValidarEntidad(txtNumImpoExpo, txtIdImpoExpo, "C"))
                    {
                        // The exchange rate is looked up only after the operating entity is
                        // resolved, and it uses the record id from the query string, which is null
                        // for a new record.
                        ConsultarTipoCambio(Request.QueryString["IdPrepedimento"]);
                        // Depends on ValidarEntidad having filled txtIdImpoExpo; int.Parse throws
                        // if the hidden field is still empty.
                        DesplegarDatosEntidad(lblDatosImpoExpo, int.Parse(txtIdImpoExpo.Value), txtNumImpoExpo);
                    }
                    else
                        return;
                }
                /******* ENTIDAD DESPACHO *******/
                if (txtIdEntidadDespacho.Value.Trim() == "")
                {
                    // The dispatch entity goes through the same validation with a different type
                    // code. Failure stops the save the same way.
                    if (ValidarEntidad(txtNumEntidadDespacho, txtIdEntidadDespacho, "A"))
                        DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    else
                        return;
                }
                /******* UBICACION *******/
                if (txtIdUbicacionMerc.Value.Trim() == "")
                {
                    // Resolves the goods location the same way: the hidden id is filled by
                    // validation and then read back to show the location details.
                    if (ValidarUbicacion(txtNumUbicacionMerc, txtIdUbicacionMerc))
                        DesplegarDatosUbicacion(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value.Trim()));
                    else
                        return;
                }
                // An empty number is allowed, and 7 or more characters pass. Only a length from 1
                // to 6 is rejected; for example "12345" fails and stops the save.
                if (txtNumero.Text.Trim().Length > 0 && txtNumero.Text.Trim().Length < 7)
                {
                    this.custError.ErrorMessage = LocRM.GetString("ErrorLngNoPed");
                    this.custError.IsValid = false;
                    return;
                }

                #region Validacion pedimento sustentado
                // This payment date is used only for the form-key check below. An empty box leaves
                // an empty string rather than null.
                string sAnn02FechaPago = string.Empty;
                if (txtFechaPago.Text.Trim() != string.Empty)
                    sAnn02FechaPago = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                // Asks the database whether the chosen form key is valid for this operating
                // entity, operation type and payment date. An empty first table means it is not.
                // ViewState["IdTipoOperacion"] must be set, because ToString on null throws.
                DataTable dtClave = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ValidarClavePedimento(ApplicationSettings.ConnectionString,
                                                                                                  int.Parse(txtIdImpoExpo.Value),
                                                                                                  this.ViewState["IdTipoOperacion"].ToString(),
                                                                                                  sAnn02FechaPago,
                                                                                                  int.Parse(cmbClavesPedimentos.SelectedValue)).Tables[0];

                if (dtClave.Rows.Count == 0)
                {
                    this.custError.ErrorMessage = LocRM.GetString("ClavePedimentoInvalida");
                    this.custError.IsValid = false;
                    return;
                }
                #endregion

                string sConStr = ApplicationSettings.ConnectionString;
                // int.MinValue marks "nothing selected" for these drop-downs, which show -1 when
                // empty. The data layer receives int.MinValue, not -1, for them.
                int iIdRegimen = int.MinValue;
                if (cmbRegimenes.SelectedValue != "-1")
                    iIdRegimen = int.Parse(cmbRegimenes.SelectedValue.Trim());

                int iIdClavePedimento = int.MinValue;
                if (cmbClavesPedimentos.SelectedValue != "-1")
                    iIdClavePedimento = int.Parse(cmbClavesPedimentos.SelectedValue.Trim());

                int iIdPatente = int.MinValue;
                if (cmbPatentes.SelectedValue != "-1")
                    iIdPatente = int.Parse(cmbPatentes.SelectedValue.Trim());

                int iIdAduana = int.MinValue;
                if (cmbAduanas.SelectedValue != "-1")
                    iIdAduana = int.Parse(cmbAduanas.SelectedValue.Trim());

                int iIdUbicacionPedimento = int.MinValue;
                if (cmbUbicacionPedimento.SelectedValue != "-1")
                    iIdUbicacionPedimento = int.Parse(cmbUbicacionPedimento.SelectedValue.Trim());

                int iIdPrepedimento = int.MinValue;
                // The record id comes first from ViewState; if that is blank, a positive id kept
                // in the session is used. Otherwise it stays int.MinValue, which means a new
                // record.
                if (this.ViewState["IdPrepedimento"].ToString().Trim() != "")
                    iIdPrepedimento = int.Parse(this.ViewState["IdPrepedimento"].ToString());
                else if (IdPrepedimentoSession > 0)
                    iIdPrepedimento = IdPrepedimentoSession;

                // Repeats the payment-date conversion for the value that is saved.
                string sAnn02 = string.Empty;
                if (txtFechaPago.Text.Trim() != string.Empty)
                    sAnn02 = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                // This date, like the original-form date below, defaults to null, while the other
                // dates default to an empty string; the data layer receives that difference as it
                // is.
                string sAnn50 = null;
                if (txtFechaPagoPedimentoOriginal.Text.Trim() != string.Empty)
                    sAnn50 = objPedimentoBLL.AFechaAnsi(txtFechaPagoPedimentoOriginal.Text);

                string anx2FechaPedimentoOriginal = null;
                if (txtDateOriginal.Text.Trim() != string.Empty)
                    anx2FechaPedimentoOriginal = objPedimentoBLL.AFechaAnsi(txtDateOriginal.Text);

                string anx99 = string.Empty;
                // The extraction date is sent only when the page has that feature enabled;
                // otherwise an empty string is passed even if the box has text.
                if (HaveDateExtraction)
                {
                    if (txtDateExtraction.Text.Trim() != string.Empty)
                        anx99 = objPedimentoBLL.AFechaAnsi(txtDateExtraction.Text);
                }

                // True when editing an existing record. A false value later triggers the
                // new-record steps: inserting identifiers and importing from SAT.
                bool bAddEdit = ((iIdPrepedimento == int.MinValue) ? false : true);
                bool bMultiLocation = chkMultiLocation.Checked;
                string sAnn18 = string.Empty;

                // A due date that cannot be converted becomes null instead of stopping the save,
                // while an empty label keeps an empty string.
                if (lblFechaVencimientoTxt.Text.Trim() != string.Empty)
                {
                    try
                    {
                        sAnn18 = objPedimentoBLL.AFechaAnsi(lblFechaVencimientoTxt.Text);
                    }
                    catch
                    {
                        sAnn18 = null;
                    }
                }

                // The entry date follows the same rule: null when conversion fails, empty string
                // when no date was entered.
                string sAnn06 = string.Empty;
                if (txtFechaEntrada.Text.Trim() != string.Empty)
                {
                    try
                    {
                        sAnn06 = objPedimentoBLL.AFechaAnsi(txtFechaEntrada.Text);
                    }
                    catch
                    {
                        sAnn06 = null;
                    }
                }

                // A non-default hidden value takes precedence over the drop-down. -1 in both, or a
                // value that cannot be parsed, leaves the destination at -1.
                int iIdComDestino = -1;
                if (hdDestino.Value != "-1")
                {
                    try
                    {
                        iIdComDestino = int.Parse(hdDestino.Value);
                    }
                    catch
                    {
                        iIdComDestino = -1;
                    }
                }
                else
                {
                    if (ddlComDestino.SelectedValue != "-1")
                    {
                        try
                        {
                            // NumberStyles.Any accepts signs, thousands separators and currency
                            // symbols under the current culture, so a value such as "1,234" parses
                            // as 1234.
                            iIdComDestino = int.Parse(ddlComDestino.SelectedValue, System.Globalization.NumberStyles.Any);
                        }
                        catch
                        {
                            iIdComDestino = -1;
                        }
                    }
                }

                // Entry transport, arrival transport, exit transport and the customs office below
                // all follow the destination pattern: hidden field first, then drop-down, with -1
                // on failure.
                int iIdTransEntrada = -1;
                if (hdTransporteEntrada.Value != "-1")
                {
                    try
                    {
                        iIdTransEntrada = int.Parse(hdTransporteEntrada.Value);
                    }
                    catch
                    {
                        iIdTransEntrada = -1;
                    }
                }
                else
                {
                    if (cmbClavesTransporteEntrada.SelectedValue != "-1")
                    {
                        try
                        {
                            iIdTransEntrada = int.Parse(cmbClavesTransporteEntrada.SelectedValue, System.Globalization.NumberStyles.Any);
                        }
                        catch
                        {
                            iIdTransEntrada = -1;
                        }
                    }
                }

                int iIdTransArribo = -1;
                if (hdTransporteArribo.Value != "-1")
                {
                    try
                    {
                        iIdTransArribo = int.Parse(hdTransporteArribo.Value, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        iIdTransArribo = -1;
                    }
                }
                else
                {
                    if (cmbClavesTransporteArribo.SelectedValue != "-1")
                    {
                        try
                        {
                            iIdTransArribo = int.Parse(cmbClavesTransporteArribo.SelectedValue, System.Globalization.NumberStyles.Any);
                        }
                        catch
                        {
                            iIdTransArribo = -1;
                        }
                    }
                }

                int iIdTransSalida = -1;
                if (hdTransporteSalida.Value != "-1")
                {
                    try
                    {
                        iIdTransSalida = int.Parse(hdTransporteSalida.Value, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        iIdTransSalida = -1;
                    }
                }
                else
                {
                    if (cmbClavesTransporteSalida.SelectedValue != "-1")
                    {
                        try
                        {
                            iIdTransSalida = int.Parse(cmbClavesTransporteSalida.SelectedValue, System.Globalization.NumberStyles.Any);
                        }
                        catch
                        {
                            iIdTransSalida = -1;
                        }
                    }
                }

                int iIdAduanaES = -1;
                if (hdAduanaES.Value != "-1")
                {
                    try
                    {
                        iIdAduanaES = int.Parse(hdAduanaES.Value, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        iIdAduanaES = -1;
                    }
                }
                else
                {
                    if (cmbClavesAduanaES.SelectedValue != "-1")
                    {
                        try
                        {
                            iIdAduanaES = int.Parse(cmbClavesAduanaES.SelectedValue, System.Globalization.NumberStyles.Any);
                        }
                        catch
                        {
                            iIdAduanaES = -1;
                        }
                    }
                }

                // The numeric fields below fall back to 0 when their text cannot be parsed, so a
                // bad value is saved as zero instead of stopping the save.
                decimal dAnt03PesoBruto = new decimal(0);
                if (txtPesoBrutoTxt.Text != string.Empty)
                {
                    try
                    {
                        dAnt03PesoBruto = decimal.Parse(txtPesoBrutoTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dAnt03PesoBruto = new decimal(0);
                    }
                }

                int iBulks = 0;
                if (txtBulksTxt.Text != string.Empty)
                {
                    try
                    {
                        iBulks = int.Parse(txtBulksTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        iBulks = 0;
                    }
                }

                decimal dAnt09ValorDolares = new decimal(0);
                if (lblValorDolarTxt.Text != string.Empty)
                {
                    try
                    {
                        dAnt09ValorDolares = decimal.Parse(lblValorDolarTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dAnt09ValorDolares = new decimal(0);
                    }
                }

                int iValorSeguros = 0;
                if (txtValorSegurosValue.Text != string.Empty)
                {
                    try
                    {
                        iValorSeguros = int.Parse(txtValorSegurosValue.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        iValorSeguros = 0;
                    }
                }

                // Package marks are saved exactly as typed, without trimming.
                string sMarcBult = string.Empty;
                if (txtMarcBult.Text != string.Empty)
                {
                    sMarcBult = txtMarcBult.Text;
                }

                // Observations are trimmed before saving; the catch turns any failure while
                // reading them into a validation message and stops the save.
                string sObservaciones = string.Empty;
                if (txtObservaciones.Text != string.Empty)
                {
                    try
                    {
                        sObservaciones = txtObservaciones.Text.Trim();
                    }
                    catch
                    {
                        this.custError.ErrorMessage = Resources.Errors.InvalidObservations;
                        this.custError.IsValid = false;
                        return;
                    }
                }

                decimal dIncrementablesM3 = new decimal(0);
                if (lblIncrementablesM3Txt.Text != string.Empty)
                {
                    try
                    {
                        dIncrementablesM3 = decimal.Parse(lblIncrementablesM3Txt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dIncrementablesM3 = new decimal(0);
                    }
                }

                decimal anexo14 = 0;
                if (lblValorComercialTxt.Text != string.Empty)
                {
                    try
                    {
                        anexo14 = decimal.Parse(lblValorComercialTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        anexo14 = 0;
                    }
                }

                decimal dAnt12ValorAduana = new decimal(0);
                if (lblValorAduanaTxt.Text != string.Empty)
                {
                    try
                    {
                        dAnt12ValorAduana = decimal.Parse(lblValorAduanaTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dAnt12ValorAduana = new decimal(0);
                    }
                }

                // Insurance is stored as an integer. "0.00" is mapped to 0 directly; any other
                // text must parse as a whole number, so a value with a non-zero fraction such as
                // "150.75" throws. The catch then shows the invalid-insurance message and stops
                // the save.
                int dAnt15ValorSeguros = 0;
                if (lblSegurosTxt.Text != string.Empty)
                {
                    try
                    {
                        if (lblSegurosTxt.Text == "0.00")
                            dAnt15ValorSeguros = 0;
                        else
                            dAnt15ValorSeguros = int.Parse(lblSegurosTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        this.custError.ErrorMessage = Resources.Errors.InvalidInsurance;
                        this.custError.IsValid = false;
                        return;
                    }
                }

                // Freight follows the same rule as insurance and has its own error message on
                // failure.
                int dAnt16ValorFletes = 0;
                if (lblFletesTxt.Text != string.Empty)
                {
                    try
                    {
                        if (lblFletesTxt.Text == "0.00")
                            dAnt16ValorFletes = 0;
                        else
                            dAnt16ValorFletes = int.Parse(lblFletesTxt.Text, System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        this.custError.ErrorMessage = Resources.Errors.InvalidFreight;
                        this.custError.IsValid = false;
                        return;
                    }
                }

                // Packaging and other incrementables keep only the integer part: "1,234.56" splits
                // into "1,234", which parses to 1234. Unlike insurance and freight, a parse
                // failure here becomes 0 instead of an error.
                int dAnt17ValorEmbalajes = 0;
                if (lblEmbalajesTxt.Text != string.Empty)
                {
                    string[] valort = lblEmbalajesTxt.Text.Trim().Split('.');
                    try
                    {
                        if (valort[0] == "0.00")
                            dAnt17ValorEmbalajes = 0;
                        else
                            dAnt17ValorEmbalajes = int.Parse(valort[0], System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dAnt17ValorEmbalajes = 0;
                    }
                }

                int dAnt18ValorOtros = 0;
                if (lblOtrosIncrementablesTxt.Text != string.Empty)
                {
                    string[] valort = lblOtrosIncrementablesTxt.Text.Trim().Split('.');
                    try
                    {
                        if (valort[0] == "0.00")
                            dAnt18ValorOtros = 0;
                        else
                            dAnt18ValorOtros = int.Parse(valort[0], System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        dAnt18ValorOtros = 0;
                    }
                }

                float dTipoCambio = -1;
                // If parsing fails, TryParse sets the out value to 0, so the -1 set above never
                // reaches the save.
                float.TryParse(txtTipoCambio.Text.Trim(), out dTipoCambio);

                string referenciaPed = string.Empty;
                if (!string.IsNullOrEmpty(txtNumero.Text))
                {
                    referenciaPed = txtNumero.Text.Trim();
                }

                #region Validar si existe el archivo SAT
                // The duplicate-number check runs only for new records. A match on number,
                // patente, customs office and operation type stops the save and puts the number
                // into the message.
                if (iIdPrepedimento == int.MinValue)
                {
                    PedimentoBLL BLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                    if (BLL.IsPedimentoRepeated(referenciaPed, iIdPatente, iIdAduana, this.ViewState["IdTipoOperacion"].ToString()))
                    {
                        this.custError.ErrorMessage = Resources.SupplyTrack.PedimentoNumberAlreadyExist.Replace("#PedimentoNumber#",
                            referenciaPed);
                        this.custError.IsValid = false;
                        return;
                    }
                }

                // The GLOSA value is split on commas. As used below, field 0 is the file id, field
                // 1 the form number, field 2 the patente and field 3 the customs office. At least
                // four fields are needed, or indexing throws.
                if (Request.QueryString["GLOSA"] != null)
                {
                    string[] Campos = Request.QueryString["GLOSA"].Split(',');
                    SATPedimento PedimentoActual = new SATPedimento();
                    SATPedimentoRectificacion Rectificacion = new SATPedimentoRectificacion();
                    SATPedimentoBLL BLL = new SATPedimentoBLL(SupplyTrackPage.getLoginInfo());
                    string strMessage = null;

                    // Searches the SAT data for the form named in GLOSA. If none is found, the
                    // rectification checks are skipped entirely.
                    PedimentoActual = BLL.SearchPedimento(Campos[2], Campos[3], Campos[1]);
                    if (PedimentoActual != null)
                    {
                        // If a rectification already exists for that SAT form, it is checked
                        // against the current number. A failed check shows the error and stops the
                        // save; a passed check only adds a success message.
                        Rectificacion = BLL.GetPedimentoRectificacion(PedimentoActual.IdSATPedimento);
                        if (Rectificacion != null)
                        {
                            Rectificacion.PedimentoActual = Campos[1];
                            if (objPedimentoBLL.ValidarRectificacion(Rectificacion, out strMessage))
                            {
                                lstMessages.Add(string.Format(Resources.SupplyTrack.ExistingRectificationSuccess, Campos[3], Campos[2], Campos[1]));
                            }
                            else
                            {
                                lstMessages.Add(string.Format(Resources.SupplyTrack.ExistingRectificationError, Campos[3], Campos[2], Campos[1]));
                                this.showMassage(lstMessages);
                                return;
                            }
                        }
                        else
                        {
                            Rectificacion = new SATPedimentoRectificacion();
                            SATPedimentoParams param = new SATPedimentoParams();
                            param.NumeroPedimento = Campos[1];
                            param.Aduana = Campos[3];
                            param.Patente = Campos[2];
                            Rectificacion = null;
                            #region CreateRectificacionFromSAT
                            if (Rectificacion != null)
                            {
                                SATPedimentoFinder finder = new SATPedimentoFinder();
                                IList<SATPedimento> SATPedimentoMLs = BLL.SearchPedimentos(finder);
                                if (SATPedimentoMLs.Count > 0)
                                {
                                    Rectificacion = new SATPedimentoRectificacion();
                                    Rectificacion.PatenteAduanalOriginal = SATPedimentoMLs[0].PatenteAduanal;
                                    Rectificacion.SeccionAduaneraDespachoOriginal = SATPedimentoMLs[0].AduanaDespacho;
                                    Rectificacion.NumeroPedimentoOriginal = SATPedimentoMLs[0].NumeroPedimento;
                                    Rectificacion.PedimentoActual = SATPedimentoMLs[0].NumeroPedimento;
                                    if (objPedimentoBLL.ValidarRectificacion(Rectificacion, out strMessage))
                                    {
                                        lstMessages.Add(string.Format(Resources.SupplyTrack.ExistingRectificationSuccess, Campos[3], Campos[2], Campos[1]));
                                    }
                                    else
                                    {
                                        lstMessages.Add(string.Format(Resources.SupplyTrack.ExistingRectificationError, Campos[3], Campos[2], Campos[1]));
                                        this.showMassage(lstMessages);
                                        return;
                                    }
                                }
                            }
                            #endregion
                        }
                        //Consultando que no se rectifique un pedimento que ya fue rectificad
                        bool AddEdit = true;
                        if (Request.Form[postEventArgumentID] != null && Request.Form[postEventArgumentID] != string.Empty)
                        {
                            AddEdit = true;
                        }
                        // Stops the save when the form named in GLOSA has already been rectified,
                        // and shows the error built from its customs office, patente and number.
                        if (objPedimentoBLL.isRectificado(new Pedimento()
                        {
                            PatenteAduanalOriginal = Campos[2],
                            NumeroPedimentoOriginal = Campos[1],
                            AduanaSeccionOriginal = Campos[3]

                        }, AddEdit))
                        {
                            string sError = string.Format(Resources.SupplyTrack.ErrorExistRectification, Campos[3], Campos[2], Campos[1]);
                            List<string> Errores = new List<string>();
                            Errores.Add(sError);
                            showMassage(Errores);
                            return;
                        }
                    }
                }


                #endregion


                /******* Validar unidad de medida carga a SAT *******/
                if (Request.QueryString["GLOSA"] != null)
                {
                    SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(SupplyTrackPage.getLoginInfo());
                    string[] Campos = Request.QueryString["GLOSA"].Split(',');
                    SATPedimentoParams param = new SATPedimentoParams
                    {
                        NumeroPedimento = Campos[1],
                        Patente = Campos[2],
                        Aduana = Campos[3]
                    };

                    #region UMFromSAT
                    if (!objSATPedimentoBLL.IsValidUOMOfficialAnnex22(param))
                    {
                        string strMessageUOM = objSATPedimentoBLL.GenerateMessageUOMAnnex22(param);
                        throw new SupplyTrackValidationException(strMessageUOM);
                    }
                    #endregion
                }

                #region DetectSATSource
                // Guarantees hdCreatedBy holds exactly one character, because Convert.ToChar in
                // the save call needs that. "G" survives once set; any other non-empty value
                // becomes "U"; an empty value becomes "G" when GLOSA is present and "U" otherwise.
                if (hdCreatedBy.Value != "")
                {
                    if (hdCreatedBy.Value != "G")
                    {
                        hdCreatedBy.Value = "U";
                    }
                }
                else
                {
                    hdCreatedBy.Value = Request.QueryString["GLOSA"] != null ? "G" : "U";
                }
                #endregion

                // idfile stays -1 unless GLOSA contains "ISP". The number is read starting three
                // characters after the first 'I' in the string, so when that 'I' starts "ISP42",
                // idfile becomes 42.
                int idfile = -1;
                if (Request.QueryString["GLOSA"] != null)
                {
                    string dataSAT = Request.QueryString["GLOSA"].ToString();

                    if (dataSAT.Contains("ISP"))
                    {
                        idfile = int.Parse(dataSAT.Substring(dataSAT.IndexOf('I') + 3,
                            dataSAT.Length - (dataSAT.IndexOf('I') + 3)).ToString());
                    }
                }

                // Convert.ToInt32 returns 0 for a missing query value, so the null check never
                // fires. A zero, missing or "0" id is what turns into null, meaning "no form to
                // rectify".
                int? IdPedimentoRectificar = Convert.ToInt32(Request.QueryString["IdPedimentoRectificar"]);
                if (IdPedimentoRectificar != null && IdPedimentoRectificar == 0)
                {
                    IdPedimentoRectificar = null;
                }

                PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());

                #region ExchangeRate
                // Reads the exchange rate already stored before the save overwrites it. The
                // comparison after the save depends on this order.
                float _dEER = 0;
                if (this.ViewState["IdPrepedimento"].ToString().Trim() != "")
                {
                    iIdPrepedimento = int.Parse(this.ViewState["IdPrepedimento"].ToString());
                    _dEER = (float)pedimentoBLL.GetExchangeRate(iIdPrepedimento);
                }
                #endregion

                string PartnerPedimentoNumber = txtPartnerPedimentoNumber.Text.Trim();
                bool UseElectronicPayment = false;
                // A new record takes the electronic-payment default from the company settings; an
                // existing one keeps what the checkbox shows.
                if (Request.QueryString["Nuevo"] == "1")
                {
                    SupplyTrack.Objects.Settings objSettingsMDL = new SupplyTrack.Objects.Settings();
                    SupplyTrack.BLL.SettingsBLL objSettingsBLL = new SupplyTrack.BLL.SettingsBLL(SupplyTrackPage.getLoginInfo());
                    objSettingsMDL = objSettingsBLL.SelectCompany(SupplyTrackPage.getLoginInfo().IdCompany);
                    UseElectronicPayment = objSettingsMDL.UseElectronicPayment;
                }
                else
                {
                    UseElectronicPayment = chkElectronicPayment.Checked;
                }
                // Marks the form as a rectification when the selected key's text is "R1".
                bool ClaveRectificado = (cmbClavesPedimentos.SelectedItem.ToString() == "R1" ? true : false);

                if (Request.QueryString["GLOSA"] != null)
                {
                    // For SAT-based records, a non-zero key returned here replaces the selected
                    // key and forces the rectification flag. If the combo cannot select that
                    // value, the exception is ignored and the new key is still saved.
                    int NewTClave = GetTClaveTipoPedimento();
                    if (NewTClave != 0)
                    {
                        ClaveRectificado = true;
                        iIdClavePedimento = NewTClave;
                        try
                        {
                            cmbClavesPedimentos.SelectedValue = NewTClave.ToString();
                        }
                        catch { }
                    }
                }

                // Unlike the selections above, billing RFC and bonded warehouse use -1 rather than
                // int.MinValue for "nothing selected".
                int iIdRFCFacturacion = -1;
                if (ddlRFCFacturacion.SelectedValue != "-1")
                    iIdRFCFacturacion = int.Parse(ddlRFCFacturacion.SelectedValue.Trim());

                int iIdRecintoFiscalizado = -1;
                if (ddlRecintoFiscalizado.SelectedValue != "-1")
                    iIdRecintoFiscalizado = int.Parse(ddlRecintoFiscalizado.SelectedValue.Trim());

                // Saves the header in a single call and returns the record id; a positive id means
                // success. The entity, location and dispatch details are sent from hidden fields
                // filled when those entities were shown, and every hidden id parsed with int.Parse
                // must hold an integer, or a FormatException escapes this handler.
                iIdPrepedimento = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarPrepedimento(sConStr,
                                                                                             iIdPrepedimento,
                                                                                             this.ViewState["IdTipoOperacion"].ToString(),
                                                                                             txtReferencia.Text.Trim(),
                                                                                             int.Parse(txtIdImpoExpo.Value),
                                                                                             int.Parse(txtIdEntidadDespacho.Value),
                                                                                             int.Parse(txtIdUbicacionMerc.Value),
                                                                                             dTipoCambio,
                                                                                             cheActivo.Checked,
                                                                                             referenciaPed,
                                                                                             iIdClavePedimento,
                                                                                             iIdRegimen,
                                                                                             iIdPatente,
                                                                                             iIdAduana,
                                                                                             sAnn02,
                                                                                             iIdUbicacionPedimento,
                                                                                             anx99,
                                                                                             bMultiLocation,
                                                                                             iIdComDestino,
                                                                                             iIdTransEntrada,
                                                                                             iIdTransArribo,
                                                                                             iIdTransSalida,
                                                                                             iIdAduanaES,
                                                                                             sAnn06,
                                                                                             dAnt03PesoBruto,
                                                                                             iBulks,
                                                                                             UseElectronicPayment,
                                                                                             dAnt09ValorDolares,
                                                                                             sAnn18,
                                                                                             sObservaciones,
                                                                                             dIncrementablesM3,
                                                                                             anexo14,
                                                                                             dAnt12ValorAduana,
                                                                                             iValorSeguros,
                                                                                             dAnt15ValorSeguros,
                                                                                             dAnt16ValorFletes,
                                                                                             dAnt17ValorEmbalajes,
                                                                                             dAnt18ValorOtros,
                                                                                             sMarcBult,
                                                                                             hdfEntidadOperacionRazonSocial.Value,
                                                                                             hdfEntidadOperacionNumeroEntidad.Value,
                                                                                             hdfEntidadOperacionRFC.Value,
                                                                                             hdfEntidadOperacionTelefono.Value,
                                                                                             hdfEntidadOperacionContacto.Value,
                                                                                             hdfEntidadOperacionEmail.Value,
                                                                                             int.Parse(hdfEntidadOperacionIdPais.Value),
                                                                                             int.Parse(hdfEntidadOperacionIdEstado.Value),
                                                                                             hdfEntidadOperacionEstado.Value,
                                                                                             int.Parse(hdfEntidadOperacionIdCiudad.Value),
                                                                                             hdfEntidadOperacionCiudad.Value,
                                                                                             hdfEntidadOperacionCurp.Value, // Curp EO
                                                                                             hdfEntidadOperacionCodigoPostal.Value,
                                                                                             hdfUbicacionMercanciaNumeroUbicacion.Value,
                                                                                             hdfUbicacionMercanciaTipoUbicacion.Value,
                                                                                             hdfUbicacionMercanciaDescripcion.Value,
                                                                                             hdfUbicacionMercanciaDireccion.Value,
                                                                                             hdfUbicacionMercanciaCP.Value,
                                                                                             int.Parse(hdfUbicacionMercanciaIdPais.Value),
                                                                                             int.Parse(hdfUbicacionMercanciaIdEstado.Value),
                                                                                             hdfUbicacionMercanciaEstado.Value,
                                                                                             int.Parse(hdfUbicacionMercanciaIdCiudad.Value),
                                                                                             hdfUbicacionMercanciaCiudad.Value,
                                                                                             hdfUbicacionPedimentoNumeroUbicacion.Value,
                                                                                             hdfUbicacionPedimentoTipoUbicacion.Value,
                                                                                             hdfUbicacionPedimentoDescripcion.Value,
                                                                                             hdfUbicacionPedimentoDireccion.Value,
                                                                                             hdfUbicacionPedimentoCP.Value,
                                                                                             int.Parse(hdfUbicacionPedimentoIdPais.Value),
                                                                                             int.Parse(hdfUbicacionPedimentoIdEstado.Value),
                                                                                             hdfUbicacionPedimentoEstado.Value,
                                                                                             int.Parse(hdfUbicacionPedimentoIdCiudad.Value),
                                                                                             hdfUbicacionPedimentoCiudad.Value,
                                                                                             hdfEntidadDespachoRazonSocial.Value,
                                                                                             hdfEntidadDespachoNumeroEntidad.Value,
                                                                                             hdfEntidadDespachoRFC.Value,
                                                                                             hdfEntidadDespachoDireccion.Value,
                                                                                             hdfEntidadDespachoTelefono.Value,
                                                                                             hdfEntidadDespachoContacto.Value,
                                                                                             hdfEntidadDespachoEmail.Value,
                                                                                             int.Parse(hdfEntidadDespachoIdPais.Value),
                                                                                             int.Parse(hdfEntidadDespachoIdEstado.Value),
                                                                                             hdfEntidadDespachoEstado.Value,
                                                                                             int.Parse(hdfEntidadDespachoIdCiudad.Value),
                                                                                             hdfEntidadDespachoCiudad.Value,
                                                                                             hdfEntidadDespachoCodigoPostal.Value,
                                                                                             hdfAgenteNombre.Value,
                                                                                             hdfAgenteRFC.Value,
                                                                                             hdfAgenteCurp.Value,
                                                                                             hdfEntidadOperacionStreet.Value, // Street and number
                                                                                             hdfEntidadOperacionExtNumber.Value, // ExtNumber
                                                                                             hdfEntidadOperacionIntNumber.Value, // IntNumber
                                                                                             hdfEntidadOperacionNeighborhood.Value, // Neighborhood
                                                                                             Convert.ToChar(hdCreatedBy.Value),
                                                                                             IdPedimentoRectificar,
                                                                                             anx2FechaPedimentoOriginal,
                                                                                             PartnerPedimentoNumber,
                                                                                             SupplyTrackPage.getLoginInfo().Login,
                                                                                             ClaveRectificado,
                                                                                             sAnn50,
                                                                                             idfile,
                                                                                             iIdRFCFacturacion,
                                                                                             iIdRecintoFiscalizado
                                                                                             );

                // The session id is updated even when the save returns a non-positive id.
                IdPrepedimentoSession = iIdPrepedimento;
                if (iIdPrepedimento > 0)
                {
                    // Marks the form number as used, so automatic numbering can account for it.
                    new NumeroPedimentoDMLBLL(SupplyTrackPage.getLoginInfo()).NumeroPedimentoUsado(iIdPrepedimento);
                    // If a previous exchange rate existed and the new one differs, the values of
                    // the record's line items are recalculated. For example, a stored 17.5 and a
                    // new 18.2 trigger the update; a first save with no stored rate (0) does not.
                    if (_dEER != dTipoCambio && _dEER > 0)
                    {
                        pedimentoBLL.ST_ActualizarValoresPartidasXPedimento(iIdPrepedimento);
                    }

                    // After a successful save the header is locked, and the buttons for simplified
                    // entry and adding detail lines appear.
                    this.InHabilitarEncabezado();
                    txtIdPrepedimento.Value = iIdPrepedimento.ToString();
                    this.btnSimplified.Visible = true;
                    this.btnAgregarDetalle.Visible = true;

                    #region validarFirma
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

                    Pedimento ped = null;

                    // Consolidated records are marked as such before the signature and remesa
                    // logic below, which branches on the same flag.
                    if (Consolidado)
                    {
                        objPedimentoBLL.UpdatePedimentoToConsolidado(iIdPrepedimento);
                    }


                    LogActionBLL antes = new LogActionBLL(SupplyTrackPage.getLoginInfo());
                    ped = objPedimentoBLL.Select(iIdPrepedimento);
                    // The log text is built before ped is changed, so it records the stored
                    // signature followed by the value now in the text box.
                    string anMensajeA = "Firma de validación modificada: " + ped.ElectronicAcknowledgePedComplete + "->" + tbxElectronicAcknowledgePedComplete.Text;

                    // The validation signature is updated only for non-consolidated records and
                    // only when the page allows changing it. A blank or whitespace-only box clears
                    // it to null.
                    if (!Consolidado && PermitirModificarFirmaValidacion)
                    {
                        if ((string.IsNullOrWhiteSpace(tbxElectronicAcknowledgePedComplete.Text) || string.IsNullOrEmpty(tbxElectronicAcknowledgePedComplete.Text)))
                        {
                            ped.ElectronicAcknowledgePedComplete = null;
                        }
                        else
                        {
                            ped.ElectronicAcknowledgePedComplete = tbxElectronicAcknowledgePedComplete.Text;
                        }


                        objPedimentoBLL.UpdateElectronicAcknowledgePedComplete(ped);
                        antes.InsertLogAction(3, anMensajeA, iIdPrepedimento);

                    }


                    #endregion
                    // For consolidated records with remesas enabled, an unauthorized patente
                    // (false, not null) lets the acknowledgement and signature be written from the
                    // form with a full Update and logged.
                    if (this.EnableRemesa && Consolidado)
                    {

                        bool? Reemplazo;
                        Reemplazo = objPedimentoBLL.IsPatenteAutorizada(int.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));

                        if (Reemplazo != null && !Reemplazo.Value && PermitirModificarFirmaValidacion)
                        {
                            ped.ElectronicAcknowledge = txtNumAcuseValor.Text;


                            if ((string.IsNullOrWhiteSpace(tbxElectronicAcknowledgePedComplete.Text) || string.IsNullOrEmpty(tbxElectronicAcknowledgePedComplete.Text)))
                            {
                                ped.ElectronicAcknowledgePedComplete = null;
                            }
                            else
                            {
                                ped.ElectronicAcknowledgePedComplete = tbxElectronicAcknowledgePedComplete.Text;
                            }

                            objPedimentoBLL.Update(ped);
                            antes.InsertLogAction(3, anMensajeA, iIdPrepedimento);
                        }

                        // The remesa section and its two grids are shown only when the record has
                        // an electronic acknowledgement.
                        if (ped != null && !string.IsNullOrEmpty(ped.ElectronicAcknowledge))
                        {
                            this.DivRemesas.Visible = true;
                            this.EstatusBotonesFormularioRemesas();

                            lblMjeError.Text = string.Empty;
                            CargaGrdRemesas(iIdPrepedimento);
                            CargaGrdRemesasDetail(iIdPrepedimento);
                        }
                    }

                    // Steps for a record created by this save: header identifiers are inserted,
                    // and a SAT-based record has its content created from the SAT file.
                    if (!bAddEdit)
                    {
                        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_InsertarIdentificadoresXPedimentoEncabezado(sConStr,
                                                                                                              iIdPrepedimento);

                        ImportExportFormCreated impExpoCreated = new ImportExportFormCreated();
                        // The object only receives the new id and is then disposed in the finally
                        // block.
                        try
                        {
                            impExpoCreated.IdPedimento = iIdPrepedimento;
                        }
                        finally
                        {
                            if (impExpoCreated != null) ((IDisposable)impExpoCreated).Dispose();
                        }

                        #region createPedimentoFromSAT
                        if (Request.QueryString["GLOSA"] != null)
                        {
                            string[] Campos = Request.QueryString["GLOSA"].Split(',');
                            // Builds the import parameters from the GLOSA fields and the ids just
                            // saved. UpdateFromSAT decides whether existing data is replaced.
                            SATPedimentoParams param = new SATPedimentoParams
                            {
                                IdFile = int.Parse(Campos[0]),
                                NumeroPedimento = Campos[1],
                                Patente = Campos[2],
                                Aduana = Campos[3],
                                IdPrepedimento = iIdPrepedimento,
                                IdEntidadOperacion = int.Parse(txtIdImpoExpo.Value),
                                IdEntidadDespacho = int.Parse(txtIdEntidadDespacho.Value),
                                IdUbicacionPedimento = iIdUbicacionPedimento,
                                CommitChanges = true,
                                Layout = false,
                                Referencia = txtReferencia.Text.Trim(),
                                IdUbicacionDespacho = int.Parse(txtIdUbicacionMerc.Value),
                                Multiubicacion = bMultiLocation,
                                ReplacePedimentoFromSAT = UpdateFromSAT,
                            };

                            SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(SupplyTrackPage.getLoginInfo());
                            SATPedimentoProperties properties = objSATPedimentoBLL.ST_CreatePedimentoFromSAT(param);
                            // The import results and data status are stored in hidden fields so
                            // the page can show them after the postback.
                            hdnResults.Value = properties.Results;
                            hdnPedimentoDataStatus.Value = properties.StatusPedimentoData;
                        }
                        #endregion
                    }

                    // Re-imports an existing record from SAT, using the values stored on it rather
                    // than the GLOSA fields. The lookup by id must return at least one row, or
                    // indexing Pedimentos[0] throws.
                    if (Request.QueryString["UpdateFromSAT"] != null)
                    {
                        IList<Pedimento> Pedimentos = objPedimentoBLL.Select(new PedimentoFinder { IdPrepedimento = iIdPrepedimento });
                        SATPedimentoParams param = new SATPedimentoParams
                        {
                            IdFile = -1,
                            NumeroPedimento = Pedimentos[0].NumeroPedimento,
                            Patente = Pedimentos[0].Patente,
                            Aduana = Pedimentos[0].AduanaDespacho,
                            IdPrepedimento = Pedimentos[0].IdPrepedimento,
                            IdEntidadOperacion = Pedimentos[0].IdEntidadOperacion,
                            IdEntidadDespacho = Pedimentos[0].IdEntidadDespacho,
                            IdUbicacionPedimento = Pedimentos[0].IdUbicacionPedimento,
                            IdUbicacionDespacho = Pedimentos[0].IdUbicacion,
                            CommitChanges = true,
                            Layout = false,
                            Multiubicacion = Pedimentos[0].Multiubicacion,
                            ReplacePedimentoFromSAT = objPedimentoBLL.PedimentoMLToBeUpdatedFromSAT(iIdPrepedimento)
                        };
                        #region createPedimentoFromSAT
                        SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(SupplyTrackPage.getLoginInfo());
                        SATPedimentoProperties properties = objSATPedimentoBLL.ST_CreatePedimentoFromSAT(param);
                        hdnResults.Value = properties.Results;
                        hdnPedimentoDataStatus.Value = properties.StatusPedimentoData;
                        // UpdateFromSAT is recalculated after the import, so it reflects the
                        // record's state once the data has been replaced.
                        UpdateFromSAT = objPedimentoBLL.PedimentoMLToBeUpdatedFromSAT(iIdPrepedimento);
                        #endregion

                        // The script asks the opener window to reload, ignoring any error if there
                        // is no opener, and then navigates to the saved record. The query values
                        // are URL-encoded and the whole URL is JavaScript-encoded before it is
                        // embedded. IdTipoOperacion must be in the query string, or ToString
                        // throws.
                        string url = "Prepedimento.aspx?FromGLOSA=1&IdPrepedimento=" + iIdPrepedimento.ToString() + "&IdTipoOperacion=" + HttpUtility.UrlEncode(Request.QueryString["IdTipoOperacion"].ToString());
                        string jscript = "try { opener.__doPostBack('Reload',''); }catch(ex){}finally{ location.assign('" + HttpUtility.JavaScriptStringEncode(url) + "'); }";

                        ScriptManager.RegisterStartupScript(this, this.GetType(), "GLOSA", jscript, true);
                    }

                    // For SAT-based records, the opener is reloaded and the tracking-number button
                    // is shown with its controls disabled.
                    if (Request.QueryString["GLOSA"] != null)
                    {
                        string jscript = "opener.__doPostBack('Reload','');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "GLOSA", jscript, true);
                        this.btnTrackingNumber.Visible = true;
                        HabilitarControlesTrackingNumber(false);
                    }

                    // Stores the new id so later postbacks on this page treat the record as
                    // existing instead of new.
                    this.ViewState["IdPrepedimento"] = iIdPrepedimento.ToString();
                    txtIdPrepedimento.Value = iIdPrepedimento.ToString();

                    // When the page was opened without an id, the popup buttons are wired here
                    // with the new id. They use the same query-string ids, with the regime sent as
                    // -1 if the selection is not a number.
                    if (Request.QueryString["IdPrepedimento"] == null)
                    {
                        this.btnFacturasXPrepedimento.Attributes.Add("onclick", "javascript:var w =window.open('FacturasXPrepedimento.aspx?IdPrepedimento=" + txtIdPrepedimento.Value.Trim() + "&IdPaisOperacion=" + this.ViewState["IdPaisOperacion"].ToString() + "',null,'width=820,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
                        this.btnHojaCalculo.Attributes.Add("onclick", "window.open('../WEB/Forms/Pag_HojaCalculo.aspx?IdPrepedimento=" + txtIdPrepedimento.Value.Trim() + "',null,'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
                        int iRegimen = int.MinValue;
                        if (!int.TryParse(this.cmbRegimenes.SelectedValue, out iRegimen))
                        {
                            iRegimen = -1;
                        }
                        this.btnManifestacionValor.Attributes.Add("onclick", "window.open('../WEB/Forms/Pag_ManifestacionValor.aspx?IdPrepedimento=" + txtIdPrepedimento.Value.Trim() + "&IdRegimen=" + iRegimen + "',null,'width=1100,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
                    }

                    //Permite indicar que el registro no ha sido transferido
                    this.ViewState.Add("Transferencia", "False");

                    this.HabilitarBotones();
                    // Re-reads the id from ViewState; the delete button is shown only for a
                    // positive id and only to users holding role "1641".
                    bool iIdPrepedimentoFlag = (int.TryParse((string)this.ViewState["IdPrepedimento"], out iIdPrepedimento) && iIdPrepedimento > 0);
                    if (new SecurityBLL(((LoginInfo)(Session["objLoginInfo"]))).IsInRole("1641") == true)
                        btnEliminarPrepedimento.Visible = iIdPrepedimentoFlag;
                    else
                        btnEliminarPrepedimento.Visible = false;

                    this.btnIncrementables.Disabled = false;

                    SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

                    // The close button depends on role "1550", and the check below hides it again
                    // when the stored record is already closed.
                    bool closedOrlocked = securityBLL.IsInRole("1550");
                    if (closedOrlocked == false)
                    {
                        this.btnClosePedimento.Visible = false;
                    }
                    else
                    {
                        this.btnClosePedimento.Visible = true;
                    }

                    if (iIdPrepedimento > 0)
                    {
                        PedimentoBLL objBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                        Pedimento objMDL = objBLL.Select(iIdPrepedimento);

                        if (objMDL != null)
                        {
                            if (objMDL.Cerrado == true)
                            {
                                this.btnClosePedimento.Visible = false;
                            }
                        }
                    }

                    atributosBotones();

                    // The authorize controls are hidden after every save, including the flyout
                    // trigger, which is hidden by style instead of Visible.
                    this.btnAutorizar.Visible = false;
                    this.btnAuthorizeNotClosed.Visible = false;
                    btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "none");

                    // The line-items button is shown only when the summary grid already has rows.
                    if (this.grdPartidasResumen.Items.Count > 0)
                    {
                        this.btnVerPartidas.Visible = true;
                    }

                    // The bonded-warehouse identifier is added only for non-consolidated records.
                    if (!Consolidado)
                    {
                        pedimentoBLL.AgregarIdentificadorRecintoFiscalizado(iIdPrepedimento, Consolidado);
                    }

                    this.AgregarGuiasRectificacion(iIdPrepedimento, IdPedimentoRectificar);

                    // With false as the second argument the response is not ended, so the code
                    // after this block still runs. The operation type comes from the record read
                    // before the signature update.
                    Response.Redirect("~/Formas/Prepedimento.aspx?IdPrepedimento=" + iIdPrepedimento + "&IdTipoOperacion=" + ped.TipoOperacion + "", false);

                }
                else
                {
                    // A failed save (id not positive) leaves the detail button hidden so no lines
                    // can be added to an unsaved header.
                    this.btnAgregarDetalle.Visible = false;
                }

                // Runs both after a successful save and after a failed one that reached this
                // point.
                btnTrackingNumber.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                // Logs the validation failure and adds its translated text to lstMessages, so the
                // unit-of-measure check ends the handler without an unhandled error.
                ErrorLogBLL.InsertErrorLog(ex, SupplyTrackPage.getLoginInfo());
                lstMessages.Add(getSupplyTrackErrorMessage(ex.Message));
            }
        }
        #endregion
    }
}
