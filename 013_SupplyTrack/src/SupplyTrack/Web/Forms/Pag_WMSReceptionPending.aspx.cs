/*
 * Lists the WMS locations still pending reception for the signed-in user's company, or goes
 * straight to the reception form when exactly one is pending. Page_Load first checks the role. It
 * then sets the thread cultures from the session and builds the resource manager. On the first
 * request only, it titles the grid columns and asks UbicacionBLL for the pending locations. The
 * TipoOperacion property reads the query string and is passed on in the single-location redirect,
 * and the Consult button sends the user to the search page.
 */
using System;
using System.Web;
using Microsoft.SqlServer.Server;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_WMSReceptionPending : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.WebControls.Button btnConsult;
        protected Obout.Grid.Grid grdWMSReceptionPending;
        protected Obout.Grid.GridTemplate LinkTemplate;
        protected System.Web.UI.WebControls.Label lblMessage;
        /// <summary>
        /// Built anew on every request in Page_Load from the AppStrings setting; every localized
        /// title and header on the page is read through it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {            
            // Only SupplyTrackValidationException is caught here; any other exception, such as one
            // from a missing session value, leaves the method.
            try
            {

                SupplyTrack.BLL.SecurityBLL sec = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
                // Users without role code 860 go to the no-access page; Response.Redirect with one
                // argument ends the response, so nothing below runs for them.
                if (!sec.IsInRole("860"))
                {
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }
                // CurrentCulture gets a specific culture so that dates and numbers format by
                // region, while CurrentUICulture selects which resource strings LocRM returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // Postbacks skip this block, so the headers and the data lookup run once per
                // visit.
                if (!IsPostBack)
                {
                    this.Page.Title = LocRM.GetString("UbicacionesPendientesWMS");
                    this.lblTitle.InnerHtml = LocRM.GetString("UbicacionesPendientesWMS");
                    this.grdWMSReceptionPending.Columns[0].HeaderText = LocRM.GetString("Numero");
                    this.grdWMSReceptionPending.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    this.grdWMSReceptionPending.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    this.grdWMSReceptionPending.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
                    this.grdWMSReceptionPending.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    this.grdWMSReceptionPending.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    this.grdWMSReceptionPending.Columns[6].HeaderText = LocRM.GetString("CP"); ;
                    this.grdWMSReceptionPending.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    this.grdWMSReceptionPending.Columns[8].HeaderText = LocRM.GetString("Estado");
                    this.grdWMSReceptionPending.Columns[9].HeaderText = LocRM.GetString("Pais");
                    // Header indexes 0 to 10 require the grid to declare at least eleven columns;
                    // an index past the end throws.
                    this.grdWMSReceptionPending.Columns[10].HeaderText = "";

                    // A fresh LoginInfo is built from the separate session values. A missing value
                    // throws on ToString, and a non-numeric IdCompania makes int.Parse throw
                    // FormatException.
                    SupplyTrack.Objects.LoginInfo slInfo = new SupplyTrack.Objects.LoginInfo();
                    slInfo.Culture = Session["culture"].ToString();
                    slInfo.Login = Session["Login"].ToString();
                    slInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    // Set only after the lookup returns, so a validation error shows its message
                    // and skips both the redirect and the grid fill.
                    bool endedRightly = false;

                    SupplyTrack.BLL.UbicacionBLL blUbicacion = new SupplyTrack.BLL.UbicacionBLL(slInfo);
                    System.Collections.Generic.IList<SupplyTrack.Objects.Ubicacion> ubicaciones = new System.Collections.Generic.List<SupplyTrack.Objects.Ubicacion>();
                    try
                    {
                        ubicaciones = blUbicacion.SelectWMSLocationPending();
                        endedRightly = true;
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
                    {
                        this.lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);

                    }
                    
                    if (endedRightly)
                    {

                        // With exactly one pending location the list is skipped. For IdUbicacion
                        // 42 and TipoOperacion '1', the user goes to
                        // Pag_WMSReception.aspx?idLocation=42&TipoOperacion=1, and the redirect
                        // ends the response before the grid fill. Zero or several locations fall
                        // through to the grid.
                        if (ubicaciones.Count == 1)
                        {
                            String direccion = String.Format("Pag_WMSReception.aspx?idLocation={0}&TipoOperacion={1}", ubicaciones[0].IdUbicacion, TipoOperacion);
                            Response.Redirect(direccion);
                        }
                        // An empty list still binds and gives a grid with no rows.
                        SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdWMSReceptionPending, ubicaciones, SupplyTrackPage.getLoginInfo().Culture);
                    }

                }

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                this.lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
            }

             
        }


        #endregion

        #region Consult (Button Event)
        /// <summary>
        /// Passing true ends the response right after the redirect.
        /// </summary>
        protected void btnConsult_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchWMSReception.aspx", true);
        }
        #endregion

        /// <summary>
        /// Defaults to '1' when TipoOperacion is absent or empty. char.Parse throws FormatException
        /// unless the value is exactly one character, so '2' gives '2' but '12' throws.
        /// </summary>
        public char TipoOperacion
        {
            get
            {
                char propiedad = '1';
                if (!string.IsNullOrEmpty(Request.QueryString["TipoOperacion"]))
                {
                    propiedad = char.Parse(Request.QueryString["TipoOperacion"].ToString());
                }
                return propiedad;
            }
        }
    }
}
