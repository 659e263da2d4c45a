/*
 * Popup page that lists the aduanas that can still be added to a patent and links the ones the
 * user ticks. On first load it checks roles, localizes the grid and the button, and fills the grid
 * from the IdPais and IdPatente query-string values. An empty result is reported through the
 * custom validator and hides the table and the button. On click, each checked row's data key is
 * linked to the patent. A startup script then makes the opener page post back and closes the
 * popup.
 */
#region

using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.Formas
{
    public class AgregarAduanas : SupplyTrackPage
    {
        protected ResourceManager LocRM;
        protected ScriptManager scriptManagr;
        protected HtmlInputButton btnCerrar;
        protected HtmlTable tblCustoms;
        protected DataGrid grdAduanas;
        protected CustomValidator cust;
        protected Button btnAgregar;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateSpecificCulture sets number and date formatting, and the UI culture
                // selects which localized resources LocRM returns below.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                String strAppName;
                strAppName = ConfigurationSettings.AppSettings["AppStrings"];
                // All visible text on this page comes from this resource set, whose base name is
                // the AppStrings setting, looked up in the executing assembly.
                LocRM = new ResourceManager(strAppName, Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    // Roles are checked before any data is read; Response.Redirect ends the
                    // request, so a user without the page role never reaches the query.
                    Restricciones();
                    grdAduanas.Columns[0].HeaderText = LocRM.GetString("Clave");
                    grdAduanas.Columns[1].HeaderText = LocRM.GetString("Nombre");
                    btnAgregar.Text = LocRM.GetString("Agregar");
                    // Both ids must be present and numeric in the query string, or int.Parse
                    // throws.
                    var PaisId = int.Parse(Request.QueryString["IdPais"]);
                    var IdPatente = int.Parse(Request.QueryString["IdPatente"]);
                    DataTable dt = clsEntidad.ConsultarAduanasParaAgregar(ApplicationSettings.ConnectionString,PaisId, IdPatente, Session["culture"].ToString()).Tables[0];
                    if (dt.Rows.Count == 0)
                    {
                        cust.ErrorMessage = LocRM.GetString("NoHayAduanas");
                        cust.IsValid = false;
                    }
                    else
                    {
                        grdAduanas.DataSource = dt;
                        grdAduanas.DataBind();
                    }
                    // This is computed from the bound items, so on the empty-result path both the
                    // table and the button end up hidden.
                    tblCustoms.Visible = grdAduanas.Items.Count > 0;
                    btnAgregar.Visible = grdAduanas.Items.Count > 0;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                return;
            }
            
        }

        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridItem item in grdAduanas.Items)
                {
                    // Cell 2 must hold the template checkbox chkAgregar; the aduana id comes from
                    // the grid's DataKeys at the same ItemIndex.
                    var chk = (CheckBox)item.Cells[2].FindControl("chkAgregar");
                    if (chk.Checked)
                        clsEntidad.AplicarAduanasXPatente(ApplicationSettings.ConnectionString,int.Parse(Request.QueryString["IdPatente"]),
                            int.Parse(grdAduanas.DataKeys[item.ItemIndex].ToString()));
                }
                // The opener posts back with event target 'CargarAduanas', so it can reload its
                // list before this window closes.
                var script = "<script>javascript: window.opener.__doPostBack('CargarAduanas','');window.close();</script>";
                ClientScript.RegisterStartupScript(GetType(), "my", script);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                return;
            }
        }

        private void Restricciones()
        {
            //Aquí van los bloqueos de algunos componentes por recurso
            var seguridad = new BLL.SecurityBLL((Objects.LoginInfo) Session["objLoginInfo"]);
            // The first role gates the whole page; lacking only the second role leaves the page
            // readable but disables adding.
            if (!seguridad.IsInRole("843")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!seguridad.IsInRole("854")) btnAgregar.Enabled = false;
        }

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
