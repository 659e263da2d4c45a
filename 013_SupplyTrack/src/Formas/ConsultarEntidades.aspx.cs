/*
 * Shows the start page for one kind of entity, chosen by the Tipo query-string value. It sets the
 * title and hides the new and consult buttons the user has no permission for. Each case checks a
 * creation permission for btnNuevo and one or two consult permissions for btnConsultar; when there
 * are two, the button is hidden only if both are missing. The checks run on every request,
 * postbacks included.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class ConsultarEntidades : SupplyTrackPage
    {            
        #region Variables
            /// <summary>
            /// Created in Page_Load on each request and used only for the title texts.
            /// </summary>
            protected ResourceManager LocRM;
            protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
            protected System.Web.UI.HtmlControls.HtmlTableRow trTitulo;
            protected System.Web.UI.HtmlControls.HtmlTableRow trInterface;
            protected System.Web.UI.HtmlControls.HtmlInputButton lnkNuevo;
            protected System.Web.UI.HtmlControls.HtmlInputButton lnkConsultar;
            protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
            protected System.Web.UI.WebControls.Label LabelSubtitulo;
            protected System.Web.UI.HtmlControls.HtmlForm Form1;
            protected System.Web.UI.WebControls.Label lblTitulo;
            protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
            protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
            protected System.Web.UI.WebControls.Label lblError;
        #endregion
        #region Page_Load
            protected void Page_Load(object sender, System.EventArgs e)
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                    LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                    // A missing Tipo makes ToString throw, which the catch below does not handle;
                    // a value that matches no case leaves both buttons visible and the title
                    // unchanged.
                    switch (Request.QueryString["Tipo"].ToString()) 
                    {
                        // Companies and the "S" case check a single consult permission, so lacking
                        // it always hides btnConsultar.
                        case "C":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionCompanias).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaModificacionCompanias).ToString()) == false)
                                btnConsultar.Visible = false;                   
                            lblTitulo.Text = LocRM.GetString("Companias");
                            break;
                        case "P":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionProveedores).ToString()) == false)
                                btnNuevo.Visible = false;
                            // Example: a user with ConsultarProveedores but without
                            // ConsultaModificacionProveedores still sees btnConsultar, because
                            // both tests must fail to hide it.
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaModificacionProveedores).ToString()) == false && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarProveedores).ToString()) == false)
                                btnConsultar.Visible = false;                   
                            lblTitulo.Text = LocRM.GetString("Proveedores");
                            break;
                        case "L":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionClientes).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaModificacionClientes).ToString()) == false && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarClientes).ToString()) == false)
                                btnConsultar.Visible = false;                   
                            lblTitulo.Text = LocRM.GetString("Clientes");
                            break;
                        case "A":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionAgentesAduanales).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarAgentesAduanales).ToString()) == false && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaModificacionAgentesAduanales).ToString()) == false)
                                btnConsultar.Visible = false;                
                            lblTitulo.Text = LocRM.GetString("AgentesAduanales");
                            break;
                        // This case checks no permission and only sets the title, so both buttons
                        // keep their default visibility.
                        case "U":
                            lblTitulo.Text = LocRM.GetString("UENS");
                            break;
                        case "M":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionAlmacenes).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaAlmacenes).ToString()) == false && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarAlmacenes).ToString()) == false)
                                btnConsultar.Visible = false;                   
                            lblTitulo.Text = LocRM.GetString("Almacenes");
                            break;
                        case "T":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionTransportistas).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaTransportistas).ToString()) == false && new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarTransportistas).ToString()) == false)
                                btnConsultar.Visible = false;                   
                            lblTitulo.Text = LocRM.GetString("ProveedoresTransporte");
                            break;
                        case "S":
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionTOAInsuranceCompany).ToString()) == false)
                                btnNuevo.Visible = false;
                            if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultaTOAInsuranceCompany).ToString()) == false)
                                btnConsultar.Visible = false;
                            // This title comes from the strongly typed resource class, not from
                            // LocRM.
                            lblTitulo.Text = Resources.SupplyTrack.InsuranceCompany;
                            break;
                    }                 
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Only SupplyTrackValidationException is shown in the label; any other
                    // exception propagates.
                    lblError.Text = ex.Message;
                }
            }
        #endregion
    }
}
