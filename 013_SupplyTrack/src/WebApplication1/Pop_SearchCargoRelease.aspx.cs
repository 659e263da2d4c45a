/*
 * Fills a popup grid with cargo release headers for the user to pick one. Page_Load registers a
 * client selection script once, built from the controlClientId query value and the IdCargoRelease
 * field. It then sets the thread cultures from the session and builds login and finder criteria
 * from the session and query string. Next it loads the headers, applies an optional number-prefix
 * filter and binds the grid. Validation errors appear in lblMessages, and any other error appears
 * in the master page's lblError.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using System.Web;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects.Others;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchCargoRelease : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup created on every Page_Load from the AppStrings setting; it is usable
        /// only after that assignment has run.
        /// </summary>
        protected ResourceManager LocRM;

        #region Funciones y Procedimientos
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                Script script = new Script();
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCargoRelease"), true);
            }

            try
            {
                //Modificacion para colocar la cultura actual al momento de recuperar los recursos.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"] as string);
                // Both cultures come from Session["culture"], so formatting and resource lookups
                // follow the user's language; a missing session value throws here and lands in the
                // outer catch.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] as string);

                //Se requiere agregar en cada pagina el LocRM (se agrega en el web.config el nombre de la clase de recurso.

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                CargoReleaseFinder cargoRelease = new CargoReleaseFinder();
                cargoRelease.IdCompany = int.Parse(Session["IdCompania"].ToString());
                cargoRelease.Login = Session["Login"].ToString();

                // Location is optional; when IdLocation is absent the finder keeps its own
                // default.
                if (Request.QueryString["IdLocation"] != null)
                    cargoRelease.IdLocation = int.Parse(Request.QueryString["IdLocation"].ToString());

                if (Request.QueryString["Type"] != null)
                {
                    string type;

                    type = Request.QueryString["Type"].ToString();

                    // Type "P" sets RelatedToSale to false and "S" sets it to true; any other
                    // value leaves RelatedToSale at the finder's default.
                    if (type == "P")
                    {
                        cargoRelease.RelatedToSale = false;
                    }
                    else if (type == "S")
                    {
                        cargoRelease.RelatedToSale = true;
                    }
                }

                CargoReleaseBLL cargoBLL = new CargoReleaseBLL(loginInfo);
                IList<CargoRelease> cargoList = new List<CargoRelease>();

                // A validation failure shows its message and leaves cargoList as the empty list,
                // so the grid below still binds, with no rows.
                try
                {
                    cargoList = cargoBLL.SelectHeader(cargoRelease);
                }
                catch (SupplyTrackValidationException exp)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(exp.Message);
                }

                if (Request.QueryString["filterParam"] != null)
                {
                    // Builds a prefix match on Number with single quotes doubled; for filterParam
                    // AB'1 the expression becomes Number like 'AB''1%'.
                    grdReception.FilterExpression = "Number like '" + Request.QueryString["filterParam"].ToString().Replace("'", "''") + "%'";
                }

                FillObjects.FillOboutGrid(grdReception, cargoList, Session["culture"].ToString());
            }
            catch (Exception exp)
            {
                ((System.Web.UI.WebControls.Label)this.Master.FindControl("lblError")).Text = "Error - Tier:WEB; Location:Pop_SearchCargoRelease.aspx.cs; Event:Page_Load;\n" + exp.Message;
            }
        }
        #endregion
    }
}
