/*
 * Serves a customs-value worksheet form in one of two modes, chosen from the query string. With
 * IdPrepedimento, Page_Load looks for a saved worksheet for that prepedimento. If one exists, it
 * reloads it through cargarHojaCalculo. Otherwise LlenarHojaCalculo prefills the form from the
 * company template for the pedimento's regime. Both paths then fill the computed amounts and three
 * grids from the dataset returned by loadGridsView. With Template, mostrarPlantilla(true) shows a
 * regime dropdown, hides the per-order sections, and edits the template for that regime. Saves in
 * either mode go through InsertarHojaCalculo, which inserts or updates the record, and most
 * methods reread IdPrepedimento from the query string on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page code-behind whose only fields are the server controls declared below. All other state
    /// comes from the query string, the login info and the database on each request.
    /// </summary>
    public class Pag_HojaCalculo : System.Web.UI.Page
    {
        /// <summary>
        /// Most form sections come as a table plus a div that mostrarPlantilla shows or hides
        /// together, with a hidden input beside each pair.
        /// </summary>
        protected ScriptManager ScriptManager1;
        protected Label lblTitleHojaCalculo;
        protected Button btnPrint;
        protected HiddenField hdnIdOrder;
        protected HtmlGenericControl lblRegimen;
        protected DropDownList ddlRegimen;
        protected RequiredFieldValidator RFVRegimen;
        protected HtmlGenericControl lblReview;
        protected HtmlTable tblDatosImportadorExportador;
        protected HtmlGenericControl divDatosImportadorExportador;
        protected HtmlInputHidden txtDesplegarDatosImportadorExportador;
        protected TextBox txtDatosImportadorPaterno;
        protected TextBox txtDatosImportadorMaterno;
        protected TextBox txtDatosImportadorNombres;
        protected TextBox txtDatosImportadorRazonSocial;
        protected TextBox txtDatosImportadorCalle;
        protected TextBox txtDatosImportadorExt;
        protected TextBox txtDatosImportadorRFC;
        protected TextBox txtDatosImportadorZipCode;
        protected TextBox txtDatosImportadorMunicipio;
        protected HtmlTable tblDatosVendedor;
        protected HtmlGenericControl divDatosVendedor;
        protected HtmlInputHidden txtDatosVendedor;
        protected HtmlTableRow Tr20;
        protected GridView grdVendedor;
        protected HtmlTable tblMercancia;
        protected HtmlGenericControl divMercancia;
        protected HtmlInputHidden txtMercancia;
        protected HtmlTableRow Tr1;
        protected GridView grdMercancia;
        protected HtmlTable tblDeterminacionMetodo;
        protected HtmlGenericControl divDeterminacionMetodo;
        protected HtmlInputHidden txtDeterminacionMetodo;
        protected RadioButton rdbDMCompraVentaY;
        protected RadioButton rdbDMCompraVentaN;
        protected RadioButton rdbDMVinculacionY;
        protected RadioButton rdbDMVinculacionN;
        protected RadioButton rdbDMRestriccionesY;
        protected RadioButton rdbDMRestriccionesN;
        protected RadioButton rdbDMContraprestacionesY;
        protected RadioButton rdbDMContraprestacionesN;
        protected RadioButton rdbDMRegaliasY;
        protected RadioButton rdbDMRegaliasN;
        protected HtmlTable tblPrecioPagado;
        protected HtmlGenericControl divPrecioPagado;
        protected HtmlInputHidden txtPrecioPagado;
        protected TextBox txtPrecioPagarPagoDirecto;
        protected TextBox txtPrecioPagarContraprestaciones;
        protected HtmlTable tblAjustesIncrementables;
        protected HtmlGenericControl divAjustesIncrementables;
        protected HtmlInputHidden txtAjustesIncrementables;
        protected TextBox txtAIComisiones;
        protected TextBox txtAIFletes;
        protected TextBox txtAICargaDescarga;
        protected TextBox txtAIMaterialesAportados;
        protected TextBox txtAITecnologiaAportada;
        protected TextBox txtAIRegalias;
        protected TextBox txtAIReversiones;
        protected TextBox txtAIEnvases;
        protected HtmlTable tblNoIncrementables;
        protected HtmlGenericControl divNoIncrementables;
        protected HtmlInputHidden txtNoIncrementables;
        protected TextBox txtNIGastosNoRel;
        protected RangeValidator RangeValidator10;
        protected TextBox txtNIFletesSeguros;
        protected RangeValidator RangeValidator11;
        protected TextBox txtNIGastosConst;
        protected RangeValidator RangeValidator12;
        protected TextBox txtNIContribuciones;
        protected RangeValidator RangeValidator13;
        protected TextBox txtNIDividendos;
        protected RangeValidator RangeValidator14;
        protected HtmlTable tblValorAduanaValorTransaccion;
        protected HtmlGenericControl divValorAduanaValorTransaccion;
        protected HtmlInputHidden txtValorAduanaValorTransaccion;
        protected TextBox txtVAVTPrecioPagado;
        protected TextBox txtVAVTAjustesIncrementables;
        protected HtmlTable tblDeterminacionValorValida;
        protected HtmlGenericControl divDeterminacionValorValida;
        protected HtmlInputHidden txtDeterminacionValorValida;
        protected HtmlTableRow Tr2;
        /// <summary>
        /// Bound to the "Facturas" table of the worksheet dataset by loadGridsView.
        /// </summary>
        protected GridView grdDeterminacionValor;
        protected HtmlTable tblMetodosDifValorTransaccion;
        protected HtmlGenericControl divMetodosDifValorTransaccion;
        protected HtmlInputHidden txtMetodosDifValorTransaccion;
        protected TextBox txtMDifValTrValorAduana;
        protected HtmlTable tblValorTransaccion;
        protected HtmlGenericControl divValorTransaccion;
        protected HtmlInputHidden txtValorTransaccion;
        protected CheckBox chkTratoCompraVenta;
        protected CheckBox chkExpoTerrNac;
        protected CheckBox chkVinculacionPrecio;
        protected CheckBox chkRestriccionesEnajenacion;
        protected CheckBox chkContraprestaciones;
        protected HtmlTable tblDeterminacionValorAduana;
        protected HtmlGenericControl divDeterminacionValorAduana;
        protected HtmlInputHidden txtDeterminacionValorAduana;
        protected CheckBox chkIsIdenticalMethod;
        protected CheckBox chkIsSimilarMethod;
        protected CheckBox chkIsUnitaryPriceMethod;
        protected CheckBox chkIsRebuiltMethod;
        protected CheckBox chkIsLawMethod;
        protected HtmlTable tblSuscritoDeclaracionVeridica;
        protected HtmlGenericControl divSuscritoDeclaracionVeridica;
        protected HtmlInputHidden txtSuscritoDeclaracionVeridica;
        protected TextBox txtDeclaracionVeridicaRazonSocial;
        protected TextBox txtDeclaracionVeridicaRFC;
        protected HtmlGenericControl lblDeclaracionVeridicaPatAgAd;
        protected TextBox txtDeclaracionVeridicaPatAgAd;
        protected Button btnAplicar;
        protected Button btnRestablecer;
        /// <summary>
        /// Print dialog; btnDlgPrintContinue_Click clears its VisibleOnLoad before redirecting to
        /// the print page.
        /// </summary>
        protected DrameTec.Window.Dialog dlgPrint;
        protected RadioButton rdbPDF;
        protected RadioButton rdbWord;
        protected Button btnContinuar;
        /// <summary>
        /// Confirmation dialog opened by btnApply_Click in order mode; btnDlgConfirmHCAceptar_Click
        /// saves and btnDlgConfirmHCCancelar_Click only closes it.
        /// </summary>
        protected DrameTec.Window.Dialog dlgConfirmHC;
        protected Button btnDlgConfirmHCAceptar;
        protected Button btnDlgConfirmHCCancelar;

        /// <summary>
        /// Checks the role first, then on the first request picks the mode. IdPrepedimento takes
        /// precedence over Template when both are present. Postbacks skip all loading, so the
        /// controls keep their posted and view-state values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            // Users without this role are sent to the no-access page; the default
            // Response.Redirect overload ends the response, so nothing below runs for them.
            if (!new SupplyTrack.BLL.SecurityBLL(loginInfo).IsInRole("1793"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            if (!IsPostBack)
            {
                // Order mode: the page title and section visibility are set for a real worksheet
                // before any data is loaded.
                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    //verify if the hoja de calaculo already exist
                    SupplyTrack.BLL.HojaCalculoBLL objHCBLL = new SupplyTrack.BLL.HojaCalculoBLL(loginInfo);
                    HojaCalculo objHC = new HojaCalculo();
                    HojaCalculo objFindHC = new HojaCalculo();
                    mostrarPlantilla(false);

                    // int.Parse throws if the IdPrepedimento value is not an integer; no
                    // validation happens before this point.
                    objFindHC.IdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                    objHC = objHCBLL.SelectHojaCalculo(objFindHC);
                    // A saved worksheet is reloaded as stored; only when none exists does
                    // LlenarHojaCalculo fall back to the regime template.
                    if (objHC != null)
                    {
                        cargarHojaCalculo(objHC);
                    }
                    else
                        LlenarHojaCalculo();
                }
                else if (Request.QueryString["Template"] != null)
                    mostrarPlantilla(true);
            }
        }

        /// <summary>
        /// Shows a worksheet already saved for the current prepedimento. It reloads the editable
        /// fields from the stored record, shows who confirmed it and when, and recomputes the
        /// read-only amounts from the dataset. Called only after Page_Load found objHC, so
        /// objHC.ReviewedBy refers to a saved record.
        /// </summary>
        public void cargarHojaCalculo(HojaCalculo objHC)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            // Passes the prepedimento id (not a regime) with isTemplate false, so
            // LlenarPlantillaHojaCalculo searches by IdPrepedimento and fills the editable
            // controls from the saved worksheet.
            LlenarPlantillaHojaCalculo(int.Parse(Request.QueryString["IdPrepedimento"]), false);

            UserFinder objFinder = new UserFinder();
            IList<User> lstUser = new List<User>();
            UserBLL objUserBLL = new UserBLL(loginInfo);

            objFinder.Login = objHC.ReviewedBy;
            // lstUser[0] below requires the login lookup to return at least one user; indexing an
            // empty list throws.
            lstUser = objUserBLL.SelectByLogin(objFinder);
            // Printing is only offered once a confirmed worksheet exists, here or after
            // btnDlgConfirmHCAceptar_Click.
            btnPrint.Visible = true;
            lblReview.InnerText = "Revisado por y confirmado por: " + lstUser[0].Name + " / " + lstUser[0].Email + " Fecha y hora de confirmación: " + objHC.ReviewedDate;
            lblReview.Visible = true;
            float dFleteSegurosMasFletes = 0;

            // Also binds the three grids, so the dataset's "Encabezado" table must have at least
            // one row for the Rows[0] reads below.
            DataSet ds = loadGridsView();

            txtPrecioPagarPagoDirecto.Text = ds.Tables["Encabezado"].Rows[0]["PrecioPagado"].ToString();

            // Insurance plus freight fill the freight adjustment, e.g. Seguros 100 and Fletes 50
            // give "150". float.Parse uses the current culture, so the stored text must match its
            // number format.
            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Seguros"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Fletes"].ToString());
            txtAIFletes.Text = dFleteSegurosMasFletes.ToString();

            // The variable is reused: packaging plus other incrementables go to the loading field,
            // e.g. Embalajes 20 and OtrosIncrementables 30 give "50".
            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Embalajes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["OtrosIncrementables"].ToString());
            txtAICargaDescarga.Text = dFleteSegurosMasFletes.ToString();

            txtVAVTPrecioPagado.Text = ds.Tables["Encabezado"].Rows[0]["PrecioPagado1"].ToString();
            // The total incrementable adjustment is all four columns together; with the numbers
            // above, 100 + 50 + 20 + 30 = 200.
            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Seguros"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Fletes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Embalajes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["OtrosIncrementables"].ToString());
            txtVAVTAjustesIncrementables.Text = dFleteSegurosMasFletes.ToString();

            txtMDifValTrValorAduana.Text = ds.Tables["Encabezado"].Rows[0]["ValorAduana"].ToString();
            txtDeclaracionVeridicaPatAgAd.Text = ds.Tables["Encabezado"].Rows[0]["Patente_Numero"].ToString();
        }

        /// <summary>
        /// Opens the print page for this prepedimento; the Id is copied from the query string as
        /// is.
        /// </summary>
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            Response.Redirect("../../Formas/ImpresionDocumentos.aspx?Tipo=HC&Id=" + Request.QueryString["IdPrepedimento"]);
        }

        /// <summary>
        /// Hides the print dialog first so it is not set to reappear, then opens the same print
        /// page as btnPrint_Click.
        /// </summary>
        protected void btnDlgPrintContinue_Click(object sender, EventArgs e)
        {
            dlgPrint.VisibleOnLoad = false;
            Response.Redirect("../../Formas/ImpresionDocumentos.aspx?Tipo=HC&Id=" + Request.QueryString["IdPrepedimento"]);
        }

        /// <summary>
        /// Confirms and saves the worksheet in order mode, then shows the reviewer line from the
        /// record read back from the database. InsertarHojaCalculo(false) stamps the current login
        /// and time, so the reviewer shown is the user who confirmed.
        /// </summary>
        protected void btnDlgConfirmHCAceptar_Click(object sender, EventArgs e)
        {
            dlgConfirmHC.VisibleOnLoad = false;
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            HojaCalculo objHC = InsertarHojaCalculo(false);
            UserFinder objFinder = new UserFinder();
            IList<User> lstUser = new List<User>();
            UserBLL bllUser = new UserBLL(loginInfo);
            objFinder.Login = objHC.ReviewedBy;
            // As in cargarHojaCalculo, lstUser[0] needs at least one matching user.
            lstUser = bllUser.SelectByLogin(objFinder);
            btnPrint.Visible = true;
            lblReview.InnerText = "Revisado por y confirmado por: " + lstUser[0].Name + " / " + lstUser[0].Email + " Fecha y hora de confirmación: " + objHC.ReviewedDate;
            lblReview.Visible = true;
        }

        /// <summary>
        /// Only closes the dialog; nothing entered in the form is saved.
        /// </summary>
        protected void btnDlgConfirmHCCancelar_Click(object sender, EventArgs e)
        {
            dlgConfirmHC.VisibleOnLoad = false;
        }



        /// <summary>
        /// Saving is split by mode: order worksheets wait for confirmation in dlgConfirmHC, while
        /// templates are saved at once. With neither key in the query string, nothing happens.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["IdPrepedimento"] !=  null)
            {
                dlgConfirmHC.VisibleOnLoad = true;
            }
            else if (Request.QueryString["Template"] != null)
            {
                InsertarHojaCalculo(true);
            }
        }

        /// <summary>
        /// Discards the user's edits by reloading the regime template and recomputed amounts, the
        /// same path as a new worksheet. It needs IdPrepedimento in the query string, since
        /// LlenarHojaCalculo parses it.
        /// </summary>
        protected void btnRestablecer_Click(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.HojaCalculoBLL objHCBLL = new SupplyTrack.BLL.HojaCalculoBLL(loginInfo);
            HojaCalculo objHC = new HojaCalculo();
            mostrarPlantilla(false);

            LlenarHojaCalculo();
        }

        /// <summary>
        /// Prefills a new worksheet for the current prepedimento. It chooses the regime from the
        /// pedimento, loads that regime's company template into the editable fields, and fills the
        /// computed amounts and grids from the worksheet dataset.
        /// </summary>
        public void LlenarHojaCalculo()
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            HojaCalculo objFindPrepedimento = new HojaCalculo();
            SupplyTrack.BLL.HojaCalculoBLL objHCBLL = new SupplyTrack.BLL.HojaCalculoBLL(loginInfo);
            SupplyTrack.BLL.PedimentoBLL bllPedimento = new SupplyTrack.BLL.PedimentoBLL(loginInfo);

            int idPedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
            Pedimento prepedimento = bllPedimento.Select(idPedimento);
            // A negative IdRegimen falls back to IdRegimenReal, e.g. IdRegimen -1 with
            // IdRegimenReal 5 loads the template for regime 5. If the chosen value is -1,
            // LlenarPlantillaHojaCalculo clears the form instead.
            int nRegimen;
            if (prepedimento.IdRegimen < 0)
                nRegimen = prepedimento.IdRegimenReal;
            else
                nRegimen = prepedimento.IdRegimen;

            LlenarPlantillaHojaCalculo(nRegimen, true);

            // The computed amounts repeat cargarHojaCalculo: Seguros+Fletes,
            // Embalajes+OtrosIncrementables, and the sum of all four.
            float dFleteSegurosMasFletes = 0;
            DataSet ds = loadGridsView();

            txtPrecioPagarPagoDirecto.Text = ds.Tables["Encabezado"].Rows[0]["PrecioPagado"].ToString();

            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Seguros"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Fletes"].ToString());
            txtAIFletes.Text = dFleteSegurosMasFletes.ToString();

            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Embalajes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["OtrosIncrementables"].ToString());
            txtAICargaDescarga.Text = dFleteSegurosMasFletes.ToString();

            txtVAVTPrecioPagado.Text = ds.Tables["Encabezado"].Rows[0]["PrecioPagado1"].ToString();
            dFleteSegurosMasFletes = float.Parse(ds.Tables["Encabezado"].Rows[0]["Seguros"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Fletes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["Embalajes"].ToString()) + float.Parse(ds.Tables["Encabezado"].Rows[0]["OtrosIncrementables"].ToString());
            txtVAVTAjustesIncrementables.Text = dFleteSegurosMasFletes.ToString();

            txtMDifValTrValorAduana.Text = ds.Tables["Encabezado"].Rows[0]["ValorAduana"].ToString();
            txtDeclaracionVeridicaPatAgAd.Text = ds.Tables["Encabezado"].Rows[0]["Patente_Numero"].ToString();


        }

        /// <summary>
        /// Fetches the worksheet dataset for the current prepedimento and user and rebinds all
        /// three grids on every call. It returns the dataset so callers can read the "Encabezado"
        /// row; the named tables are expected to exist.
        /// </summary>
        public DataSet loadGridsView()
        {
            DataSet ds = null;
            // An empty string is passed as the third argument of the query.
            string tipa = string.Empty;
            ds = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarHojaCalculoValorAduana(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"]), tipa, SupplyTrackPage.getLoginInfo().Login);
            //-----------------LOAD GRID PROVEEDORES--------------------------
            loadGrdView(ds.Tables["Proveedores"], grdVendedor);
            //-----------------LOAD GRID MERCANCIA----------------------------
            loadGrdView(ds.Tables["Mercancia"], grdMercancia);
            //-----------------LOAD GRID DETERMINACION VALOR------------------
            loadGrdView(ds.Tables["Facturas"], grdDeterminacionValor);

            return ds;
        }

        /// <summary>
        /// Binds one table to one grid; the grid's current PageIndex decides which page is shown.
        /// </summary>
        public void loadGrdView(DataTable lstProvedores, GridView grdView)
        {
            grdView.DataSource = lstProvedores;
            grdView.DataBind();
        }

        //----------------Selects----------------------

        protected void grdVendedor_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdVendedor.PageIndex = e.NewPageIndex;
            loadGridsView();
        }

        protected void grdMercancia_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdMercancia.PageIndex = e.NewPageIndex;
            loadGridsView();
        }

        protected void grdDeterminacionValor_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdDeterminacionValor.PageIndex = e.NewPageIndex;
            loadGridsView();
        }

        //--------Template----------

        public HojaCalculo LlenarPlantillaHojaCalculo(int idRegimen, bool isTemplate)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            HojaCalculo objHC = new HojaCalculo();
            HojaCalculo objFindHC = new HojaCalculo();
            SupplyTrack.BLL.HojaCalculoBLL objHCBLL = new SupplyTrack.BLL.HojaCalculoBLL(loginInfo);
            // -1 matches the "(---)" item added by CargarDropDownList, so choosing it in
            // ddlRegimen resets the form.
            if (idRegimen != -1)
            {

                if (isTemplate)
                {
                    objFindHC.IdRegimen = idRegimen;
                    objFindHC.IdCompany = loginInfo.IdCompany;
                }
                else
                {
                    objFindHC.IdPrepedimento = idRegimen;
                }
                objHC = objHCBLL.SelectHojaCalculo(objFindHC);
                if (objHC != null)
                {
                    txtDatosImportadorRazonSocial.Text = objHC.ImporterCompanyName;
                    txtDatosImportadorPaterno.Text = objHC.ImporterLastName;
                    txtDatosImportadorMaterno.Text = objHC.ImporterMothersLastName;
                    txtDatosImportadorNombres.Text = objHC.ImporterName;
                    txtDatosImportadorCalle.Text = objHC.ImporterStreet;
                    txtDatosImportadorExt.Text = objHC.ImporterExtNumber;
                    txtDatosImportadorRFC.Text = objHC.ImporterRFC;
                    txtDatosImportadorZipCode.Text = objHC.ImporterZipCode;
                    txtDatosImportadorMunicipio.Text = objHC.ImporterLocation;
                    // Each yes/no radio pair is set both ways so that exactly one button stays
                    // checked, whatever the posted state was.
                    if (objHC.IsNationalTrading)
                    {
                        rdbDMCompraVentaY.Checked = true;
                        rdbDMCompraVentaN.Checked = false;
                    }
                    else
                    {
                        rdbDMCompraVentaY.Checked = false;
                        rdbDMCompraVentaN.Checked = true;
                    }
                    if (objHC.IsLinkagePrice)
                    {
                        rdbDMVinculacionY.Checked = true;
                        rdbDMVinculacionN.Checked = false;
                    }
                    else
                    {
                        rdbDMVinculacionY.Checked = false;
                        rdbDMVinculacionN.Checked = true;
                    }
                    if (objHC.IsRestricted)
                    {
                        rdbDMRestriccionesY.Checked = true;
                        rdbDMRestriccionesN.Checked = false;
                    }
                    else
                    {
                        rdbDMRestriccionesY.Checked = false;
                        rdbDMRestriccionesN.Checked = true;
                    }
                    if (objHC.IsConsideration)
                    {
                        rdbDMContraprestacionesY.Checked = true;
                        rdbDMContraprestacionesN.Checked = false;
                    }
                    else
                    {
                        rdbDMContraprestacionesY.Checked = false;
                        rdbDMContraprestacionesN.Checked = true;
                    }
                    if (objHC.IsRoyalty)
                    {
                        rdbDMRegaliasY.Checked = true;
                        rdbDMRegaliasN.Checked = false;
                    }
                    else
                    {
                        rdbDMRegaliasY.Checked = false;
                        rdbDMRegaliasN.Checked = true;
                    }
                    // Non-incrementable amounts are shown with ToString, e.g. a stored 0 appears
                    // as "0", not as an empty box.
                    txtNIGastosNoRel.Text = objHC.NoRelatedExpenses.ToString();
                    txtNIFletesSeguros.Text = objHC.Freight.ToString();
                    txtNIGastosConst.Text = objHC.BuildingExpenses.ToString();
                    txtNIContribuciones.Text = objHC.Contributions.ToString();
                    txtNIDividendos.Text = objHC.Dividends.ToString();
                    chkTratoCompraVenta.Checked = objHC.IsNotTrading;
                    chkExpoTerrNac.Checked = objHC.IsNotNationalDestiny;
                    chkVinculacionPrecio.Checked = objHC.ExistsLinkage;
                    chkRestriccionesEnajenacion.Checked = objHC.ExistsRestriction;
                    chkContraprestaciones.Checked = objHC.ExistsConsideration;
                    chkIsIdenticalMethod.Checked = objHC.IsIdenticalMethod;
                    chkIsSimilarMethod.Checked = objHC.IsSimilarMethod;
                    chkIsUnitaryPriceMethod.Checked = objHC.IsUnitaryPriceMethod;
                    chkIsRebuiltMethod.Checked = objHC.IsRebuiltMethod;
                    chkIsLawMethod.Checked = objHC.IsLawMethod;
                    txtDeclaracionVeridicaRazonSocial.Text = objHC.RepresentativeName;
                    txtDeclaracionVeridicaRFC.Text = objHC.RepresentativeRFC;
                    // Reviewer fields are set only on the returned object; this method does not
                    // save them.
                    if (!isTemplate)
                    {
                        objHC.ReviewedDate = DateTime.Now;
                        objHC.ReviewedBy = loginInfo.Login;
                    }
                }
                else
                {
                    // No stored record for the key: the form is reset to its defaults instead of
                    // keeping earlier values.
                    inicializaPlantilla();
                }
            }
            else
            {
                inicializaPlantilla();
            }
            return objHC;
        }

        /// <summary>
        /// Resets every editable field to its default. Text boxes become empty, all checkboxes are
        /// cleared, and each yes/no radio group starts on its default: yes for purchase and sale,
        /// no for the other four. Only the yes or no side is checked here; the opposite button is
        /// not unchecked.
        /// </summary>
        public void inicializaPlantilla()
        {
            #region Datos importador 
            txtDatosImportadorRazonSocial.Text = "";
            txtDatosImportadorPaterno.Text = "";
            txtDatosImportadorMaterno.Text = "";
            txtDatosImportadorNombres.Text = "";
            txtDatosImportadorCalle.Text = "";
            txtDatosImportadorExt.Text = "";
            txtDatosImportadorRFC.Text = "";
            txtDatosImportadorZipCode.Text = "";
            txtDatosImportadorMunicipio.Text = "";
            #endregion Datos importador

            #region Determinacion Método
            rdbDMCompraVentaY.Checked = true;
            rdbDMVinculacionN.Checked = true;
            rdbDMRestriccionesN.Checked = true;
            rdbDMContraprestacionesN.Checked = true;
            rdbDMRegaliasN.Checked = true;
            #endregion Determinacion Método
            #region Ajustes No Incrementables
            txtNIGastosNoRel.Text = "";
            txtNIFletesSeguros.Text = "";
            txtNIGastosConst.Text = "";
            txtNIContribuciones.Text = "";
            txtNIDividendos.Text = "";
            #endregion Ajustes No Incrementables

            #region Valor Transaccion
            chkTratoCompraVenta.Checked = false;
            chkExpoTerrNac.Checked = false;
            chkVinculacionPrecio.Checked = false;
            chkRestriccionesEnajenacion.Checked = false;
            chkContraprestaciones.Checked = false;
            #endregion Valor Transaccion

            #region Determinacion-valor-aduana
            chkIsIdenticalMethod.Checked = false;
            chkIsSimilarMethod.Checked = false;
            chkIsUnitaryPriceMethod.Checked = false;
            chkIsRebuiltMethod.Checked = false;
            chkIsLawMethod.Checked = false;
            #endregion Determinacion-valor-aduana
            #region Declaracion Veridica Suscrito
            txtDeclaracionVeridicaRazonSocial.Text = "";
            txtDeclaracionVeridicaRFC.Text = "";
            #endregion Declaracion Veridica Suscrito
        }

        /// <summary>
        /// Copies the editable controls into a HojaCalculo and inserts or updates it. The record's
        /// key comes from the mode: regime plus company for a template, or prepedimento plus
        /// reviewer and time for an order. It returns the stored row read back by id, so the caller
        /// sees what the database holds.
        /// </summary>
        public HojaCalculo InsertarHojaCalculo(bool isTemplate)
        {
            HojaCalculo objHC = new HojaCalculo();
            HojaCalculo objHCInsert = new HojaCalculo();
            int intValidator = 0;
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            #region
            objHCInsert.ImporterCompanyName = txtDatosImportadorRazonSocial.Text;
            objHCInsert.ImporterLastName = txtDatosImportadorPaterno.Text;
            objHCInsert.ImporterMothersLastName = txtDatosImportadorMaterno.Text;
            objHCInsert.ImporterName = txtDatosImportadorNombres.Text;
            objHCInsert.ImporterStreet = txtDatosImportadorCalle.Text;
            objHCInsert.ImporterExtNumber = txtDatosImportadorExt.Text;
            objHCInsert.ImporterRFC = txtDatosImportadorRFC.Text;
            objHCInsert.ImporterZipCode = txtDatosImportadorZipCode.Text;
            objHCInsert.ImporterLocation = txtDatosImportadorMunicipio.Text;
            // Purchase and sale is true unless "No" is checked. The other flags below are only
            // assigned when their box or "Yes" button is checked; otherwise they keep the value
            // the new object starts with.
            if (rdbDMCompraVentaN.Checked)
                objHCInsert.IsNationalTrading = false;
            else
                objHCInsert.IsNationalTrading = true;
            if (rdbDMVinculacionY.Checked)
                objHCInsert.IsLinkagePrice = true;
            if (rdbDMRestriccionesY.Checked)
                objHCInsert.IsRestricted = true;
            if (rdbDMContraprestacionesY.Checked)
                objHCInsert.IsConsideration = true;
            if (rdbDMRegaliasY.Checked)
                objHCInsert.IsRoyalty = true;
            // Amounts must parse as whole numbers, e.g. "12.5" or an empty box fails TryParse and
            // leaves the field unset. A valid number is then parsed a second time to assign it.
            if (int.TryParse(txtNIGastosNoRel.Text, out intValidator))
                objHCInsert.NoRelatedExpenses = int.Parse(txtNIGastosNoRel.Text);
            if (int.TryParse(txtNIFletesSeguros.Text, out intValidator))
                objHCInsert.Freight = int.Parse(txtNIFletesSeguros.Text);
            if (int.TryParse(txtNIGastosConst.Text, out intValidator))
                objHCInsert.BuildingExpenses = int.Parse(txtNIGastosConst.Text);
            if (int.TryParse(txtNIContribuciones.Text, out intValidator))
                objHCInsert.Contributions = int.Parse(txtNIContribuciones.Text);
            if (int.TryParse(txtNIDividendos.Text, out intValidator))
                objHCInsert.Dividends = int.Parse(txtNIDividendos.Text);
            if (chkTratoCompraVenta.Checked)
                objHCInsert.IsNotTrading = true;
            if (chkExpoTerrNac.Checked)
                objHCInsert.IsNotNationalDestiny = true;
            if (chkVinculacionPrecio.Checked)
                objHCInsert.ExistsLinkage = true;
            if (chkRestriccionesEnajenacion.Checked)
                objHCInsert.ExistsRestriction = true;
            if (chkContraprestaciones.Checked)
                objHCInsert.ExistsConsideration = true;
            if (chkIsIdenticalMethod.Checked)
                objHCInsert.IsIdenticalMethod = true;
            if (chkIsSimilarMethod.Checked)
                objHCInsert.IsSimilarMethod = true;
            if (chkIsUnitaryPriceMethod.Checked)
                objHCInsert.IsUnitaryPriceMethod = true;
            if (chkIsRebuiltMethod.Checked)
                objHCInsert.IsRebuiltMethod = true;
            if (chkIsLawMethod.Checked)
                objHCInsert.IsLawMethod = true;
            objHCInsert.RepresentativeName = txtDeclaracionVeridicaRazonSocial.Text;
            objHCInsert.RepresentativeRFC = txtDeclaracionVeridicaRFC.Text;
            
            if (isTemplate)
            {

                // In template mode the regime comes from the dropdown; it is "-1" while "(---)" is
                // selected.
                objHCInsert.IdRegimen = int.Parse(ddlRegimen.SelectedValue.ToString());
                objHCInsert.IsTemplate = true;
                // Fields for the other mode are nulled so that each record has either a template
                // key or an order key.
                objHCInsert.IdPrepedimento = null;
                objHCInsert.ReviewedDate = null;
                objHCInsert.ReviewedBy = null;
                objHCInsert.IdCompany = loginInfo.IdCompany;
            }
            else
            {
                objHCInsert.IdRegimen = null;
                objHCInsert.IsTemplate = false;
                objHCInsert.IdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                objHCInsert.ReviewedDate = DateTime.Now;
                objHCInsert.ReviewedBy = loginInfo.Login;
                objHCInsert.IdCompany = null;
            }
            #endregion

            #region
            SupplyTrack.BLL.HojaCalculoBLL objBLL = new SupplyTrack.BLL.HojaCalculoBLL(loginInfo);
            // ExistHojaCalculo returns 0 when no matching record exists. In that case the
            // worksheet is inserted; otherwise the existing id is kept and the record updated.
            int idHojaCalculo = objBLL.ExistHojaCalculo(objHCInsert);
                if (idHojaCalculo == 0)
                {
                    objBLL.InsertHojaCalculo(objHCInsert);
                }
                else
                {
                    objHCInsert.IdHojaCalculo = idHojaCalculo;
                    objBLL.UpdateHojaCalculo(objHCInsert);
                }
                // The id is looked up again after the save, so a newly inserted record gets its id
                // before being read back by SelectHojaCalculoById.
                idHojaCalculo = objBLL.ExistHojaCalculo(objHCInsert);
                objHC = objBLL.SelectHojaCalculoById(idHojaCalculo);
            #endregion
            return objHC;
        }


        /// <summary>
        /// Reloads the template for the chosen regime as soon as the selection changes; choosing
        /// "(---)" passes -1 and clears the form.
        /// </summary>
        protected void ddlRegimen_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idRegimen = int.Parse(ddlRegimen.SelectedValue.ToString());
            LlenarPlantillaHojaCalculo(idRegimen, true);
        }

        /// <summary>
        /// Fills the regime dropdown with regimes for operation type 1, showing StringVar1 and
        /// using IdCatalogo as the value.
        /// </summary>
        public void cargaDDLRegimen()
        {
            SupplyTrack.Objects.LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.CatalogoBLL objTsCatalogoBLL = new SupplyTrack.BLL.CatalogoBLL(loginInfo);
            IList<Catalogo> listC = objTsCatalogoBLL.GetRegimenbyOperationType(1);
            CargarDropDownList(ddlRegimen, listC, "StringVar1", "IdCatalogo");
        }

        /// <summary>
        /// Rebinds a dropdown from a catalog list, then adds a final "(---)" item with value "-1"
        /// and selects it. A freshly loaded list therefore always starts with no regime chosen.
        /// </summary>
        public void CargarDropDownList(DropDownList cbo, IList<Catalogo> listC, string strSort, string strValue)
        {
            // Items and selection are cleared before binding so old items and a stale selected
            // value do not survive the rebind.
            cbo.Items.Clear();
            cbo.SelectedIndex = -1;
            cbo.SelectedValue = null;
            cbo.ClearSelection();
            cbo.DataSource = listC;
            cbo.DataTextField = strSort;
            cbo.DataValueField = strValue;
            cbo.DataBind();
            cbo.Items.Add("(---)");
            cbo.Items[cbo.Items.Count - 1].Value = "-1";
            cbo.SelectedValue = "-1";

        }

        /// <summary>
        /// Switches the page between template mode (true) and worksheet mode (false). Template mode
        /// shows and loads the regime selector and hides every section tied to a specific order,
        /// including the grids, amounts, patent number and reset button. Worksheet mode does the
        /// reverse. Called before any data is filled so visibility is in place first.
        /// </summary>
        public void mostrarPlantilla(bool mostrar)
        {
            if (mostrar)
            {
                lblTitleHojaCalculo.Text = "Plantilla para Hoja de Cálculo";
                lblRegimen.Visible = mostrar;
                ddlRegimen.Visible = mostrar;
                RFVRegimen.Visible = mostrar;
                // The dropdown is reloaded only when entering template mode, which also resets its
                // selection to "(---)".
                cargaDDLRegimen();
            }
            else
            {
                lblTitleHojaCalculo.Text = "Hoja de Cálculo";
                lblRegimen.Visible = mostrar;
                ddlRegimen.Visible = mostrar;
                RFVRegimen.Visible = mostrar;
            }

            // Every line below uses !mostrar, so these order sections always have the opposite
            // visibility of the regime selector.
            tblDatosVendedor.Visible = !mostrar;
            divDatosVendedor.Visible = !mostrar;
            divMercancia.Visible = !mostrar;
            tblMercancia.Visible = !mostrar;
            divPrecioPagado.Visible = !mostrar;
            tblPrecioPagado.Visible = !mostrar;
            divAjustesIncrementables.Visible = !mostrar;
            tblAjustesIncrementables.Visible = !mostrar;
            divValorAduanaValorTransaccion.Visible = !mostrar;
            tblValorAduanaValorTransaccion.Visible = !mostrar;
            divDeterminacionValorValida.Visible = !mostrar;
            tblDeterminacionValorValida.Visible = !mostrar;
            divMetodosDifValorTransaccion.Visible = !mostrar;
            tblMetodosDifValorTransaccion.Visible = !mostrar;
            txtDeclaracionVeridicaPatAgAd.Visible = !mostrar;
            lblDeclaracionVeridicaPatAgAd.Visible = !mostrar;
            btnRestablecer.Visible = !mostrar;
        }
    }
}
