/*
 * Shows a popup listing the active carriers for the transport type kept in session, in an Obout
 * grid, and lets the user add a new carrier of that type. Page_Load checks access and registers
 * the client script that sends the selected row back to the calling control. It then sets the
 * culture from session, localizes the grid headers and fills the grid. Apply_Click looks up the
 * numeric transport type in the catalog, refuses a short name already used for that type, and
 * otherwise inserts the carrier and reloads the page.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Configuration;

using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;

using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

using DrameTec.Calendar2;
using System.Text;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCarrier3 : SupplyTrackPage
    {
        /// <summary>
        /// Created on each load from the AppStrings setting and used only for the grid column
        /// headers.
        /// </summary>
        protected ResourceManager LocRM;
        /// <summary>
        /// Evento que se produce al cargar la pagina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is checked against the login stored in session under objLoginInfo; users
            // without access go to the no-access page with the menu hidden.
            SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!securityBLL.CanAccessTransportDocument())
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

            Script script;
            // The key check keeps the selection script from being registered twice in the same
            // request.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                script = new Script();
                // The caller's control id comes from the query string and is encoded for a
                // JavaScript string; when a Tipo parameter is present, ",1" is appended to the
                // field list passed to the script.
                string controlClientId = HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString());
                if (Request.QueryString["Tipo"] != null)
                    ClientScript.RegisterClientScriptBlock(GetType(),
                        "onSelectRecordGridObout",
                        script.onSelectRecordGridObout(controlClientId, "IdCarrier3,1"), true);
                else
                    ClientScript.RegisterClientScriptBlock(GetType(),
                        "onSelectRecordGridObout",
                        script.onSelectRecordGridObout(controlClientId, "IdCarrier3"), true);
            }

            // Only AIR and SEA change the label; any other value leaves the text from the markup.
            if (Session["TTransporte"].ToString() == "AIR")
            {
                Label1.Text = Resources.SupplyTrack.CarrierAir;
            }
            else if (Session["TTransporte"].ToString() == "SEA")
            {
                Label1.Text = Resources.SupplyTrack.CarrierSea;
            }

            // The cultures are set before the ResourceManager lookups below, so GetString returns
            // header text in the session's language.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"].ToString(),
            Assembly.GetExecutingAssembly());

            this.Title = Resources.SupplyTrack.Carriers;
            grdCarrier3.Columns.GetColumnByDataField("NombreCorto").HeaderText = LocRM.GetString("NombreCorto");
            grdCarrier3.Columns.GetColumnByDataField("UrlPage").HeaderText = LocRM.GetString("UrlPage");
            
            try
            {
                LoginInfo objLogin = new LoginInfo();
                Carrier3BLL carrier3BLL = new Carrier3BLL(objLogin);
                // Lists only active carriers of the session's transport type.
                Carrier3Finder finder = new Carrier3Finder();
                finder.NameTipo = Session["TTransporte"].ToString();
                finder.Activo = true;
                IList<Carrier3> list = new List<Carrier3>();
                list = carrier3BLL.Select(finder);
                FillObjects.FillOboutGrid(grdCarrier3, list, Session["Culture"].ToString());
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                ((Label)(Master.FindControl("lblError"))).Text = getSupplyTrackErrorMessage(ex.Message);
            }


            lblName.Attributes.Add("onBlur","javascript:txtValid(this)");
            lblShortName.Attributes.Add("onBlur", "javascript:txtValid(this)");
        }
        protected void Apply_Click(object sender, EventArgs e)
        {
            // Returns without a message only when all three fields are empty.
            if (lblName.Text.Length == 0 &&
                lblShortName.Text.Length==0 &&
                lblUrlPage.Text.Length==0) 
                return;


            LoginInfo objLogin = new LoginInfo();
            Carrier3 carrier3 = new Carrier3();
            Carrier3BLL carrier3BLL = new Carrier3BLL(objLogin);
            Carrier3Finder finderB = new Carrier3Finder();
            IList<Carrier3> list;
            // If the catalog lookup finds nothing, tipo stays int.MinValue and that value is used
            // for both the duplicate search and the new record.
            int tipo = int.MinValue;
            CatalogoBLL catalogoBLL2 = new CatalogoBLL(getLoginInfo());
            CatalogoFinder finderB1 = new CatalogoFinder();
            IList<Catalogo> nnnn = new List<Catalogo>();
            finderB1.Name = Session["TTransporte"].ToString();
            finderB1.DominioDescripcion = "Tipos de Transporte";
            nnnn = catalogoBLL2.Select(finderB1);
            // Takes the id of the first catalog entry matching the transport name.
            if (nnnn != null && nnnn.Count > 0) tipo = (int)(nnnn[0].IdCatalogo);
            
            finderB.NombreCorto = lblShortName.Text;
            finderB.Tipo = tipo;
            
            // Any carrier with the same short name and type blocks the insert.
            list = carrier3BLL.Select(finderB);
            if (list.Count > 0)
                lblMessages.Text = "Already Carrier 3 Exist";
            else
            {
                {
                    carrier3.Nombre= lblName.Text;
                    carrier3.NombreCorto = lblShortName.Text;
                    carrier3.Tipo = tipo;
                    carrier3.UrlPage = lblUrlPage.Text;
                    carrier3.Activo = true;
                    // Throws a FormatException if the session company id is not an integer.
                    carrier3.IdCompany = int.Parse(Session["IdCompania"].ToString());
                }
                try
                {
                    carrier3BLL.Insert(carrier3);
                    lblMessages.Text = "New Carrier 3 Successful";
                    // Redirecting to the same URL makes a fresh request, so Page_Load reloads the
                    // grid including the new carrier.
                    Response.Redirect(Request.RawUrl);
                }
                catch (Exceptions.SupplyTrackValidationException stvex)
                {
                    throw stvex;
                }
            }
        }
    }
}
