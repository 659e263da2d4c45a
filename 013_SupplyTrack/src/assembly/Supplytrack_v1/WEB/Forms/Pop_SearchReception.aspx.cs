/*
 * Popup page that lists warehouse receptions in an obout grid. On every load it registers the
 * row-select script that sends IdReception to the control named in controlClientId, then sets the
 * culture and localized captions. It then builds a ReceptionFinder from session and query-string
 * values and fills the grid. IdLocation, IdReception and GetDetails narrow the search, and
 * filterParam keeps only numbers starting with that text.
 */
namespace SupplyTrack.WEB.Forms
{
    #region Imports
    
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.Others;
    using SupplyTrack.WEB.Scripts;
    
    #endregion Imports

    #region Class
    /// <summary>
    /// Class WEB_Forms_Pop_SearchReception.
    /// </summary>
    public class Pop_SearchReception : SupplyTrackPage
    {
        #region Fields

        protected ResourceManager LocRM;
        protected HtmlGenericControl lblTitulo;
        protected Label lblMessages;
        protected Obout.Grid.Grid grdReception;

        #endregion

        #region Properties

        /// <summary>
        /// Accepts either IdLocation or idLocation and falls back to -1 when both are absent; a
        /// non-numeric value throws FormatException.
        /// </summary>
        protected int IdLocation
        {
            get
            {
                return int.Parse(Request.QueryString["IdLocation"] ?? Request.QueryString["idLocation"] ?? "-1");
            }
        }

        /// <summary>
        /// -1 when IdReception is absent from the query string.
        /// </summary>
        protected int IdReception
        {
            get
            {
                return int.Parse(Request.QueryString["IdReception"] ?? "-1");
            }
        }

        /// <summary>
        /// True only for the exact text "True" (bool.TrueString), so "true" or "1" gives false.
        /// </summary>
        protected bool GetDetails
        {
            get
            {
                return (Request.QueryString["GetDetails"] ?? string.Empty) == bool.TrueString;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Inicialización de valores de inicio para la ventana.
        /// </summary>
        /// <param name="sender">Objeto que hace definición de parámentros</param>
        /// <param name="e">Argumento de Page_Load</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The script is registered once per request under a fixed key, and controlClientId
            // must be in the query string or ToString throws.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                Script oScript = new Script();
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", oScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdReception"), true);
            }

            try
            {
                // Session "culture" must hold a culture name. CreateSpecificCulture turns a
                // neutral name such as "es" into a specific culture for number and date
                // formatting, while the UI culture keeps the name as given.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // Strings come from the resource base name in the AppStrings setting, looked up in
                // the executing assembly.
                LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                Title = LocRM.GetString("Recepciones");
                lblTitulo.InnerText = LocRM.GetString("RecepcionAlmacen");
                // Headers are found by data field, so the grid must define columns bound to
                // Number, Entity, LocationNumber and Login.
                grdReception.Columns.GetColumnByDataField("Number").HeaderText = LocRM.GetString("Numero");
                grdReception.Columns.GetColumnByDataField("Entity").HeaderText = LocRM.GetString("Compania");
                grdReception.Columns.GetColumnByDataField("LocationNumber").HeaderText = LocRM.GetString("NumeroUbicacion");
                grdReception.Columns.GetColumnByDataField("Login").HeaderText = LocRM.GetString("Recibio");

                //Authentication part
                LoginInfo li = new LoginInfo();
                // Session Login, culture and IdCompania must all be set; IdCompania must parse as
                // an int and feeds both the login info and the finder.
                li.Culture = Session["culture"].ToString();
                li.Login = Session["Login"].ToString();
                li.IdCompany = int.Parse(Session["IdCompania"].ToString());

                ReceptionFinder objReceptionFinder = new ReceptionFinder();
                objReceptionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                objReceptionFinder.Login = Session["Login"].ToString();
                objReceptionFinder.IdLocation = this.IdLocation;
                objReceptionFinder.IdReception = IdReception;
                objReceptionFinder.GetDetails = GetDetails;

                ReceptionBLL objReceptionBLL = new ReceptionBLL(li);

                try
                {
                    IList<Reception> objReceptionList = objReceptionBLL.SelectHeader(objReceptionFinder);
                    if (Request.QueryString["filterParam"] != null)
                    {
                        // Single quotes are doubled before the value goes into the filter, and the
                        // filter keeps numbers that start with filterParam.
                        grdReception.FilterExpression = "Number like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    }
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdReception, objReceptionList, Session["culture"].ToString());
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Rethrows to the outer handler, which shows the translated message in the
                    // master page's lblError. Other exception types are not caught by either
                    // handler.
                    throw ex;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                (((Label)Master.FindControl("lblError"))).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

    }
    #endregion Class
}
