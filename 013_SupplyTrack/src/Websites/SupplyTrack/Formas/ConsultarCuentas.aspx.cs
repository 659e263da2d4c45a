/*
 * Search popup for bank accounts, filtered by account number, bank or company name, which fills
 * fields on the page that opened it. Page_Load sets culture and localized texts on every request
 * and can run a search at once when the query string carries Cuenta. CargarGrid runs the search
 * through one of two data sources, picked by whether a non-empty Login query value is present. It
 * then shows the grid only for 1 to 100 hits. Choosing a row in grdCuentas_ItemCommand emits a
 * startup script that writes the row's values into the opener's controls and closes the popup. The
 * Login query value also decides which opener control ids that script targets.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Collections.Generic;

namespace SupplyTrack.Formas
{
    public partial class ConsultarCuentas : SupplyTrackPage
    {
        #region PROTEGIDAS

        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;

        protected System.Web.UI.WebControls.TextBox txtCuenta;

        protected System.Web.UI.WebControls.TextBox txtBanco;

        protected System.Web.UI.WebControls.TextBox txtRazonSocial;

        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        protected System.Web.UI.WebControls.CustomValidator cust;

        protected System.Web.UI.WebControls.Button btnBuscar;

        protected System.Web.UI.WebControls.Label lblResultado;

        protected System.Web.UI.WebControls.DataGrid grdCuentas;

        /// <summary>
        /// Created anew on each request in Page_Load. CargarGrid and the localized labels rely on
        /// it, so Page_Load has to run before them.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #endregion

        #region TRANSACCIONES

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Culture comes from Session["culture"] on every request, and CargarGrid reads the
                // same key again. A missing session value makes culture creation throw, and that
                // exception is not caught here.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)this.Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)this.Session["culture"]);
                // The resource base name is read from the AppStrings setting and resolved against
                // this assembly.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Header texts are set only on the first request; the grid's view state keeps them
                // on postbacks. Columns 0 to 4 must exist.
                if (!this.IsPostBack)
                {
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    grdCuentas.Columns[0].HeaderText = LocRM.GetString("NumeroCuenta");
                    grdCuentas.Columns[1].HeaderText = LocRM.GetString("Banco");
                    grdCuentas.Columns[2].HeaderText = LocRM.GetString("Sucursal");
                    grdCuentas.Columns[3].HeaderText = LocRM.GetString("RazonSocial");
                    grdCuentas.Columns[4].HeaderText = LocRM.GetString("Moneda");

                    // A non-blank Cuenta in the query string pre-fills the account box and
                    // searches right away, so the user need not press search.
                    if (this.Request.QueryString["Cuenta"] != null && this.Request.QueryString["Cuenta"].Trim() != string.Empty)
                    {
                        this.txtCuenta.Text = this.Request.QueryString["Cuenta"];
                        this.CargarGrid();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CargarGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Wired by hand in InitializeComponent. It reads cells 0 to 5 of the clicked row, so the
        /// grid needs at least six columns plus a lnkCuenta LinkButton in the first.
        /// </summary>
        private void grdCuentas_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                // The grid's data key for the row; it goes into the script as an unquoted value,
                // unlike the encoded strings below.
                string CuentaBancaria = grdCuentas.DataKeys[e.Item.ItemIndex].ToString();
                // JavaScriptStringEncode escapes quotes and similar characters, so cell text can
                // sit inside the single-quoted script literals.
                string NumeroCuenta = HttpUtility.JavaScriptStringEncode(((System.Web.UI.WebControls.LinkButton)e.Item.Cells[0].FindControl("lnkCuenta")).Text);
                string NombreBanco = HttpUtility.JavaScriptStringEncode(e.Item.Cells[1].Text);
                string NombreSucursal = HttpUtility.JavaScriptStringEncode(e.Item.Cells[2].Text);
                string RazonSocial = HttpUtility.JavaScriptStringEncode(e.Item.Cells[3].Text);
                string Moneda = HttpUtility.JavaScriptStringEncode(e.Item.Cells[4].Text);
                string TaxID = HttpUtility.JavaScriptStringEncode(e.Item.Cells[5].Text);

                // Other command names fall through without doing anything.
                if (e.CommandName == "SeleccionarCuenta")
                {
                    // Without Login, the opener's controls use their plain ids; with any Login
                    // value, even an empty one, the ids carry the ctl00_ContentPlaceHolder1_
                    // prefix.
                    if (this.Request.QueryString["Login"] == null)
                    {
                        string Script = "<script>javascript: parentForm = window.opener.document.forms[0];";
                        Script = Script + "window.opener.document.getElementById('txtIdCuenta').value=" + CuentaBancaria + ";";
                        Script = Script + "window.opener.document.getElementById('txtCuenta').value='" + NumeroCuenta + "';";
                        Script = Script + "window.opener.document.getElementById('lblBanco').innerText='" + NombreBanco + "';";
                        Script = Script + "window.opener.document.getElementById('lblSucursal').innerText='" + NombreSucursal + "';";
                        Script = Script + "window.opener.document.getElementById('lblRazonSocial').innerText='" + RazonSocial + "';";
                        Script = Script + "window.opener.document.getElementById('lblMoneda').innerText='" + Moneda + "';";
                        Script = Script + "window.opener.document.getElementById('lblTaxID').innerText='" + TaxID + "';";
                        Script += "window.close();</script>";


                        // Both branches register under the same type and key "my", so at most one
                        // copy of this script is emitted per request.
                        ClientScript.RegisterStartupScript(this.GetType(), "my", Script);
                    }
                    else
                    {
                        string Script = "<script>javascript:";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_txtIdCuenta').value=" + CuentaBancaria + ";";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_txtCuenta').value='" + NumeroCuenta + "';";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_lblBanco').innerText='" + NombreBanco + "';";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_lblSucursal').innerText='" + NombreSucursal + "';";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_lblRazonSocial').innerText='" + RazonSocial + "';";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_lblMoneda').innerText='" + Moneda + "';";
                        Script = Script + "window.opener.document.getElementById('ctl00_ContentPlaceHolder1_lblTaxID').innerText='" + TaxID + "';";
                        Script += "window.close();</script>";

                        ClientScript.RegisterStartupScript(this.GetType(), "my", Script);
                    }


                }

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Validates the criteria, runs the search and sets the result label and grid visibility.
        /// Only SupplyTrackValidationException is caught, and getLoginInfo runs outside the try.
        /// </summary>
        private void CargarGrid()
        {
            SupplyTrack.Objects.LoginInfo LoginInfo = getLoginInfo();

            try
            {
                // If all three boxes are blank after trimming, the search does not run and the
                // custom validator shows CriteriosRequeridos.
                if (txtCuenta.Text.Trim() == string.Empty && txtBanco.Text.Trim() == string.Empty
                    && txtRazonSocial.Text.Trim() == string.Empty)
                {
                    cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
                    cust.IsValid = false;
                }
                else
                {
                    // This test needs a non-blank Login value, while grdCuentas_ItemCommand only
                    // tests for null. An empty Login therefore searches through
                    // clsCuentasBancarias here but fills the prefixed opener ids.
                    if (this.Request.QueryString["Login"] != null
                    && this.Request.QueryString["Login"].Trim() != string.Empty)
                    {
                        BankStatementFileBLL ObjBLL = new BankStatementFileBLL(LoginInfo);

                        IList<SupplyTrack.Objects.BankStatementFile> Objlist = new List<SupplyTrack.Objects.BankStatementFile>();
                        SupplyTrack.Objects.BankStatementFile Obj = new SupplyTrack.Objects.BankStatementFile();
                        Obj.NumeroCuenta = txtCuenta.Text;
                        Obj.Banco = txtBanco.Text;
                        Obj.RazonSocial = txtRazonSocial.Text;


                        // The BLL search receives the untrimmed box texts, unlike the other
                        // branch, which trims them.
                        Objlist = ObjBLL.SelectAvailableAccountsByEntityFull(Obj);

                        if (Objlist.Count == 0)
                        {
                            lblResultado.Text = LocRM.GetString("BusquedaNula");
                            grdCuentas.Visible = false;
                        }
                        else
                        {
                            // More than 100 hits hides the grid and asks for narrower criteria.
                            // For example, 101 rows shows AfinarBusqueda, while exactly 100 rows
                            // are bound and shown.
                            if (Objlist.Count > 100)
                            {
                                grdCuentas.Visible = false;
                                lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                            }
                            else
                            {
                                lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + Objlist.Count.ToString();
                                grdCuentas.Visible = true;
                                grdCuentas.DataSource = Objlist;
                                grdCuentas.DataBind();
                            }
                        }


                    }
                    else
                    {
                        // The company filter comes from int.Parse on Session["IdCompania"], which
                        // throws if that value is missing or not numeric. The first table of the
                        // returned DataSet is used.
                        DataTable dtAccount = MELTEMEX.SupplyTrack.Clases.clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                     txtCuenta.Text.Trim(), txtBanco.Text.Trim(), txtRazonSocial.Text.Trim(), true, int.Parse(this.Session["IdCompania"].ToString()),
                       this.Session["culture"].ToString()).Tables[0];

                        if (dtAccount.Rows.Count == 0)
                        {
                            lblResultado.Text = LocRM.GetString("BusquedaNula");
                            grdCuentas.Visible = false;
                        }
                        else
                        {
                            // Uses the same limits as the other branch: 0 rows gives BusquedaNula,
                            // above 100 gives AfinarBusqueda, otherwise the count is shown and the
                            // table bound.
                            if (dtAccount.Rows.Count > 100)
                            {
                                grdCuentas.Visible = false;
                                lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                            }
                            else
                            {
                                lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtAccount.Rows.Count.ToString();
                                grdCuentas.Visible = true;
                                grdCuentas.DataSource = dtAccount;
                                grdCuentas.DataBind();
                            }
                        }

                    }




                }


            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        }
        #endregion

        #region Web Form Designer generated code

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the ItemCommand handler is attached
        /// before the page's events fire.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {

            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdCuentas.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdCuentas_ItemCommand);
        }
        #endregion

    }
}
