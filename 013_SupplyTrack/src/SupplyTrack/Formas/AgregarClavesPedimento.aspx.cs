/*
 * Code-behind for a popup page that lists pedimento keys for a country and profile and assigns the
 * checked ones to that profile. On first load it checks roles, localizes the grid headers and the
 * button, and binds the grid from the catalog query using the IdPais and IdPerfil query-string
 * values. The Add button walks the grid rows, applies each checked key, then makes the opener
 * window post back and closes the popup.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public class AgregarClavesPedimento : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        protected HtmlInputButton btnClose;
        protected DataGrid grdClaves;
        protected CustomValidator cust;
        protected Button btnAgregar;

        #region Events
        /// <summary>
        /// Realiza acciones al cargar el formulario
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The culture is set on every request, postbacks included, so formatting and
                // resource lookups follow the session's culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings app setting and is resolved
                // against this assembly.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    // The role check runs before any data is loaded.
                    Restricciones();

                    grdClaves.Columns[0].HeaderText = LocRM.GetString("Clave");
                    grdClaves.Columns[1].HeaderText = LocRM.GetString("Descripcion");

                    btnAgregar.Text = LocRM.GetString("Agregar");

                    // Int32.Parse throws if either value is absent or non-numeric, and only
                    // SupplyTrackValidationException is caught below.
                    int idPais = Int32.Parse(Request.QueryString["IdPais"]);
                    int idPerfil = Int32.Parse(Request.QueryString["IdPerfil"]);

                    DataTable tbl = clsCatalogos.ConsultarClavesPedimentoParaAgregar(ApplicationSettings.ConnectionString, idPais, idPerfil, Session["culture"].ToString()).Tables[0];
                    // An empty result shows a message through the validator instead of binding an
                    // empty grid.
                    if (tbl.Rows.Count == 0)
                    {
                        cust.ErrorMessage = LocRM.GetString("NoHayClavesPedimento");
                        cust.IsValid = false;
                    }
                    else
                    {
                        grdClaves.DataSource = tbl;
                        grdClaves.DataBind();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation failures are shown through the custom validator rather than
                // propagated.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// Formatea el grid
        /// </summary>
        private void grdClaves_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Registers the client-side Formato call only when the grid has rows.
                if (grdClaves.Items.Count > 0)
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "header", "Formato();", true);
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Agrega las claves de pedimento seleccionadas al perfil aduanero
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridItem item in grdClaves.Items)
                {
                    // The checkbox sits in the third column, and the key id comes from DataKeys at
                    // the same item index; each row is saved by its own call, so an exception
                    // midway leaves earlier rows applied.
                    if (((CheckBox)item.Cells[2].FindControl("chkAgregar")).Checked)
                        clsCatalogos.AplicarClavesPedimentoXPerfilAduanero(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdPerfil"]), Int32.Parse(grdClaves.DataKeys[item.ItemIndex].ToString()));
                }

                //se recarga el grid y se cierra la ventana modal
                string JavaScript = "<script>javascript: window.opener.__doPostBack('CargarClavesPedimento','');window.close();</script>";
                // Posting back the opener with CargarClavesPedimento as the event target lets the
                // parent page reload its grid before this popup closes.
                ClientScript.RegisterStartupScript(this.GetType(), "my", JavaScript);

            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Valida las restricciones del usuario
        /// </summary>
        private void Restricciones()
        {
            SecurityBLL objSecurity = new SecurityBLL((Objects.LoginInfo)this.Session["objLoginInfo"]);
            // Role 843 is needed to open the page at all; without role 854 the page stays
            // view-only.
            if (!objSecurity.IsInRole("843")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!objSecurity.IsInRole("854")) btnAgregar.Enabled = false;
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Wires the PreRender handler before the base initialization runs.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdClaves.PreRender += new System.EventHandler(this.grdClaves_PreRender);
        }
        #endregion
    }
}
