/*
 * Handles the header of the Prepedimento page. It resolves the ImpoExpo entity, the dispatch
 * entity and the goods location from the numbers the user types, and writes the resolved ids into
 * hidden inputs. It then shows each entity's details in a label as an HTML table and copies its
 * fields into hidden fields. Once an ImpoExpo entity is resolved, the pedimento key combo is
 * rebuilt from that entity's keys. That step handles a rectification, or an opened prepedimento
 * whose original pedimento is consolidated, in its own way. Other members refresh incrementable
 * and decrementable totals, switch captions and grid columns between operation types, lock header
 * fields, and set the thread cultures and LocRM, which supplies the localized text the other
 * members read.
 */
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.ComunicationCore;
using MELTEMEX.SupplyTrack.LoggingServicePublicClient;
using MELTEMEX.SupplyTrack.Networking;
using MELTEMEX.Networking;
using SupplyTrack.BLL;
using SupplyTrack.BLL.C4;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Objects.Shipment;
using SupplyTrack.Objects.XmlObjects.Shared;
using SupplyTrack.Tools;
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
using System.Linq;
using SupplyTrack.Shared;
using SupplyTrack.Objects.C4.Classes;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        // ReSharper disable once UnusedMember.Local        
        private void InHabilitarEncabezado()
        {
            // Locks the header. Each combo is disabled only when it already holds a choice, so a
            // combo still at the "-1" placeholder stays editable and the user can complete it.
            txtNumero.ReadOnly = true;
            if (cmbClavesPedimentos.SelectedValue != "-1")
                cmbClavesPedimentos.Enabled = false;


            if (cmbRegimenes.SelectedValue != "-1")
                cmbRegimenes.Enabled = false;
            btnRegimen.Disabled = true;
            if (cmbPatentes.SelectedValue != "-1")
            {
                cmbPatentes.Enabled = false;
            }
            if (cmbAduanas.SelectedValue != "-1")
                cmbAduanas.Enabled = false;

            divTotalesAuditoria.Visible = true;
			
            // The dispatch entity number and its validate button are locked here with no
            // condition, so the block below is the only way they become editable again.
            txtNumEntidadDespacho.Disabled = true;
            btnValEntidadDespacho.Enabled = false;
			
            //Excepciòn => a Menos que sea Rectificación, lo cual no debemos bloquera los componente, permitiendoles  Emp1, Emp2, Emp4 y Emp5 que llenen estos campos
            if (Session["Tipo"].ToString() != "A" && Request.QueryString["IdPedimentoRectificar"] != null)
            {
                // Runs only when the session type is not "A" and the query string names a
                // pedimento to rectify; Session["Tipo"] must be set, since ToString is called on
                // it. It undoes the locks above on dispatch entity, patente and customs, and it
                // also enables the billing RFC combo, which this method does not otherwise change.
                txtNumEntidadDespacho.Disabled = false;
                btnValEntidadDespacho.Enabled = true;

                ddlRFCFacturacion.Enabled = true;
                cmbPatentes.Enabled = true;
                btnPatente.Disabled = false;
                cmbAduanas.Enabled = true;
                btnAduanaDespacho.Disabled = false; 

            }
        
        }


        // ReSharper disable once UnusedMember.Local
        private void ConsultarIncrementables()
        {
            // Reads the incrementables summary for the prepedimento id held in ViewState. Only the
            // first row is used, and if the query returns no rows nothing on the page changes.
            var dtIncrementables = clsPrepedimento.ConsultarIncrementablesXPrepedimentoXConcepto(ApplicationSettings.ConnectionString,
                                                                                                 int.Parse(ViewState["IdPrepedimento"].ToString())).Tables[0];


            if (dtIncrementables.Rows.Count > 0)
            {                
                // A blank Total skips the label, factor and audit refresh, but the Transferencia
                // check further down still runs.
                if (dtIncrementables.Rows[0]["Total"].ToString().Trim() != string.Empty)
                {
                    // The total keeps four decimals, so 1234.5 shows as 1,234.5000 under en-US.
                    // The Seguros, Fletes, Embalajes and Otros amounts are rounded to whole units.
                    // decimal.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
                    lblIncrementablesSTTxt.Text = decimal.Parse(dtIncrementables.Rows[0]["Total"].ToString()).ToString("N4");
                    lblSegurosTxt.Text = decimal.Round(decimal.Parse(dtIncrementables.Rows[0]["Seguros"].ToString())).ToString();
                    lblFletesTxt.Text = decimal.Round(decimal.Parse(dtIncrementables.Rows[0]["Fletes"].ToString())).ToString();
                    lblEmbalajesTxt.Text = decimal.Round(decimal.Parse(dtIncrementables.Rows[0]["Embalajes"].ToString())).ToString();
                    lblOtrosIncrementablesTxt.Text = decimal.Round(decimal.Parse(dtIncrementables.Rows[0]["Otros"].ToString())).ToString();

                    // Incrementables
                    lblIncrementablesST.Text = decimal.Parse(dtIncrementables.Rows[0]["Total"].ToString()).ToString("N4");

                    var connectionString = ApplicationSettings.ConnectionString;
                    int idPrepedimento;
                    // The prepedimento id comes from the query string first, then the hidden
                    // txtIdPrepedimento field, then ViewState. If none gives a value, the method
                    // returns without touching the factor, the details or the audit.
                    if (Request.QueryString["IdPrepedimento"] != null)
                        idPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                    else if (!string.IsNullOrEmpty(txtIdPrepedimento.Value))
                        idPrepedimento = int.Parse(txtIdPrepedimento.Value);
                    else if (!string.IsNullOrEmpty(ViewState["IdPrepedimento"].ToString()))
                        idPrepedimento = int.Parse(ViewState["IdPrepedimento"].ToString());
                    else
                        return;

                    var ds = clsPrepedimento.ConsultarPrepedimento(connectionString, idPrepedimento, Session["culture"].ToString());
                    var dt = ds.Tables[0];
                    // FactorIncrementablesST is read from the first header row. A factor of 1 or
                    // less blanks its label, so 1.0250 is shown while 1.0000 leaves the label
                    // empty.
                    var factorIncrementablesST = decimal.Parse(dt.Rows[0]["FactorIncrementablesST"].ToString());

                    if (factorIncrementablesST > 1)
                        lblFactorIncST.Text = factorIncrementablesST.ToString("N4");
                    else
                        lblFactorIncST.Text = string.Empty;

                    // The detail grid is redrawn only when it is visible, so that it picks up the
                    // new incrementables.
                    if (grdDetalles.Visible)
                        DesplegarDetalles();

                    // The audit refresh gets the id resolved above, which may come from the query
                    // string or the hidden field rather than the ViewState value used for the
                    // first query.
                    ActualizarAuditoria(idPrepedimento);
                }

                // When ViewState holds Transferencia as the text "False", the partidas' customs
                // values are recalculated in the database and the summary grid is rebound. Details
                // are redrawn only if their grid already has rows.
                if (this.ViewState["Transferencia"] != null && this.ViewState["Transferencia"].ToString() == "False")
                {
                    clsPrepedimento.ActualizarValorAduanaPartidas(ApplicationSettings.ConnectionString, int.Parse(this.ViewState["IdPrepedimento"].ToString()));
                    DesplegarPartidasResumen();
                    if (grdDetalles.Items.Count > 0)
                        DesplegarDetalles();
                }
            }
        }

        /// <summary>
        /// Reloads the prepedimento header through the IdPrepedimento property and shows the
        /// Decrementables column as stored, with no number formatting. The query must return at
        /// least one row, or the row access throws.
        /// </summary>
        private void ConsultarDecrementables()
        {
            var connectionString = ApplicationSettings.ConnectionString;
            var ds = clsPrepedimento.ConsultarPrepedimento(connectionString, IdPrepedimento, Session["culture"].ToString());
            var dt = ds.Tables[0];
            lblTotalDecrementablesMLValue.Text = dt.Rows[0]["Decrementables"].ToString();
        }

        private void ConfiguracionImpoExpo()
        {
            // Does nothing until ViewState holds IdTipoOperacion. The text "1" selects one layout
            // and any other value selects the second.
            if (ViewState["IdTipoOperacion"] != null)
            {
                if (ViewState["IdTipoOperacion"].ToString() == "1")
                {
                    lblTitulo.Text = LocRM.GetString("PrepedimentoImportacion");
                    lblEntidadOperacion.Text = LocRM.GetString("Importador");
                    // In the "1" layout the spreadsheet button is visible but disabled, and the
                    // incrementables button is shown. The other layout hides both buttons.
                    btnHojaCalculo.Visible = true;
                    btnHojaCalculo.Disabled = true;
                    btnSimplified.Visible = true;
                    // Columns 6 and 7 of both grids get captions that depend on the operation.
                    // These indexes have to match the order in which the grid columns are
                    // declared.
                    grdPartidas.Columns[6].HeaderText = LocRM.GetString("P.V.");
                    grdPartidas.Columns[7].HeaderText = LocRM.GetString("P.O.");
                    grdDetalles.Columns[6].HeaderText = LocRM.GetString("P.V.");
                    grdDetalles.Columns[7].HeaderText = LocRM.GetString("P.O.");
                    btnIncrementables.Visible = true;
                }
                else
                {
                    lblTitulo.Text = LocRM.GetString("PrepedimentoExportacion");
                    lblImportadorExportador.InnerHtml = LocRM.GetString("DatosExportador");
                    lblEntidadOperacion.Text = LocRM.GetString("Exportador");
                    btnHojaCalculo.Visible = false;
                    btnSimplified.Visible = true;
                    grdPartidas.Columns[6].HeaderText = LocRM.GetString("P.C.");
                    grdPartidas.Columns[7].HeaderText = LocRM.GetString("P.D.");
                    grdDetalles.Columns[6].HeaderText = LocRM.GetString("P.C.");
                    grdDetalles.Columns[7].HeaderText = LocRM.GetString("P.D.");

                    // The second layout hides partidas column 14 and shows 15 and 16, and it swaps
                    // detail column 18 for 19. The "1" branch does not set the visibility of any
                    // of these columns.
                    grdPartidas.Columns[14].Visible = false;
                    grdPartidas.Columns[15].Visible = true;
                    grdPartidas.Columns[16].Visible = true;

                    grdDetalles.Columns[18].Visible = false;
                    grdDetalles.Columns[19].Visible = true;

                    btnIncrementables.Visible = false;

                }
            }
        }

        private void ChecarNumerosEnBlanco()
        {
            // Clears stale lookups. When a number box is blank after trimming, its hidden id and
            // its details label are emptied. For the ImpoExpo and dispatch entities the combo
            // filled from that entity (pedimento keys or patentes) is cleared too. The location
            // box has no such combo.
            if (txtNumImpoExpo.Value.Trim() == "")
            {
                txtIdImpoExpo.Value = "";
                lblDatosImpoExpo.InnerText = "";
                FillObjects.LimpiarCombo(cmbClavesPedimentos);
            }
            if (txtNumEntidadDespacho.Value.Trim() == "")
            {
                txtIdEntidadDespacho.Value = "";
                lblDatosEntidadDespacho.InnerText = "";
                FillObjects.LimpiarCombo(cmbPatentes);
            }
            if (txtNumUbicacionMerc.Value.Trim() == "")
            {
                txtIdUbicacionMerc.Value = "";
                lblDatosUbicacion.InnerText = "";
            }
        }


        private void Cultura()
        {
            // An "en" session gets "-US" appended, so number and date formatting use a specific
            // region. Any other culture name is used as given. The UI culture takes the raw
            // session value in every case.
            if (Session["culture"].ToString() == "en")
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
            else
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            // LocRM is rebuilt from the resource base name in the AppStrings app setting, using
            // the executing assembly. Its lookups then follow the CurrentUICulture set just above.
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());         
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Event handlers are wired before base.OnInit runs, so the four grids' ItemDataBound
        /// handlers are attached before any binding in this request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdHistorialRectificacion.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdHistorialRectificacion_ItemDataBound);
            this.grdDetalleTrafico.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalleTrafico_ItemDataBound);
            this.grdPartidas.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdPartidas_ItemDataBound);
            this.grdDetalles.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDetalles_ItemDataBound);

        }
        #endregion

        protected void btnValImpoExpo_Click(object sender, EventArgs e)
        {
            // Resolves the typed ImpoExpo number as entity type "C". On success it redraws the
            // entity details and the key combo, then reapplies the edit permissions. A
            // SupplyTrackValidationException from these steps is shown through custError instead
            // of propagating.
            try
            {
                if (ValidarEntidad(txtNumImpoExpo, txtIdImpoExpo, "C"))
                {
                    DesplegarImpoExpo(true);
                    permisoEditarCongelados();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        private void DesplegarImpoExpo(bool validarEntidad)
        {
            // The exchange rate is refreshed first. If the hidden ImpoExpo id is not an integer,
            // the method stops there without an error.
            ConsultarTipoCambio(Request.QueryString["IdPrepedimento"]);
            int idEntidad;
            if (!int.TryParse(txtIdImpoExpo.Value, out idEntidad))
                return;

            // A new prepedimento, or an explicit validation, shows fresh entity data. Reopening a
            // saved prepedimento without validation goes through the variant that applies the
            // frozen values.
            if (Request.QueryString["IdPrepedimento"] == null || validarEntidad)
                DesplegarDatosEntidad(lblDatosImpoExpo, idEntidad, txtNumImpoExpo);
            else
                DesplegarDatosEntidadAplicarCongelados(lblDatosImpoExpo, idEntidad, txtNumImpoExpo);

            // If a payment date was typed, it is converted to ANSI form and passed to both key
            // lookups. Otherwise an empty string is passed.
            var fechaPagoImpuestosStr = string.Empty;
            if (txtFechaPago.Text.Trim() != string.Empty)
                fechaPagoImpuestosStr = objPedimentoBLL.AFechaAnsi(txtFechaPago.Text);

            int? idClavePedimentoRectificar = null;
            bool? EsConsolidado = null;
            // When rectifying, the consolidated filter stays null. The key to rectify starts as
            // the current pedimento's key and is replaced by the entity's "R1" key when its key
            // list contains one. That first lookup is made with no rectify key.
            if (Request.QueryString["IdPedimentoRectificar"] != null && Request.QueryString["IdPedimentoRectificar"] != string.Empty)
            {
                idClavePedimentoRectificar = objPedimentoGen.IdClavePedimento;

                var dtLLavesR1 = clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString,
                int.Parse(txtIdImpoExpo.Value),
                ViewState["IdTipoOperacion"].ToString(), fechaPagoImpuestosStr, EsConsolidado, null).Tables[0].Select("Clave = 'R1'");
                if (dtLLavesR1.Count() > 0)
                {
                    // The unboxing cast expects IdClave to hold an int, or to be null.
                    idClavePedimentoRectificar = (int?) dtLLavesR1[0]["IdClave"];
                }
            }
            else
            {
                // Outside a rectification, the Consolidado property filters the keys.
                EsConsolidado = Consolidado;
            }

            var dtClaves = clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString,
                        int.Parse(txtIdImpoExpo.Value),
                        ViewState["IdTipoOperacion"].ToString(), fechaPagoImpuestosStr, EsConsolidado, idClavePedimentoRectificar).Tables[0];

            FillObjects.LlenarCombo(cmbClavesPedimentos, dtClaves, "Clave", "IdClave", true);
			
			
            // For an opened prepedimento, the code loads it, walks back to the original pedimento
            // through BuscaIdPedimentoOriginal, and reads the original's Consolidated flag.
            if (!EsPedimentoNuevo)//Validar el valor del control en caso de que sea un Prepedimento abierto
            {

                var idPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                PedimentoBLL pedimentoBll = new PedimentoBLL(getLoginInfo());
                Pedimento pedimento = pedimentoBll.ObetenerPedimentoPorId(idPrepedimento);
                idPrepedimento = pedimentoBll.BuscaIdPedimentoOriginal(pedimento.IdPrepedimento);
                pedimento = pedimentoBll.ObetenerPedimentoPorId(idPrepedimento);

                if (pedimento.Consolidated)//Validar que sea un Pedimento Consolidado
                {
                    // When the original is consolidated and no key is selected after the fill
                    // above, the combo is reloaded from the full catalogue for the transaction
                    // country and operation type. That replaces the entity's filtered list.
                    if (cmbClavesPedimentos.SelectedValue == "-1")
                    {

                        dtClaves = clsCatalogos.ConsultarClavesPedimento(ApplicationSettings.ConnectionString,
                        IdTransactionCountry, string.Empty, ViewState["IdTipoOperacion"].ToString(), string.Empty, string.Empty, true,
                        getLoginInfo().Culture, true).Tables[0];
                        if (dtClaves != null)
                        {
                            // DataSource is cleared and rebound before LimpiarCombo and
                            // LlenarCombo fill the combo again.
                            cmbClavesPedimentos.DataSource = null;
                            cmbClavesPedimentos.DataBind();

                            FillObjects.LimpiarCombo(cmbClavesPedimentos);
                            FillObjects.LlenarCombo(cmbClavesPedimentos, dtClaves, "Clave", "IdClave", true);
                        }
                    }
                }
                // The rectification key combo sits in the first row of grdHistorialRectificacion,
                // so that grid must already have at least one row bound. The combo gets whichever
                // key list dtClaves holds at this point.
                var cmbClaveRectificacion = (DropDownList)grdHistorialRectificacion.Items[0].FindControl("cmbClavesPedimentosRectificado");
                FillObjects.LlenarCombo(cmbClaveRectificacion, dtClaves, "Clave", "IdClave", true);
                PedimentoBLL pedBll = new PedimentoBLL(getLoginInfo());
                IList<Pedimento> pedimentoRec = pedBll.ConsultarClavePedimentoRectificado(int.Parse(Request.QueryString["IdPrepedimento"]));
                // The combo starts disabled. It is shown only for a rectification, where it
                // preselects the rectified key or, when that is null, the original document key.
                // It becomes editable only while the status is 'P' and the pedimento is not
                // closed.
                cmbClaveRectificacion.Enabled = false;
                if (pedimentoRec[0].Rectificacion)
                {
                    cmbClaveRectificacion.Visible = true;
                    if (pedimentoRec[0].ClavePedimentoRectificado != null)
                    {
                        cmbClaveRectificacion.SelectedValue = pedBll.ObtenerIdClavePedimento(pedimentoRec[0].ClavePedimentoRectificado.ToString()).ToString();
                    }
                    else
                    {
                        cmbClaveRectificacion.SelectedValue = pedBll.ObtenerIdClavePedimento(pedimentoRec[0].ClaveDocumentoOriginal.ToString()).ToString();
                    }
                    if (pedimentoRec[0].Estatus == 'P' && !pedimentoRec[0].Cerrado)
                    {
                        cmbClaveRectificacion.Enabled = true;
                    }

                }
                else
                {
                    cmbClaveRectificacion.Visible = false;
                }
            }
        }




        protected void btnValEntidadDespacho_Click(object sender, EventArgs e)
        {
            try
            {
                
                // The typed number is first replaced by hdnnumDespacho, so the hidden field, not
                // the text box, drives the lookup of an entity of type "A".
                txtNumEntidadDespacho.Value = hdnnumDespacho.Value;
                if (ValidarEntidad(txtNumEntidadDespacho, txtIdEntidadDespacho, "A"))
                {
                    DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    // After a match, patentes are reloaded and the customs combo is cleared, since
                    // both follow the dispatch entity. Without a GLOSA query parameter, the
                    // pedimento number is also emptied and unlocked.
                    ConsultarPatentes();

                    if (Request.QueryString["GLOSA"] == null)
                    {
                        txtNumero.Text = "";
                        txtNumero.ReadOnly = false;
                    }

                    FillObjects.LimpiarCombo(cmbAduanas);

                    permisoEditarCongelados();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        private bool ValidarEntidad(HtmlInputText txtNumeroEntidad, HtmlInputHidden txtId, string Tipo)
        {
            // Resolves an entity number to exactly one IdEntidad. A blank input, no match or
            // several matches each set a localized custError message and return false. Only a
            // single match writes the trimmed id into txtId and returns true.
            if (txtNumeroEntidad.Value.Trim() == "")
            {
                custError.ErrorMessage = LocRM.GetString("IndicarNumeroEntidad");
                custError.IsValid = false;
                return false;
            }
            else
            {
                var connection = ApplicationSettings.ConnectionString;
                // The company filter starts as the session company. It switches to the session
                // entity when one is set and the session type is not "C". The session company is
                // still passed separately as another argument.
                int _IdCompania = int.Parse(Session["IdCompania"].ToString());
                if (Session["IdEntidad"] != null)
                {
                    if (Session["Tipo"].ToString() != "C")
                    {
                        _IdCompania = int.Parse(Session["IdEntidad"].ToString());
                    }
                }
                // For types "P", "T", "A" and "L", a role check on the session login sets the
                // coordinator flag passed to the search. Any other type leaves the flag false.
                bool EsCoordinadorLogistico = false;
                switch (Tipo)
                {
                    case "P":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "T":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "A":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "L":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                }
                var dt = clsEntidad.Consultar(connection, txtNumeroEntidad.Value.Trim(), string.Empty, string.Empty, Tipo,
                    int.Parse(Session["IdCompania"].ToString()), true, string.Empty, Session["culture"].ToString(), EsCoordinadorLogistico, _IdCompania, false, true, true, true).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("BuscarEntidadVentanaE");
                    custError.IsValid = false;
                    return false;
                }
                else
                {
                    // Several rows mean the number matches more than one entity. The user is asked
                    // to narrow the search instead of being given the first match.
                    if (dt.Rows.Count > 1)
                    {
                        custError.ErrorMessage = LocRM.GetString("EntidadAfinaBusqueda");
                        custError.IsValid = false;
                        return false;
                    }
                    else
                    {
                        txtId.Value = dt.Rows[0]["IdEntidad"].ToString().Trim();
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup and return rules as the overload above, for a number held in a server
        /// HiddenField instead of an HTML text input.
        /// </summary>
        private bool ValidarEntidad(HiddenField txtNumeroEntidad, HtmlInputHidden txtId, string Tipo)
        {
            if (txtNumeroEntidad.Value.Trim() == "")
            {
                custError.ErrorMessage = LocRM.GetString("IndicarNumeroEntidad");
                custError.IsValid = false;
                return false;
            }
            else
            {
                var connection = ApplicationSettings.ConnectionString;
                int _IdCompania = int.Parse(Session["IdCompania"].ToString());
                if (Session["IdEntidad"] != null)
                {
                    if (Session["Tipo"].ToString() != "C")
                    {
                        _IdCompania = int.Parse(Session["IdEntidad"].ToString());
                    }
                }
                bool EsCoordinadorLogistico = false;
                switch (Tipo)
                {
                    case "P":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "T":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "A":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                    case "L":
                        {
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                                EsCoordinadorLogistico = true;
                            break;
                        }
                }
                var dt = clsEntidad.Consultar(connection, txtNumeroEntidad.Value.Trim(), string.Empty, string.Empty, Tipo,
                    int.Parse(Session["IdCompania"].ToString()), true, string.Empty, Session["culture"].ToString(), EsCoordinadorLogistico, _IdCompania, false, true, true, true).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("BuscarEntidadVentanaE");
                    custError.IsValid = false;
                    return false;
                }
                else
                {
                    if (dt.Rows.Count > 1)
                    {
                        custError.ErrorMessage = LocRM.GetString("EntidadAfinaBusqueda");
                        custError.IsValid = false;
                        return false;
                    }
                    else
                    {
                        txtId.Value = dt.Rows[0]["IdEntidad"].ToString().Trim();
                        return true;
                    }
                }
            }
        }

        protected void btnContinueBankFields_Click(object sender, EventArgs e)
        {
            // Saves the capture line and the PECE payment amount for the current prepedimento,
            // storing null for an empty box, then hides the dialog.
            Pedimento ped = new Pedimento();
            ped.IdPrepedimento = IdPrepedimento;
            if (string.IsNullOrEmpty(txtLineaCaptura.Text))
            {
                ped.LineaCaptura = null;
            }
            else
            {
                ped.LineaCaptura = txtLineaCaptura.Text;
            }

            if (string.IsNullOrEmpty(txtImportePago.Text))
            {
                ped.ImportePagoPECE = null;
            }
            else
            {
                // decimal.Parse follows the thread culture, so "1,234.50" parses under en-US. A
                // non-numeric entry throws before UpdateLineaCaptura is called, and the dialog
                // stays open.
                ped.ImportePagoPECE = decimal.Parse(txtImportePago.Text);
            }

            objPedimentoBLL.UpdateLineaCaptura(ped);
            dlgSaveBankFields.VisibleOnLoad = false;

        }

        protected void btnSaveBankFields_Click(object sender, EventArgs e)
        {
            // Only opens the bank fields dialog on the next render. The save itself happens in
            // btnContinueBankFields_Click.
            dlgSaveBankFields.VisibleOnLoad = true;
        }

        protected void btnCancelBankFields_Click(object sender, EventArgs e)
        {
            dlgSaveBankFields.VisibleOnLoad = false;
        }

        private bool ValidarUbicacion(HtmlInputText txtNumeroUbicacion, HtmlInputHidden txtId)
        {
            // Resolves the goods location number to a single IdUbicacion, searching within the
            // logged-in user's company. A blank number, no match or several matches set custError
            // and return false.
            if (txtNumUbicacionMerc.Value.Trim() == string.Empty)
            {
                custError.ErrorMessage = LocRM.GetString("IndicarNumUbicacion");
                custError.IsValid = false;
                return false;
            }
            else
            {
                var connection = ApplicationSettings.ConnectionString;
                var dtSales = clsUbicacion.BuscarUbicaciones(connection, getLoginInfo().IdCompany, txtNumUbicacionMerc.Value, string.Empty, int.MinValue, getLoginInfo().Culture).Tables[0];
                if (dtSales.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("UbicacionEntidad");
                    custError.IsValid = false;
                    return false;
                }
                else
                {
                    if (dtSales.Rows.Count > 1)
                    {
                        custError.ErrorMessage = LocRM.GetString("UbicacionAfinarBusqueda");
                        custError.IsValid = false;
                        return false;
                    }
                    else
                    {
                        txtId.Value = dtSales.Rows[0]["IdUbicacion"].ToString().Trim();
                        return true;
                    }
                }
            }
        }

        private bool ValidarUbicacion(HiddenField hiddenNumeroUbicacion, HtmlInputHidden txtId)
        {
            // Overload for a number held in a HiddenField. It searches with that field's value and
            // follows the same single-match rule.
            if (hiddenNumeroUbicacion.Value.Trim() == string.Empty)
            {
                custError.ErrorMessage = LocRM.GetString("IndicarNumUbicacion");
                custError.IsValid = false;
                return false;
            }
            else
            {
                var connection = ApplicationSettings.ConnectionString;
                var dtSales = clsUbicacion.BuscarUbicaciones(connection, getLoginInfo().IdCompany, hiddenNumeroUbicacion.Value, string.Empty, int.MinValue, getLoginInfo().Culture).Tables[0];
                if (dtSales.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("UbicacionEntidad");
                    custError.IsValid = false;
                    return false;
                }
                else
                {
                    if (dtSales.Rows.Count > 1)
                    {
                        custError.ErrorMessage = LocRM.GetString("UbicacionAfinarBusqueda");
                        custError.IsValid = false;
                        return false;
                    }
                    else
                    {
                        txtId.Value = dtSales.Rows[0]["IdUbicacion"].ToString().Trim();
                        return true;
                    }
                }
            }
        }

        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, int IdEntidad, HtmlInputText txtNumeroEntidad)
        {
            // Loads the entity by id and writes its stored number back into the input. The first
            // row must exist, so an id with no row throws here.
            var dt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            txtNumeroEntidad.Value = dt.Rows[0]["NumeroEntidad"].ToString();

            var dtContacto = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            string IdImportador = dtContacto.Rows[0]["identidad"].ToString();
            String Tipo = dtContacto.Rows[0]["Tipo"].ToString();

            // The link to the entity page carries the type and id URL-encoded. The whole URL is
            // JavaScript- and attribute-encoded again when it is placed in the onclick handler
            // below.
            string Entidad = "../formas/Entidades.aspx?Tipo=" + HttpUtility.UrlEncode(Tipo) + "&idEntidad=" + HttpUtility.UrlEncode(IdImportador) +
                             "&Ventana=1&&OcultarCampos=Si";
            string pgWeb1 = dt.Rows[0]["pgWeb1"].ToString();
            string pgWeb2 = dt.Rows[0]["pgWeb2"].ToString();
            string SitioImportador = dt.Rows[0]["pgWeb1"].ToString();
            SitioImportador = LocRM.GetString("SitioWeb");
            var Importador = dt.Rows[0]["RazonSocial"].ToString();
            var NumImportador = dt.Rows[0]["NumeroEntidad"].ToString();
            var RFCImportador = dt.Rows[0]["RFC"].ToString();
            var DomImportador = string.Empty;
            var direccionImportador = dt.Rows[0]["Dir2"].ToString();
            var Telefono = dt.Rows[0]["Telefono1"].ToString();
            var contactoNombre = dt.Rows[0]["Contacto"].ToString();
            var contactoCorreo = dt.Rows[0]["email"].ToString();
            // Type "C" fills the hdfEntidadOperacion hidden fields, including address parts and
            // CURP. Any other type fills the hdfEntidadDespacho set.
            if (Tipo == "C")
            {
                hdfEntidadOperacionRazonSocial.Value = Importador;
                hdfEntidadOperacionNumeroEntidad.Value = NumImportador;
                hdfEntidadOperacionRFC.Value = RFCImportador;
                hdfEntidadOperacionStreet.Value = dt.Rows[0]["Street"].ToString();
                hdfEntidadOperacionExtNumber.Value = dt.Rows[0]["ExtNumber"].ToString();
                hdfEntidadOperacionIntNumber.Value = dt.Rows[0]["IntNumber"].ToString();
                hdfEntidadOperacionNeighborhood.Value = dt.Rows[0]["Neigh"].ToString();
                hdfEntidadOperacionTelefono.Value = Telefono;
                hdfEntidadOperacionContacto.Value = contactoNombre;
                hdfEntidadOperacionEmail.Value = contactoCorreo;
                hdfEntidadOperacionIdPais.Value = dt.Rows[0]["IdPais"].ToString();
                hdfEntidadOperacionIdEstado.Value = dt.Rows[0]["IdEstado"].ToString();
                hdfEntidadOperacionEstado.Value = dt.Rows[0]["Estado"].ToString();
                hdfEntidadOperacionIdCiudad.Value = dt.Rows[0]["IdCiudad"].ToString();
                hdfEntidadOperacionCiudad.Value = dt.Rows[0]["Ciudad"].ToString();
                hdfEntidadOperacionCurp.Value = dt.Rows[0]["CURP"].ToString();
                hdfEntidadOperacionCodigoPostal.Value = dt.Rows[0]["CP"].ToString();
                // The displayed address is joined from street, exterior number, interior number
                // and neighbourhood with single spaces. For example, "Main", "10", "" and "Centro"
                // give "Main 10  Centro", with two spaces where the interior number is empty.
                DomImportador = hdfEntidadOperacionStreet.Value + " " + hdfEntidadOperacionExtNumber.Value + " " +
                                hdfEntidadOperacionIntNumber.Value + " " + hdfEntidadOperacionNeighborhood.Value;
            }
            else
            {

                hdfEntidadDespachoRazonSocial.Value = Importador;
                hdfEntidadDespachoNumeroEntidad.Value = NumImportador;
                hdfEntidadDespachoRFC.Value = RFCImportador;
                hdfEntidadDespachoDireccion.Value = DomImportador;
                hdfEntidadDespachoTelefono.Value = Telefono;
                hdfEntidadDespachoContacto.Value = contactoNombre;
                hdfEntidadDespachoEmail.Value = contactoCorreo;
                hdfEntidadDespachoIdPais.Value = dt.Rows[0]["IdPais"].ToString();
                hdfEntidadDespachoIdEstado.Value = dt.Rows[0]["IdEstado"].ToString();
                hdfEntidadDespachoEstado.Value = dt.Rows[0]["Estado"].ToString();
                hdfEntidadDespachoIdCiudad.Value = dt.Rows[0]["IdCiudad"].ToString();
                hdfEntidadDespachoCiudad.Value = dt.Rows[0]["Ciudad"].ToString();
                hdfEntidadDespachoCodigoPostal.Value = dt.Rows[0]["CP"].ToString();

                // For non-"C" entities the displayed address is the Dir1 column. It is assigned
                // after hdfEntidadDespachoDireccion has been set.
                DomImportador = dt.Rows[0]["Dir1"].ToString();

            }

            // Every database value is HTML-encoded before it goes into the label markup. The
            // localized captions from LocRM are inserted as they are.
            Etiqueta.InnerHtml = "<table border='0' cellpading='0' cellspacing='0' width='430px'>" +
                "<tr><td width='150px'><label class='labelEtiquetas'> " + LocRM.GetString("RazonSocial") + ":" +
                                 "</label> </td> <td width='280px'><A href = '#', class='LinkUnderline', target='' onclick=\"javascript: window.open('" +
                                 HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Entidad)) +
                                 "','Entidades','width=790,height=560,location=no,menubar=no,status=yes,toolbar=no," +
                                 "scrollbars=yes,resizable=yes')\" >" + HttpUtility.HtmlEncode(Importador) + "</A></td></tr>" +

                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Numero") + ":" + "</label></td>" +
                                 "<td  width='280px' ><label class='labelDistribution'>" + HttpUtility.HtmlEncode(NumImportador) +
                                 "</label></td></tr>" +
                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("RFC") + ":" + "</label></td>" +
                                 "<td   width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(RFCImportador) +
                                 "</label></td></tr>" +

                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":" + "</label></td>" +
                                 "<td   width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(DomImportador) +
                                 "</label></td></tr>" +
                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Telefono") + ":" + "</label></td>" +
                                 "<td ><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Telefono) + "</label></td> </tr>" +
                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Contacto") + ":" + "</label></td>" +
                                 "<td ><A href='mailto:" + HttpUtility.HtmlAttributeEncode(contactoCorreo) + "'>" + HttpUtility.HtmlEncode(contactoNombre) + "</A></td> </tr>" +
                                 "</table>";

            // The entity's country is kept in ViewState as IdPaisOperacion only when the input
            // passed in is txtNumImpoExpo.
            if (txtNumeroEntidad.ID == "txtNumImpoExpo")
                ViewState.Add("IdPaisOperacion", dt.Rows[0]["IdPais"].ToString());
        }
    }
}
