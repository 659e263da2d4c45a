// Written for the build: the catalogue popup that ~/Forms/Catalogos.aspx answers and no first-commit file holds. Its
// opener, ParteCatalogos' catalogue button, passes the domain (IdDominio) and ActCatalogo=2 and reads back, on its next
// postback, the new entry's id in its hidden txtIdCatalogo (it then refills its list of the domain and picks it). The
// popup lists the domain's entries (clsCatalogos.ConsultaCatalogo) and adds one as ParteCatalogos' own catalogue form
// does (clsCatalogos.Aplicar with the names and descriptions in Spanish and English, all four required); with
// ActCatalogo=2 the new id goes back to the opener, which is posted back, and the popup closes. The package popups'
// catalogue buttons (Pop_AddCustomPackage, Pop_AddPackingSettings: OpenWindowPackaging, OpenWindowMaterials,
// OpenWindowUse) open it at ~/Formas/Catalogos.aspx with ctlReturn, the client id of their catalogue button: a new entry
// posts that button back with the domain, whose handler refills the domain's list, and the popup closes. With ReturnId=1
// it posts back the new entry's id instead (CertificadOrigen's country buttons: ctlReturn=1, the countries' domain).
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Forms
{
    public class Catalogos : SupplyTrackPage
    {
        protected Label lblNomCatEs;
        protected Label lblNomCatEn;
        protected Label lblDesCatEs;
        protected Label lblDesCatEn;
        protected TextBox txtNomCatEs;
        protected TextBox txtNomCatEn;
        protected TextBox txtDesCatEs;
        protected TextBox txtDesCatEn;
        protected Button btnOK;
        protected Label lblMensajes;
        protected DataGrid grdCatalogos;
        protected ResourceManager LocRM;

        protected int IdDominio
        {
            get { return int.Parse(Request.QueryString["IdDominio"] ?? "-1"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                lblNomCatEs.Text = LocRM.GetString("NombreEs");
                lblNomCatEn.Text = LocRM.GetString("NombreEn");
                lblDesCatEs.Text = LocRM.GetString("Descripcion");
                lblDesCatEn.Text = LocRM.GetString("DescripcionEn");
                btnOK.Text = LocRM.GetString("Aceptar");
                grdCatalogos.Columns[1].HeaderText = LocRM.GetString("Nombre");
                Desplegar();
            }
        }

        private void Desplegar()
        {
            grdCatalogos.DataSource = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, IdDominio, true, Session["culture"].ToString()).Tables[0];
            grdCatalogos.DataBind();
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNomCatEs.Text == string.Empty || txtNomCatEn.Text == string.Empty || txtDesCatEs.Text == string.Empty || txtDesCatEn.Text == string.Empty)
                {
                    lblMensajes.Text = LocRM.GetString("reqRequerido");
                    return;
                }
                int idCatalogo = clsCatalogos.Aplicar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, IdDominio, txtNomCatEs.Text, txtNomCatEn.Text, txtDesCatEs.Text, txtDesCatEn.Text, true, "", "", "");
                if (Request.QueryString["ActCatalogo"] == "2")
                {
                    ClientScript.RegisterStartupScript(GetType(), "regresar",
                        "if (window.opener && !window.opener.closed) { var c = window.opener.document.getElementById('txtIdCatalogo'); " +
                        "if (c) { c.value = '" + idCatalogo + "'; window.opener.document.forms[0].submit(); } } window.close();", true);
                    return;
                }
                if (Request.QueryString["ctlReturn"] != null)
                {
                    ClientScript.RegisterStartupScript(GetType(), "regresar",
                        "if (window.opener && !window.opener.closed) window.opener.__doPostBack('" +
                        HttpUtility.JavaScriptStringEncode(Request.QueryString["ctlReturn"].Replace("_", "$")) + "', '" + (Request.QueryString["ReturnId"] == "1" ? idCatalogo : IdDominio) + "'); window.close();", true);
                    return;
                }
                txtNomCatEs.Text = txtNomCatEn.Text = txtDesCatEs.Text = txtDesCatEn.Text = lblMensajes.Text = string.Empty;
                Desplegar();
            }
            catch (SupplyTrackValidationException valEx)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(valEx.Message);
            }
        }
    }
}
