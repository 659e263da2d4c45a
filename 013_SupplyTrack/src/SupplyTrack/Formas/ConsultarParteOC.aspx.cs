/*
 * Serves a part lookup page. It lists parts that match query-string filters in grdParte, and when
 * a row is selected it emits a startup script passing that row's cell values to a client-side
 * setter. The win query value picks the mode. OC runs the purchase-order part search with many
 * filters and a 100-row cap. No win runs the general part search. CI changes only which setter a
 * selection calls, and queries nothing. btnNueva is disabled for users without the required role;
 * when clicked, it opens Partes.aspx with a provisional part number built from the order's next
 * item.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public class ConsultarParteOC : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm ConsultaPorParte;
        protected System.Web.UI.HtmlControls.HtmlGenericControl h1Titulo;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Label lblMensajes;
        protected System.Web.UI.WebControls.DataGrid grdParte;
        protected System.Web.UI.WebControls.Button btnNueva;
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The role check runs on every request, postbacks included.
                // Session["objLoginInfo"] must hold a LoginInfo for the cast and the call to work.
                this.Restricciones();

                // Modificar el idioma
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                // As in the other forms, CurrentCulture is the specific culture for formatting and
                // CurrentUICulture drives the LocRM lookups that follow.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                this.grdParte.Columns[0].HeaderText = LocRM.GetString("NumeroParte");
                this.lblTitulo.Text = LocRM.GetString("Partes");

                // Venta orders relabel the first column and the title as models and hide column 4.
                // Column 4 still receives its header text below but stays hidden.
                if (this.Request.QueryString["TipoOrden"] != null)
                {
                    if (this.Request.QueryString["TipoOrden"].Equals("Venta"))
                    {
                        this.grdParte.Columns[0].HeaderText = LocRM.GetString("Modelo");
                        this.grdParte.Columns[4].Visible = false;
                        this.lblTitulo.Text = LocRM.GetString("Modelo");
                    }
                }
                this.grdParte.Columns[2].HeaderText = LocRM.GetString("Descripcion");
                this.grdParte.Columns[4].HeaderText = LocRM.GetString("NumeroParteProveedor");
                this.btnNueva.Text = LocRM.GetString("Generar");

                if (!IsPostBack)
                {
                    ConsultarPartes();
                }

                // A postback whose __EVENTTARGET equals "ConsultarPartes" reruns the search. This
                // lets client script refresh the grid with __doPostBack('ConsultarPartes','').
                if (Request.Params[postEventSourceID] == "ConsultarPartes")
                    ConsultarPartes();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                // After a validation error the message is shown. If IdCompania is gone from
                // session, an expired-session notice is also written to the response.
                lblMensajes.Text = ex.Message;
                this.VerificarSesion();
            }
        }

        protected void grdParte_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Backslashes are placed before quotes so the description fits in a quoted
                // JavaScript string; for example, O'Ring becomes O\'Ring.
                String Descripcion = this.grdParte.SelectedItem.Cells[2].Text.Replace("'", "\\'");
                Descripcion = Descripcion.Replace("\"", "\\\"");
                String clientScript;

                // Cell indexes must stay in step with grdParte's column order in the markup. CI
                // sends cells 1, 2 and 7 to SetValue2. OC sends cells 1, 2, 7, 6, 5 and 8 to
                // SetValueOC. Any other win value registers no script.
                if (this.Request.QueryString["win"] != null)
                {
                    if (this.Request.QueryString["win"].ToString() == "CI")
                    {
                        clientScript = "SetValue2('" + this.grdParte.SelectedItem.Cells[1].Text + "','" +
                            Descripcion + "','" +
                            this.grdParte.SelectedItem.Cells[7].Text + "','CI');";

                        // Every branch uses the key "my" with addScriptTags true, and the branches
                        // exclude each other, so at most one selection script is emitted per
                        // request.
                        ClientScript.RegisterStartupScript(this.GetType(), "my", clientScript, true);
                    }
                    if (this.Request.QueryString["win"].ToString() == "OC")
                    {
                        clientScript = "SetValueOC('" + this.grdParte.SelectedItem.Cells[1].Text + "','" +
                            Descripcion + "','" +
                            this.grdParte.SelectedItem.Cells[7].Text + "','" +
                            this.grdParte.SelectedItem.Cells[6].Text + "','" +
                            this.grdParte.SelectedItem.Cells[5].Text + "','" +
                            this.grdParte.SelectedItem.Cells[8].Text + "','OC');";

                        ClientScript.RegisterStartupScript(this.GetType(), "my", clientScript, true);
                    }
                }// Fin if (this.Request.QueryString["win"] != null)
                else
                {
                    // Consulta Partes
                    clientScript = "SetValue('" + this.grdParte.SelectedItem.Cells[1].Text + "','" +
                        Descripcion + "','" +
                        this.grdParte.SelectedItem.Cells[3].Text + "','" +
                        this.grdParte.SelectedItem.Cells[4].Text + "','" +
                        this.grdParte.SelectedItem.Cells[5].Text + "','" +
                        this.grdParte.SelectedItem.Cells[6].Text + "','','" +
                        Request.QueryString["TipoParte"].ToString() + "');";

                    // Without win, SetValue receives cells 1 to 6, an empty seventh argument and
                    // TipoParte. TipoParte must be present in the query string here, or ToString
                    // throws.
                    ClientScript.RegisterStartupScript(this.GetType(), "my", clientScript, true);
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        protected void btnNueva_Click(object sender, EventArgs e)
        {
            try
            {
                this.Nueva();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs the part search for the current query string and keeps the result table in
        /// ViewState["tblPartes"]. The ViewState.Add calls first reset Orden to empty and tblPartes
        /// to null. So with win=CI, where no query runs, tblPartes stays null and the grid is not
        /// rebound.
        /// </summary>
        private void ConsultarPartes()
        {
            String Conn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            String Numeroparte = String.Empty;
            String TipoParte = String.Empty;
            ViewState.Add("Orden", String.Empty);
            ViewState.Add("tblPartes", null);
            if (this.Request.QueryString["NumParte"] != null)
                Numeroparte = this.Request.QueryString["NumParte"];

            if (this.Request.QueryString["TipoParte"] != null)
                TipoParte = this.Request.QueryString["TipoParte"];
            DataTable tblPartes;

            // Int32.MinValue is passed as the supplier id when IdProveedor is absent. A present
            // but non-numeric value makes int.Parse throw.
            int IdProveedor = Int32.MinValue;
            if (this.Request.QueryString["IdProveedor"] != null)
                IdProveedor = int.Parse(this.Request.QueryString["IdProveedor"]);
            if (this.Request.QueryString["win"] != null)
            {
                if (this.Request.QueryString["win"].ToString() == "OC")
                {
                    // Session["IdCompania"] must be set and numeric, or the search cannot start.
                    Int32 idCompania = Convert.ToInt32(Session["IdCompania"].ToString());
                    String TipoOrden = String.Empty;
                    if (Request.QueryString["TipoOrden"] != null)
                        TipoOrden = Request.QueryString["TipoOrden"].ToString();
                    String Provisional = String.Empty;
                    if (Request.QueryString["NumeroParteProvisional"] != null)
                        Provisional = Request.QueryString["NumeroParteProvisional"].ToString();

                    String NumeroParteProveedor = String.Empty;
                    if (Request.QueryString["NumeroParteProveedor"] != null)
                        NumeroParteProveedor = Request.QueryString["NumeroParteProveedor"].ToString();
                    String Descripcion = String.Empty;
                    if (Request.QueryString["DescParte"] != null)
                        Descripcion = Request.QueryString["DescParte"].ToString();
                    String DescripcionIngles = String.Empty;
                    if (Request.QueryString["DescParteIngles"] != null)
                        DescripcionIngles = Request.QueryString["DescParteIngles"].ToString();
                    // Activo defaults to 1 and becomes 0 only for the exact, case-sensitive value
                    // "false"; "False" keeps 1.
                    Int32 Activo = 1;
                    if (Request.QueryString["Activo"] != null)
                        if (Request.QueryString["Activo"].Equals("false"))
                            Activo = 0;
                    // idCliente uses the same Int32.MinValue value when IdCliente is absent.
                    Int32 idCliente = Int32.MinValue;
                    if(Request.QueryString["IdCliente"] != null)
                        idCliente = Convert.ToInt32(Request.QueryString["IdCliente"]);
                    
                    String culture = Session["culture"].ToString();

                    tblPartes = MELTEMEX.SupplyTrack.Clases.clsPartes.OrdenesCompraConsultarPartes(Conn, idCompania,Numeroparte, Provisional,
                        NumeroParteProveedor, Descripcion, DescripcionIngles, Activo, IdProveedor, idCliente, TipoOrden, culture).Tables[0];
                    // The grid is bound only below 100 rows: 99 rows are shown with their count.
                    // With 100 or more, only the DemasiadosRegistros message appears and the grid
                    // keeps its previous rows. The full table is still stored in ViewState.
                    if (tblPartes.Rows.Count < 100)
                    {
                        grdParte.DataSource = tblPartes;
                        grdParte.DataBind();
                        lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblPartes.Rows.Count.ToString();
                    }
                    else
                    {
                        lblMensajes.Text = LocRM.GetString("DemasiadosRegistros");
                    }
                    ViewState["tblPartes"] = tblPartes;
                }
            } // Fin if (this.Request.QueryString["win"] != null)
            else
            {
                // Without win the general search runs with no row cap, passing true and an empty
                // string as its fixed arguments.
                tblPartes = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultaOrdenCompraPorPartes(Conn, Numeroparte, TipoParte, true, Convert.ToInt32(Session["IdCompania"].ToString()), IdProveedor, string.Empty).Tables[0];
                grdParte.DataSource = tblPartes;
                grdParte.DataBind();
                ViewState["tblPartes"] = tblPartes;
            }
        }

        /// <summary>
        /// Writes the expired-session text directly into the response when IdCompania is missing.
        /// It does not redirect or stop the page.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
                Response.Write(LocRM.GetString("SesionCaducada"));
        }

        /// <summary>
        /// Builds the provisional part number from the next item of the order in IdOrdenCompra,
        /// using item 10 when the first returned cell is blank. For example, NumeroOrden " 4500 "
        /// with a blank item gives ProvPar-4500-10.
        /// </summary>
        private void Nueva()
        {
            string Conn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            String Iditem = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.DeterminarSiguienteItemDetalleOrden(int.Parse(Request.QueryString["IdOrdenCompra"].ToString())).Tables[0].Rows[0].ItemArray[0].ToString();
            if (Iditem.Trim() == String.Empty)
                Iditem = "10";
            String Provisional = "ProvPar-" + Request.QueryString["NumeroOrden"].ToString().Trim() + "-" + Iditem;
            
            String customizeLink = string.Empty;
            if (this.Request.QueryString["IdProveedor"] != null)
                customizeLink = "&IdProveedor=" + Request.QueryString["IdProveedor"].ToString();
            // IdCliente replaces the supplier parameter rather than adding to it, so when both are
            // present only IdCliente reaches Partes.aspx.
            if (this.Request.QueryString["IdCliente"] != null)
                customizeLink = "&IdCliente=" + Request.QueryString["IdCliente"].ToString();

            // This overload adds no script tags, so the string carries its own script element. The
            // popup opens Partes.aspx with ParteProv set to the provisional number.
            ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('Partes.aspx?ParteProv=" + Provisional + customizeLink + "',null,'width=820,height=720,Top=20,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");
        }

        private void Restricciones()
        {
            // Without role "757" the Generar button is disabled.
            if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("757"))
                btnNueva.Enabled = false;
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit so any designer wiring exists when Init
        /// handlers fire. Its body is empty.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
