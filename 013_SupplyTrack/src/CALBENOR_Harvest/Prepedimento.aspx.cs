/*
 * Builds a customs pedimento from this page's fields, links it to the invoice named in the
 * request, and handles the SAAIM3 text file exchanged with a validator over FTP or SFTP.
 * createPedimento works through the form in order. It resolves the importer, the dispatch entity
 * and the goods location, converts each field to a typed value with a fallback, and checks the
 * clave, the number's uniqueness and whether the invoice can be linked. Only then does it call
 * AplicarPrepedimento, and a returned id other than -1 leads to LigarFacturaPedimento, which
 * stores the invoice link and closes the popup. The SAAIM3 helpers share data through related-file
 * records. UploadFileSAAIM3 records each generated name, and UploadResponseFromValidadorPedimento
 * later reads the .err and .cla answers for every name recorded for the pedimento. Failed checks
 * are reported through the custError validator, the errorMessages list or lblMjeError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Text;
using System.Threading;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Controls;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region "Methods"
        /// <summary>
        /// Validates the form and, when every check passes, creates the pedimento and links the
        /// invoice. Each failed check sets custError.IsValid to false with a localized message, and
        /// nothing is stored; the early returns leave without any message of their own.
        /// </summary>
        private void createPedimento()
        {
            // P starts at int.MinValue and is passed as the id argument of AplicarPrepedimento;
            // afterwards it holds the returned id, where -1 means the pedimento could not be
            // applied.
            int P = int.MinValue;

            // An empty hidden id means the typed importer number has not been resolved yet. The
            // later int.Parse of txtIdImpoExpo.Value needs it filled, so a failed validation stops
            // the whole method.
            if (txtIdImpoExpo.Value.Trim() == "")
            {
                if (ValidarEntidad(this.txtNumImpoExpo, this.txtIdImpoExpo, "C"))
                { 
                    // The exchange rate is queried with the IdPrepedimento query value only after
                    // the importer has validated, and only on this path where the importer id was
                    // empty.
                    ConsultarTipoCambio(Request.QueryString["IdPrepedimento"]);
                    DesplegarDatosEntidad(this.lblDatosImpoExpo, int.Parse(this.txtIdImpoExpo.Value), this.txtNumImpoExpo);
                }
                else
                    return;
            }

            // Same resolve-or-stop step for the dispatch entity, validated with type "A" instead
            // of the importer's "C".
            if (txtIdEntidadDespacho.Value.Trim() == "")
            {
                if (ValidarEntidad(this.txtNumEntidadDespacho, this.txtIdEntidadDespacho, "A"))
                    DesplegarDatosEntidad(this.lblDatosEntidadDespacho, int.Parse(this.txtIdEntidadDespacho.Value), this.txtNumEntidadDespacho);
                else
                    return;
            }

            // Same step for the goods location, which is resolved with ValidarUbicacion rather
            // than ValidarEntidad.
            if (txtIdUbicacionMerc.Value.Trim() == "")
            {
                if (ValidarUbicacion(this.txtNumUbicacionMerc, this.txtIdUbicacionMerc))
                    DesplegarDatosUbicacion(this.lblDatosUbicacion, int.Parse(this.txtIdUbicacionMerc.Value.Trim()));
                else
                    return;
            }

            //Aduanas requiere que el numero sea de 7 digitos, si no cumple no servira
            if (txtNumero.Text.Trim().Length > 0 && txtNumero.Text.Trim().Length < 7)
            {
                // Only a number of 1 to 6 characters is rejected: "123456" fails, while an empty
                // number or one of 7 or more characters goes on to the clave check.
                custError.ErrorMessage = LocRM.GetString("ErrorLngNoPed");
                custError.IsValid = false;
            }
            else
            {
                DataTable dt;
                string strFechaPag = String.Empty;
                if (txtFechaPago.Text.Trim() != String.Empty)
                    strFechaPag = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                // The selected clave is checked against the importer, the operation type kept in
                // ViewState and the payment date in ANSI form. An empty first table means the
                // combination is not valid.
                dt = clsPrepedimento.ValidarClavePedimento(ApplicationSettings.ConnectionString, int.Parse(this.txtIdImpoExpo.Value),
                                                           this.ViewState["IdTipoOperacion"].ToString(), strFechaPag,
                                                            int.Parse(this.cmbClavesPedimentos.SelectedValue)).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("ClavePedimentoInvalida");
                    custError.IsValid = false;
                }
                else
                {
                    string strConnectionString = ApplicationSettings.ConnectionString;

                    // When the due-date label is empty it is computed first, so the due date read
                    // further down can come from it.
                    if (lblFechaVencimientoTxt.Text.Trim() == "")
                        CalcularFechaVencimiento();

                    // For the dropdowns, "-1" means no selection, and the id stays int.MinValue;
                    // the hidden fields further down use -1 instead.
                    int intIdRegimen = int.MinValue;
                    if (this.cmbRegimenes.SelectedValue != "-1")
                        intIdRegimen = int.Parse(this.cmbRegimenes.SelectedValue.Trim());

                    int intIdClavePedimento = int.MinValue;
                    if (this.cmbClavesPedimentos.SelectedValue != "-1")
                        intIdClavePedimento = int.Parse(this.cmbClavesPedimentos.SelectedValue.Trim());

                    int intIdPatente = int.MinValue;
                    if (this.cmbPatentes.SelectedValue != "-1")
                        intIdPatente = int.Parse(this.cmbPatentes.SelectedValue.Trim());

                    int intIdAduana = int.MinValue;
                    if (this.cmbAduanas.SelectedValue != "-1")
                        intIdAduana = int.Parse(this.cmbAduanas.SelectedValue.Trim());

                    int intIdUbicacionPed = int.MinValue;
                    if (this.cmbUbicacionPedimento.SelectedValue != "-1")
                        intIdUbicacionPed = int.Parse(this.cmbUbicacionPedimento.SelectedValue.Trim());

                    strFechaPag = String.Empty;
                    if (txtFechaPago.Text.Trim() != String.Empty)
                        strFechaPag = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

                    string strFechaExt = string.Empty;
                    // The extraction date is sent only when the page has that field enabled and it
                    // is filled; otherwise an empty string is passed.
                    if (this.HaveDateExtraction && txtDateExtraction.Text.Trim() != string.Empty)
                        strFechaExt = objPedimentoBLL.AFechaAnsi(txtDateExtraction.Text);

                    Boolean bolMultiLocation = chkMultiLocation.Checked;

                    // An empty label leaves strFechaVen as an empty string, but a label that
                    // AFechaAnsi cannot convert turns it into null, so AplicarPrepedimento can
                    // receive either value.
                    string strFechaVen = string.Empty;
                    if (lblFechaVencimientoTxt.Text.Trim() != string.Empty)
                    {
                        try
                        {
                            strFechaVen = objPedimentoBLL.AFechaAnsi(lblFechaVencimientoTxt.Text);
                        }
                        catch
                        {
                            strFechaVen = null;
                        }
                    }
                    string strFechaEnt = string.Empty;
                    if (txtFechaEntrada.Text.Trim() != string.Empty)
                    {
                        try
                        {
                            strFechaEnt = objPedimentoBLL.AFechaAnsi(txtFechaEntrada.Text);
                        }
                        catch
                        {
                            strFechaEnt = null;
                        }
                    }

                    // Hidden ids default to -1, and any text that int.Parse rejects also falls
                    // back to -1 instead of stopping the save.
                    int intIdDestino = -1;
                    if (hdDestino.Value != "-1")
                    {
                        try
                        {
                            intIdDestino = int.Parse(hdDestino.Value);
                        }
                        catch
                        {
                            intIdDestino = -1;
                        }
                    }

                    int intIdTransporteEntrada = -1;
                    if (hdTransporteEntrada.Value != "-1")
                    {
                        try
                        {
                            intIdTransporteEntrada = int.Parse(hdTransporteEntrada.Value);
                        }
                        catch
                        {
                            intIdTransporteEntrada = -1;
                        }
                    }

                    // The arrival transport comes from its hidden field when that holds a value
                    // other than "-1"; only an exact "-1" falls through to the dropdown. An empty
                    // hidden value fails to parse, gives -1, and the dropdown is not consulted.
                    int intIdTransporteArribo = -1;
                    if (hdTransporteArribo.Value != "-1")
                    {
                        try
                        {
                            intIdTransporteArribo = int.Parse(hdTransporteArribo.Value, NumberStyles.Any);
                        }
                        catch
                        {
                            intIdTransporteArribo = -1;
                        }
                    }
                    else 
                    {
                        if (cmbClavesTransporteArribo.SelectedValue != "-1")
                        {
                            try
                            {
                                intIdTransporteArribo = int.Parse(cmbClavesTransporteArribo.SelectedValue, NumberStyles.Any);
                            }
                            catch
                            {
                                intIdTransporteArribo = -1;
                            }
                        }
                    }

                    int intIdTransporteSalida = -1;
                    if (hdTransporteSalida.Value != "-1")
                    {
                        try
                        {
                            intIdTransporteSalida = int.Parse(hdTransporteSalida.Value, NumberStyles.Any);
                        }
                        catch
                        {
                            intIdTransporteSalida = -1;
                        }
                    }

                    int intIdAduanaES = -1;
                    if (hdAduanaES.Value != "-1")
                    {
                        try
                        {
                            intIdAduanaES = int.Parse(hdAduanaES.Value, NumberStyles.Any);
                        }
                        catch
                        {
                            intIdAduanaES = -1;
                        }
                    }

                    // Weight and bulk count default to 0, and unparseable text also gives 0
                    // without any error being shown.
                    decimal decPesoBruto = 0;//No siempre llega el peso bruto
                    if (txtPesoBrutoTxt.Text != String.Empty)
                    {
                        try
                        {
                            decPesoBruto = decimal.Parse(txtPesoBrutoTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            decPesoBruto = 0;
                        }
                    }

                    int intBulks = 0;
                    if (txtBulksTxt.Text != String.Empty)
                    {
                        try
                        {
                            intBulks = int.Parse(txtBulksTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            intBulks = 0;
                        }
                    }

                    // The monetary totals are read back from display labels with NumberStyles.Any,
                    // so currency symbols and group separators of the current culture are
                    // accepted; text that still fails gives 0.
                    decimal decValorDolares = 0; 
                    if (lblValorDolarTxt.Text != String.Empty)
                    {
                        try
                        {
                            decValorDolares = decimal.Parse(lblValorDolarTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            decValorDolares = 0;
                        }
                    }

                    string strMarcasBultos = string.Empty;
                    if (txtMarcBult.Text != string.Empty)
                    {
                        strMarcasBultos = txtMarcBult.Text;
                    }

                    // Observations are copied as typed. The error branch sets the
                    // InvalidObservations message and leaves the method.
                    string strObservaciones = string.Empty;
                    if (txtObservaciones.Text != string.Empty)
                    {
                        try
                        {
                            strObservaciones = txtObservaciones.Text;
                        }
                        catch
                        {
                            custError.ErrorMessage = global::Resources.Errors.InvalidObservations;
                            custError.IsValid = false;
                            return;
                        }
                    }

                    decimal decIncrementablesM3 = 0;
                    if (lblIncrementablesM3Txt.Text != string.Empty)
                    {
                        try
                        {
                            decIncrementablesM3 = decimal.Parse(lblIncrementablesM3Txt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            decIncrementablesM3 = 0;
                        }
                    }                    

                    decimal decValorComercial = 0; 
                    if (lblValorComercialTxt.Text != String.Empty)
                    {
                        try
                        {
                            decValorComercial = decimal.Parse(lblValorComercialTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            decValorComercial = 0;
                        }
                    }

                    decimal decValorAduana = 0;
                    if (lblValorAduanaTxt.Text != String.Empty)
                    {
                        try
                        {
                            decValorAduana = decimal.Parse(lblValorAduanaTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            decValorAduana = 0;
                        }
                    }

                    // Insurance value is taken from an editable text box as an int, with 0 on
                    // empty or unparseable input.
                    int intValorSeguros = 0;
                    if (txtValorSegurosValue.Text != String.Empty)
                    {
                        try
                        {
                            intValorSeguros = int.Parse(txtValorSegurosValue.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            intValorSeguros = 0;
                        }
                    }
                    
                    // Unlike the totals above, insurance and freight parse failures stop the save
                    // with their own messages. The text "0.00" is special-cased to 0, while other
                    // values go through int.Parse with NumberStyles.Any.
                    int intSeguros = 0;
                    if (lblSegurosTxt.Text != String.Empty)
                    {
                        try
                        {
                            if (lblSegurosTxt.Text == "0.00")
                                intSeguros = 0;
                            else
                                intSeguros = int.Parse(lblSegurosTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            custError.ErrorMessage = global::Resources.Errors.InvalidInsurance;
                            custError.IsValid = false;
                            return;
                        }
                    }

                    int intFletes = 0;
                    if (lblFletesTxt.Text != String.Empty)
                    {
                        try
                        {
                            if (lblFletesTxt.Text == "0.00")
                                intFletes = 0;
                            else
                                intFletes = int.Parse(lblFletesTxt.Text, NumberStyles.Any);
                        }
                        catch
                        {
                            custError.ErrorMessage = global::Resources.Errors.InvalidFreight;
                            custError.IsValid = false;
                            return;
                        }
                    }

                    // Packaging is cut at the first "." and only the whole part is parsed. For
                    // example "1,250.75" gives "1,250", which is 1250 under a culture whose group
                    // separator is a comma; a failure gives 0 without a message.
                    int intEmbalajes = 0;
                    if (lblEmbalajesTxt.Text != String.Empty)
                    {
                        string[] stringSeparators = new string[] { "." };
                        string lblEmbalajesTxtParsed = lblEmbalajesTxt.Text.Trim();
                        var parmShared = lblEmbalajesTxtParsed.Split(stringSeparators, StringSplitOptions.None);
                        try
                        {
                            if (parmShared[0] == "0.00")
                                intEmbalajes = 0;
                            else
                                intEmbalajes = int.Parse(parmShared[0], NumberStyles.Any);
                        }
                        catch
                        {
                            intEmbalajes = 0;
                        }
                    }

                    // Same whole-part parse as packaging, applied to the other incrementables
                    // label.
                    int intOtrosIncrementables = 0;
                    if (lblOtrosIncrementablesTxt.Text != String.Empty)
                    {
                        string[] stringSeparators = new string[] { "." };
                        string lblOtrosIncrementablesTxtParsed = lblOtrosIncrementablesTxt.Text.Trim();
                        var parmShared = lblOtrosIncrementablesTxtParsed.Split(stringSeparators, StringSplitOptions.None);
                        try
                        {
                            if (parmShared[0] == "0.00")
                                intOtrosIncrementables = 0;
                            else
                                intOtrosIncrementables = int.Parse(parmShared[0], NumberStyles.Any);
                        }
                        catch
                        {
                            intOtrosIncrementables = 0;
                        }
                    }

                    // float.TryParse writes 0 to its out value when parsing fails, so an invalid
                    // or empty exchange rate is sent as 0 and not as the initial -1.
                    float floatTipoCambio = -1;
                    float.TryParse(this.txtTipoCambio.Text.Trim(), out floatTipoCambio);

                    string strNumero = this.txtNumero.Text.Trim();

                    // P is still int.MinValue on this path, so the duplicate check and the
                    // creation below run on each call that reaches here.
                    if (P == int.MinValue)
                    {
                        // A pedimento number already used with the same patent, customs office and
                        // operation type is rejected. The #PedimentoNumber# token in the message
                        // is replaced with the number.
                        if (new PedimentoBLL(getLoginInfo()).IsPedimentoRepeated(strNumero, intIdPatente, intIdAduana, this.ViewState["IdTipoOperacion"].ToString()))
                        {
                            custError.ErrorMessage = global::Resources.SupplyTrack.PedimentoNumberAlreadyExist.Replace("#PedimentoNumber#", strNumero);
                            custError.IsValid = false;
                        }
                        else
                        {
                            // These values come from the request, the session, ViewState and a
                            // hidden field and are parsed without a fallback, so a missing or
                            // non-numeric value throws out of the method.
                            int _idFactura               = int.Parse(Request.Params["IdInvoice"]);
                            int _IsMultilocation         = chkMultiLocation.Checked == true ? 1 : 0;
                            int _IdCompany               = int.Parse(Session["IdCompania"].ToString());
                            int _IdTipoOperacion         = int.Parse(Request.Params["IdTipoOperacion"]);
                            int _IdPaisOperacion         = int.Parse(this.ViewState["IdPaisOperacion"].ToString());
                            int _IdUbicacionMercanciaFac = int.Parse(this.txtIdUbicacionMerc.Value);
                            string _ClavePedimento       = cmbClavesPedimentos.SelectedItem.Text;
                            // The invoice link is checked before anything is written, so a refusal
                            // here leaves no pedimento behind.
                            if(clsPrepedimento.CanLinkInvoice(ApplicationSettings.ConnectionString, _idFactura, _IdCompany, 
                                                              _IdTipoOperacion, _IsMultilocation, _IdUbicacionMercanciaFac,
                                                              _IdPaisOperacion, _ClavePedimento))
                            {
                                bool isPagoElectronico = false;


                                // New pedimentos (Nuevo=1) take the electronic-payment flag from
                                // the company settings of the logged-in user; existing ones use
                                // the page checkbox.
                                if (Request.QueryString["Nuevo"] == "1")
                                {
                                    Settings objSettings = new Settings();
                                    SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
                                    objSettings = objSettingsBLL.SelectCompany(getLoginInfo().IdCompany);
                                    isPagoElectronico = objSettings.UseElectronicPayment;
                                }
                                else
                                {
                                    isPagoElectronico = chkElectronicPayment.Checked;
                                }

                                // The arguments go in order: the form values, then snapshots of
                                // account, goods location, pedimento location, dispatch entity and
                                // agent data from hidden fields. The last argument is 'G' when a
                                // GLOSA query value is present and 'U' otherwise. The hidden
                                // country, state and city ids are parsed without a fallback, so an
                                // empty value throws here.
                                P = clsPrepedimento.AplicarPrepedimento(
                                    strConnectionString, P, this.ViewState["IdTipoOperacion"].ToString(), this.txtReferencia.Text.Trim(),
                                    int.Parse(this.txtIdImpoExpo.Value),
                                    int.Parse(this.txtIdEntidadDespacho.Value),
                                    int.Parse(this.txtIdUbicacionMerc.Value),
                                    floatTipoCambio,
                                    this.cheActivo.Checked,
                                    strNumero,
                                    intIdClavePedimento, intIdRegimen, intIdPatente, intIdAduana,
                                    strFechaPag, intIdUbicacionPed, strFechaExt, bolMultiLocation,
                                    intIdDestino,
                                    intIdTransporteEntrada,
                                    intIdTransporteArribo,
                                    intIdTransporteSalida,
                                    intIdAduanaES,
                                    strFechaEnt, decPesoBruto, intBulks,
                                    isPagoElectronico,
                                    decValorDolares, strFechaVen, strObservaciones,
                                    decIncrementablesM3,
                                    decValorComercial, decValorAduana,
                                    intValorSeguros,
                                    intSeguros, intFletes, intEmbalajes,
                                    intOtrosIncrementables, strMarcasBultos,
                                    this.hdfEntidadOperacionRazonSocial.Value,  //razonSocialCuenta
                                    this.hdfEntidadOperacionNumeroEntidad.Value, //NumeroEntidadCuenta
                                    this.hdfEntidadOperacionRFC.Value, //rfcCuenta
                                    this.hdfEntidadOperacionTelefono.Value, //telefonoCuenta
                                    this.hdfEntidadOperacionContacto.Value, //contactoCuenta
                                    this.hdfEntidadOperacionEmail.Value, //emailCuenta
                                    int.Parse(this.hdfEntidadOperacionIdPais.Value), //IdPaisCuenta
                                    int.Parse(this.hdfEntidadOperacionIdEstado.Value), //IdEstadoCuenta
                                    this.hdfEntidadOperacionEstado.Value, //EstadoCuenta
                                    int.Parse(this.hdfEntidadOperacionIdCiudad.Value), //IdCiudadCuenta
                                    this.hdfEntidadOperacionCiudad.Value, //CiudadCuenta
                                    this.hdfEntidadOperacionCurp.Value, //curpCuenta
                                    this.hdfEntidadOperacionCodigoPostal.Value,
                                    this.hdfUbicacionMercanciaNumeroUbicacion.Value,
                                    this.hdfUbicacionMercanciaTipoUbicacion.Value,
                                    this.hdfUbicacionMercanciaDescripcion.Value,
                                    this.hdfUbicacionMercanciaDireccion.Value,
                                    this.hdfUbicacionMercanciaCP.Value,
                                    int.Parse(this.hdfUbicacionMercanciaIdPais.Value),
                                    int.Parse(this.hdfUbicacionMercanciaIdEstado.Value),
                                    this.hdfUbicacionMercanciaEstado.Value,
                                    int.Parse(this.hdfUbicacionMercanciaIdCiudad.Value),
                                    this.hdfUbicacionMercanciaCiudad.Value,  //ubicacionMercanciaCiudad
                                    this.hdfUbicacionPedimentoNumeroUbicacion.Value, //numeroUbicacionPedimento
                                    this.hdfUbicacionPedimentoTipoUbicacion.Value, //tipoUbicacionPedimento
                                    this.hdfUbicacionPedimentoDescripcion.Value, //descripcionUbicacionPed
                                    this.hdfUbicacionPedimentoDireccion.Value, //direccionUbicacionPed
                                    this.hdfUbicacionPedimentoCP.Value, //codigoPostalUbicacionPed
                                    int.Parse(this.hdfUbicacionPedimentoIdPais.Value), //idPaisUbicacionPed
                                    int.Parse(this.hdfUbicacionPedimentoIdEstado.Value), //idEstadoUbicacionPed
                                    this.hdfUbicacionPedimentoEstado.Value, //estadoUbicacionPed
                                    int.Parse(this.hdfUbicacionPedimentoIdCiudad.Value), //idCiudadUbicacionPed
                                    this.hdfUbicacionPedimentoCiudad.Value, //ciudadUbicacionPed
                                    this.hdfEntidadDespachoRazonSocial.Value, //razonSocialDespacho 
                                    this.hdfEntidadDespachoNumeroEntidad.Value, //numeroEntidadDespacho
                                    this.hdfEntidadDespachoRFC.Value,   //rfcDespacho
                                    this.hdfEntidadDespachoDireccion.Value, //direccionDespacho
                                    this.hdfEntidadDespachoTelefono.Value, //telefonoDespacho
                                    this.hdfEntidadDespachoContacto.Value, //contactoDespacho
                                    this.hdfEntidadDespachoEmail.Value, //emailDespacho
                                    int.Parse(this.hdfEntidadDespachoIdPais.Value), //idPaisDespacho
                                    int.Parse(this.hdfEntidadDespachoIdEstado.Value), //idEstadoDespacho
                                    this.hdfEntidadDespachoEstado.Value, //estadoDespacho
                                    int.Parse(this.hdfEntidadDespachoIdCiudad.Value), //idCiudadDespacho
                                    this.hdfEntidadDespachoCiudad.Value, //ciudadDespacho
                                    this.hdfEntidadOperacionCodigoPostal.Value,
                                    this.hdfAgenteNombre.Value, //nombreAgente
                                    this.hdfAgenteRFC.Value, //rfcAgente
                                    this.hdfAgenteCurp.Value, //curpAgente
                                    this.hdfEntidadOperacionStreet.Value, //calleCuenta
                                    this.hdfEntidadOperacionExtNumber.Value, //exteriorCuenta
                                    this.hdfEntidadOperacionIntNumber.Value, //interiorCuenta
                                    this.hdfEntidadOperacionNeighborhood.Value, //coloniaCuenta
                                    Request.QueryString["GLOSA"] != null ? 'G' : 'U'
                                    );

                                // Only a real id marks the number as used, optionally flags the
                                // pedimento as consolidated, and links the invoice; -1 reports
                                // FacturaCantLink.
                                if (P != -1)
                                {
                                    NumeroPedimentoDMLBLL NPedDML = new NumeroPedimentoDMLBLL(getLoginInfo());
                                    // The pedimento number is marked as used only after
                                    // AplicarPrepedimento has returned a real id.
                                    NPedDML.NumeroPedimentoUsado(P);

                                    // Only the exact query value "1" makes the new pedimento
                                    // consolidated; a missing value or any other value leaves it
                                    // as it is.
                                    if ( Request.QueryString["Consolidado"] != null && Request.QueryString["Consolidado"] == "1" )
                                    {
                                        objPedimentoBLL.UpdatePedimentoToConsolidado( P );
                                    }

                                    LigarFacturaPedimento(P);
                                }
                                else
                                {
                                    custError.ErrorMessage = global::Resources.LogMessages.FacturaCantLink;
                                    custError.IsValid = false;
                                }
                            }
                            else
                            {
                                custError.ErrorMessage = global::Resources.LogMessages.FacturaCantLink;
                                custError.IsValid = false;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Stores the invoice-to-pedimento link using IdInvoice from the request plus the optional
        /// Seals, IdTransportista and Remesa values, then sends script that refreshes the opener
        /// page and closes this window.
        /// </summary>
        public void LigarFacturaPedimento(int idPrepedimento)
        {
            int idFactura = int.Parse(Request.Params["IdInvoice"]);

            FacturaXPedimento noFactura = new FacturaXPedimento();
            FacturaXPedimentoBLL noFac = new FacturaXPedimentoBLL();

            noFactura.IdPrepedimento = idPrepedimento;
            noFactura.IdFactura = idFactura;

            string RefreshParentPage = "";

            // If the number on the form differs from the NumeroPedimento the page was opened with,
            // an alert text is put between the opener postback and the window close.
            if (this.txtNumero.Text != Request.Params["NumeroPedimento"].ToString())
            {
                RefreshParentPage = "alert('" + global::Resources.SupplyTrack.GALDARIONumberChanged + "');";
            }
            
            // Optional request values are copied only when present and non-empty, so unset
            // properties keep their defaults from FacturaXPedimento.
            if (Request.Params["Seals"] != null && Request.Params["Seals"].ToString().Length > 0)
            {
                noFactura.Seals = Request.Params["Seals"].ToString();
            }

            if (Request.Params["IdTransportista"] != null && Request.Params["IdTransportista"].ToString().Length > 0)
            {
                // A carrier id of 0 or below is treated as none and not stored; a non-numeric
                // value throws.
                if (int.Parse(Request.Params["IdTransportista"].ToString()) > 0)
                {
                    noFactura.IdTransportista = int.Parse(Request.Params["IdTransportista"].ToString());
                }
            }

            if (Request.Params["Remesa"] != null && Request.Params["Remesa"].ToString().Length > 0)
            {
                // Remesa is parsed without a fallback, so any non-empty non-numeric value throws
                // before the link is inserted.
                noFactura.Remesa = int.Parse(Request.Params["Remesa"].ToString());
            }

            // The link row is written before the closing script is registered, so the opener
            // refreshes only after the insert has returned.
            noFac.InsertFacturaXPedimento(noFactura);
           
            // The script posts the opener back with the event target 'PageBack', shows the
            // optional alert, then closes this popup. The true argument makes ASP.NET wrap the
            // text in script tags.
            ScriptManager.RegisterStartupScript(Page, GetType(), "me",
                "javascript:window.opener.__doPostBack('PageBack','');" + 
                RefreshParentPage + 
                "window.close();", true);
        }

        /// <summary>
        /// Gets all files SAAIM3, as a result of the generation of the EDIFACT and sends it to FTP.
        /// </summary>
        /// <param name="IdPrepedimento">Pedimento's ID</param>
        /// <param name="FileName">File name</param>
        /// <param name="SAAIM3File">File SAAIM3</param>
        private void UploadFileToFTPSAAIM3(int IdPrepedimento, string FileName, string SAAIM3File)
        {
            // Builds its own PedimentoBLL from the current login information.
            LoginInfo objLoginInfo = getLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(objLoginInfo);
            
            // The validation request is logged before the upload, so the log entry exists even
            // when the transfer then fails.
            InsertLogAction_RequestValidateSAAIM3File(IdPrepedimento, FileName);

            // The text is ASCII-encoded into a stream that is disposed as soon as
            // UploadStreamToFTP returns.
            using (MemoryStream inputMemoryStream = GenerateMemoryStream(SAAIM3File))
            {
                UploadStreamToFTP(inputMemoryStream, FileName);
            }
        }

        /// <summary>
        /// It gets the most recent SAAIM3 file, if it exists.
        /// </summary>
        /// <param name="IdPrepedimento">ID del pedimento</param>
        /// <param name="FileName">FileName</param>
        /// <param name="SAAIM3File">SAAIM3 File</param>
        private void GetFileSAAIM3(int IdPrepedimento, out string FileName, out string SAAIM3File)
        {
            // Looks up the stored SAAIM3 binary file of this pedimento under the "GALDARIO" key,
            // and DownloadFileData fills its content into the stream through the ref arguments.
            BinaryFile binaryFile = GetBinaryFile("GALDARIO", IdPrepedimento, "SAAIM3");
            BinaryFileBLL binaryFileBLL = new BinaryFileBLL(getLoginInfo());
            MemoryStream memoryStreamFile = null;

            binaryFileBLL.DownloadFileData(ref binaryFile, ref memoryStreamFile);

            byte[] memoryStreamAOctets = memoryStreamFile.ToArray();
            // ASCII decoding turns any byte above 127 into '?', so the returned text keeps only
            // the 7-bit characters.
            SAAIM3File = System.Text.Encoding.ASCII.GetString(memoryStreamAOctets);
            FileName = binaryFile.FileName;
        }

        /// <summary>
        /// Gets all files SAAIM3, as a result of the generation of the EDIFACT.
        /// </summary>
        /// <param name="IdPrepedimento">Pedimento's ID</param>
        /// <param name="FileName">File name</param>
        /// <param name="SAAIM3File">File SAAIM3</param>
        private void UploadFileSAAIM3(int IdPrepedimento, out string FileName, out string SAAIM3File, string strTipoMovimiento = "1", int Espejo = 0)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(objLoginInfo);

            // The file name is generated first because the name is both passed into the text
            // builder and recorded as a related file.
            FileName = pedimentoBLL.GenerateNameForSAAIm3File(IdPrepedimento);
            // strTipoMovimiento defaults to "1" and Espejo to 0 when the caller omits them.
            SAAIM3File = pedimentoBLL.GetFileSAAIM3TextFile(IdPrepedimento, FileName, strTipoMovimiento, Espejo);

            // Only when Espejo is 0 is the generated name recorded as a related file, and only
            // recorded names are later searched for .err and .cla responses.
            if (Espejo == 0)
            {
                RelatedFilesSAAIM3ToPedimentoBLL relatedFilesSAAIM3ToPedimentoBLL = new RelatedFilesSAAIM3ToPedimentoBLL(objLoginInfo);
                relatedFilesSAAIM3ToPedimentoBLL.GenerateRelatedFilesSAAIM3ToPedimento(IdPrepedimento, FileName);
            }
        }

        /// <summary>
        /// Stores an event in log has requested the validation of SAAIM3 file.
        /// </summary>
        private void InsertLogAction_RequestValidateSAAIM3File(int IdPrepedimento, string FileName)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            LogActionBLL logActionBLL = new LogActionBLL(objLoginInfo);
            // The entry goes under the AUTHENTICATION module and carries both the pedimento id and
            // the file name in its text.
            logActionBLL.InsertLogAction((int)ModuleLog.AUTHENTICATION, "Request validate SAAIM3 file. IdPrepedimento: " + IdPrepedimento + ", File name: " + FileName, IdPrepedimento);
        }

        /// <summary>
        /// Generate a memory stream with the inputString.
        /// </summary>
        /// <param name="inputString">String to generate the stream</param>
        /// <returns>Memory stream for the string</returns>
        private MemoryStream GenerateMemoryStream(string inputString)
        {
            // Encoding.ASCII replaces characters outside 0 to 127 with '?'. The stream wraps the
            // array at position 0, ready to upload without rewinding.
            byte[] data = Encoding.ASCII.GetBytes(inputString);
            MemoryStream fileObject = new MemoryStream(data);
            return fileObject;
        }

        /// <summary>
        /// Downloads file, using SupplyTrack data to make the connection
        /// </summary>
        /// <param name="fileNameToDownload">Full file name to download: e.g. file.txt</param>
        /// <returns>Stream of the file downloaded</returns>
        private Stream DownloadFileFromFTP(string fileNameToDownload)
        {
            SupplyTrack.BLL.SettingsBLL objSettingsBLL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
            SupplyTrack.Objects.Settings objSettingsToUseFTPOrSFTP = new SupplyTrack.Objects.Settings();
            // A true value of this setting selects SFTP and a false one FTP. The URL, user and
            // password are then read from settings on every call.
            objSettingsToUseFTPOrSFTP = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorDownload_UseFTP");

            SupplyTrack.Objects.ProtocoloToUse protocoloToUse = SupplyTrack.Objects.ProtocoloToUse.FTP;
            if (objSettingsToUseFTPOrSFTP.BoolResult)
            {
                protocoloToUse = SupplyTrack.Objects.ProtocoloToUse.SFTP;
            }

            SupplyTrack.Objects.FTPClass objFTPClass = new SupplyTrack.Objects.FTPClass(new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Download").StringResult,
                               new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult,
                               new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult, protocoloToUse);

            // The caller owns the returned stream and must dispose it;
            // UploadResponseFromValidadorPedimento does so with using blocks.
            return objFTPClass.DownloadFile(fileNameToDownload);
        }

        /// <summary>
        /// Uploads stream to FTP, using SupplyTrack data to make the connection
        /// </summary>
        /// <param name="inputMemoryStream">Memory stream to upload</param>
        /// <param name="nameOfFile">Name of the file</param>
        private void UploadStreamToFTP(MemoryStream inputMemoryStream, string nameOfFile)
        {
            SupplyTrack.BLL.SettingsBLL objSettingsBLL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
            SupplyTrack.Objects.Settings objSettingsToUseFTPOrSFTP = new SupplyTrack.Objects.Settings();
            // Upload uses its own protocol setting and URL but the same user and password settings
            // as the download.
            objSettingsToUseFTPOrSFTP = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("UploadUseFTP_MAINX30");

            SupplyTrack.Objects.ProtocoloToUse protocoloToUse = SupplyTrack.Objects.ProtocoloToUse.FTP;
            if (objSettingsToUseFTPOrSFTP.BoolResult)
            {
                protocoloToUse = SupplyTrack.Objects.ProtocoloToUse.SFTP;
            }

            SupplyTrack.Objects.FTPClass objFTPClass = new SupplyTrack.Objects.FTPClass(new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Upload").StringResult,
                               new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult,
                               new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult, protocoloToUse);

            objFTPClass.UploadFile(inputMemoryStream, nameOfFile);
        }

        /// <summary>
        /// Download files at the FTP.
        /// </summary>
        private void UploadResponseFromValidadorPedimento(int IdPrepedimento)
        {
            // Every related SAAIM3 file recorded for this pedimento is searched for its .err and
            // .cla response files on the validator server.
            RelatedFilesSAAIM3ToPedimentoBLL relatedFilesSAAIM3ToPedimentoBLL = new RelatedFilesSAAIM3ToPedimentoBLL(getLoginInfo());

            RelatedFilesSAAIM3ToPedimento findRelated = new RelatedFilesSAAIM3ToPedimento();
            findRelated.IdPrepedimento = IdPrepedimento;

            System.Collections.Generic.IList<RelatedFilesSAAIM3ToPedimento> listOfFilesGeneratedForPedimento = relatedFilesSAAIM3ToPedimentoBLL.Select(findRelated);

            PedimentoBLL pedimentoBLL = new PedimentoBLL(Objects.LoginInfo.CurrentLoginInfo);
            StringBuilder sbNew = new StringBuilder();
            List<string> errorList = new List<string>();
            // numberTry counts from 1, so the outer loop makes AttemptsToReadResonseSAAIM3 passes;
            // with a setting of 3 it runs for 1, 2 and 3.
            int numberTry = 1;
            bool isError = false;
            string SAAIM3 = "SAAIM3";

            // errorList is never cleared between passes, so a file that is missing on three passes
            // adds three entries to the list shown to the user.
            while (numberTry <= ApplicationSettings.AttemptsToReadResonseSAAIM3)
            {
                isError = false;
                numberTry++;

                foreach (SupplyTrack.Objects.RelatedFilesSAAIM3ToPedimento relatedFile in listOfFilesGeneratedForPedimento)
                {
                    //Retrieving .err file
                    string NameFile = relatedFile.FileNameGenerated;
                    // The last three characters of the generated name are swapped, so "abc.txt"
                    // becomes "abc.err"; a name shorter than three characters would throw.
                    string getFile = NameFile.Substring(0, NameFile.Length - 3) + "err";
                    Stream responseStream = null;
                    StringBuilder sbNew1;
                    sbNew1 = new StringBuilder();


                    // Waits the configured delay before each .err download, so one pass waits once
                    // per related file.
                    Thread.Sleep(ApplicationSettings.DelayToReadResonseSAAIM3);
                    try
                    {
                        // Only WebException is caught and turned into a list entry; any other
                        // exception leaves the method.
                        responseStream = DownloadFileFromFTP(getFile);
                    }
                    catch (System.Net.WebException webException)
                    {
                        isError = true;
                        errorList.Add(Resources.SupplyTrack.FileName + ": " + getFile + " " + getSupplyTrackErrorMessage(webException.Message) + " ");
                    }

                    if (responseStream != null)
                    {
                        string sReeedLine = string.Empty;

                        using (Stream file = responseStream)
                        using (MemoryStream memoryStreamToRewind = new MemoryStream())
                        {
                            // The download is copied into a memory stream and rewound, and the
                            // reader then works from memory rather than from the remote stream.
                            file.CopyTo(memoryStreamToRewind);
                            memoryStreamToRewind.Position = 0;

                            using (StreamReader reader = new StreamReader(memoryStreamToRewind))
                            {
                                while (reader.Peek() > -1)
                                {
                                    sReeedLine = reader.ReadLine();
                                    sbNew1.AppendLine(sReeedLine);

                                    // A line starting with "F" carries the electronic
                                    // acknowledgement: Substring(8, 10) takes the 10 characters
                                    // from index 8, and a shorter line throws.
                                    if (sReeedLine.StartsWith("F"))
                                    {
                                        string electronicAcknowledge = sReeedLine.Substring(8, 10);
                                        // An open consolidated pedimento stores the value as its
                                        // electronic acknowledgement; otherwise it goes to the
                                        // complete-pedimento acknowledgement.
                                        if (pedimentoBLL.IsConsolidatedOpen(IdPrepedimento))
                                        {
                                            pedimentoBLL.UpdateElectronicAcknowledge(new Pedimento() { IdPrepedimento = IdPrepedimento, ElectronicAcknowledge = electronicAcknowledge });
                                        }
                                        else
                                        {
                                            pedimentoBLL.UpdateElectronicAcknowledgePedComplete(new Pedimento() { IdPrepedimento = IdPrepedimento, ElectronicAcknowledgePedComplete = electronicAcknowledge });
                                        }
                                    }
                                }
                                // The whole .err text is saved as the SAT response, and the record
                                // is flagged Error whenever an .err file was read, whatever its
                                // content.
                                relatedFile.Error = true;
                                relatedFile.SATResponse = sbNew1.ToString();
                                relatedFilesSAAIM3ToPedimentoBLL.Update(relatedFile);
                            }
                        }
                    }

                    //Retrieving .cla file
                    string getFileCla = NameFile.Substring(0, NameFile.Length - 3) + "cla";
                    Stream responseStreamCla = null;
                    StringBuilder sbNew2;
                    sbNew2 = new StringBuilder();

                    try
                    {
                        // The .cla download follows the same steps but without the delay and
                        // without scanning the lines.
                        responseStreamCla = DownloadFileFromFTP(getFileCla);
                    }
                    catch (System.Net.WebException webException)
                    {
                        isError = true;
                        errorList.Add(Resources.SupplyTrack.FileName + ": " + getFileCla + " " + getSupplyTrackErrorMessage(webException.Message) + " ");
                    }

                    if (responseStreamCla != null)
                    {
                        string sReeedLine = string.Empty;

                        using (Stream file = responseStreamCla)
                        using (MemoryStream memoryStreamToRewind = new MemoryStream())
                        {
                            file.CopyTo(memoryStreamToRewind);
                            memoryStreamToRewind.Position = 0;

                            using (StreamReader reader = new StreamReader(memoryStreamToRewind))
                            {
                                while (reader.Peek() > -1)
                                {
                                    sReeedLine = reader.ReadLine(); ;
                                    sbNew2.AppendLine(sReeedLine);
                                }
                                // The .cla text is stored as the XML validator response, and the
                                // record is flagged Error the same way.
                                relatedFile.Error = true;
                                relatedFile.XmlValidatorResponse = sbNew2.ToString();
                                relatedFilesSAAIM3ToPedimentoBLL.Update(relatedFile);
                            }
                        }
                    }

                    // isError is true if either download for this file failed in this pass.
                    if (!isError)
                    {
                        break;
                    }
                }
            }

            // Collected download errors are bound to the errorMessages list, and its placeholder
            // is made visible only when there is at least one.
            if (errorList.Count > 0)
            {
                errorMessages.DataSource = errorList;
                errorMessages.DataBind();
                placeError.Visible = true;
            }
        }

        protected void dlgConfirmRectification(object sender, EventArgs e)
        {
            // Passes the current IdPrepedimento twice, with false between them, together with the
            // operation type.
            RedirectToPrepedimentoForm(IdPrepedimento, IdTipoOperacion, false, IdPrepedimento);
        }

        protected string getRectificationCheck()
        {
            // Loads the rectification review data for the current pedimento.
            PedimentoFinder pd = new PedimentoFinder();

            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());

            pd.IdPrepedimento = IdPrepedimento;

            PedimentoFinder pdList = new PedimentoFinder();
            pdList = pedimentoBLL.SelectPedimentoRevisarRectificacionBLL(pd);

            System.Web.Script.Serialization.JavaScriptSerializer jSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            // The result is returned as JSON text built with JavaScriptSerializer.
            string jsonClient = jSerializer.Serialize(pdList);

            return jsonClient;
        }

        protected void btnCalcularContribuciones_Click(object sender, EventArgs e)
        {
            // The previous error text is cleared first, so a successful calculation leaves no
            // stale message.
            lblMjeError.Text = string.Empty;

            try
            {
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento objPedimento = objPedimentoBLL.Select(IdPrepedimento);

                // Contributions are recalculated only for a pedimento that is neither closed nor
                // authorized and whose CreatedBy is "U", the same letter createPedimento sends
                // when no GLOSA query value is present.
                if (!objPedimento.Cerrado && !objPedimento.Autorizado && objPedimento.CreatedBy == "U")
                {
                    // The action is logged after the calculation, and the page data is then
                    // reloaded from ConsultarPrepedimento.
                    objPedimentoBLL.CalcularContribuciones(IdPrepedimento);
                    MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(SupplyTrack.Tools.ApplicationSettings.ConnectionString, 1, "CalculoContribuciones", IdPrepedimento);    
                    this.ConsultarPrepedimento();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are shown in lblMjeError; other exceptions leave the
                // handler.
                lblMjeError.Text = getSupplyTrackErrorMessage(ex.Message);
                lblMjeError.Visible = true;
            }
        }
        #endregion

    }
}
