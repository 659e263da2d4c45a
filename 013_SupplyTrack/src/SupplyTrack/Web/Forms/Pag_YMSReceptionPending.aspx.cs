/*
 * Shows the YMS locations pending reception for the signed-in user's company in a grid, and offers
 * a search page and a reception form for receiving without equipment. Page_Load sets the thread
 * cultures and resource manager, then checks the role. On the first request only, it titles the
 * grid columns and loads the pending locations through UbicacionBLL. Every result, a single one
 * included, is shown as a grid row.
 */
using System;
using System.Web;
using Microsoft.SqlServer.Server;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_YMSReceptionPending : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.WebControls.Button btnConsult;
        protected Obout.Grid.Grid grdYMSReceptionPending;
        protected Obout.Grid.Column ReceptionColumn;
        protected Obout.Grid.GridTemplate LinkTemplate;
        protected System.Web.UI.WebControls.Button btnReceive;
        protected System.Web.UI.WebControls.Label lblHeaderMessages;
        /// <summary>
        /// Rebuilt on every request in Page_Load from the AppStrings setting; all localized titles
        /// and headers come through it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
           
            
            // Only SupplyTrackValidationException is caught; other exceptions, such as a missing
            // session value, leave the method.
            try
            {
                // Culture setup runs before the role check here, so LocRM exists even for users
                // who are then redirected.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                SupplyTrack.BLL.SecurityBLL sec = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
                // Role code 1059 is required; others go to the no-access page, and the
                // one-argument redirect ends the response.
                if (!sec.IsInRole("1059"))
                {
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }
                // Postbacks skip the headers and the lookup, so these run once per visit.
                if (!IsPostBack)
                {
                    this.Page.Title = LocRM.GetString("UbicacionesPendientes");
                    this.lblTitle.InnerHtml = LocRM.GetString("UbicacionesPendientes");
                    this.grdYMSReceptionPending.Columns[0].HeaderText = LocRM.GetString("Numero");
                    this.grdYMSReceptionPending.Columns[1].HeaderText = LocRM.GetString("Tipo");
                    this.grdYMSReceptionPending.Columns[2].HeaderText = LocRM.GetString("RazonSocial");
                    this.grdYMSReceptionPending.Columns[3].HeaderText = LocRM.GetString("Ubicacion");
                    this.grdYMSReceptionPending.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    this.grdYMSReceptionPending.Columns[5].HeaderText = LocRM.GetString("Domicilio");
                    this.grdYMSReceptionPending.Columns[6].HeaderText = LocRM.GetString("CP"); ;
                    this.grdYMSReceptionPending.Columns[7].HeaderText = LocRM.GetString("Ciudad");
                    this.grdYMSReceptionPending.Columns[8].HeaderText = LocRM.GetString("Estado");
                    this.grdYMSReceptionPending.Columns[9].HeaderText = LocRM.GetString("Pais");
                    // Indexes 0 to 10 require at least eleven declared columns; the last header is
                    // set to blanks rather than a resource string.
                    this.grdYMSReceptionPending.Columns[10].HeaderText = "   ";

                    // LoginInfo is built inline from session values. A missing Login or culture
                    // throws on ToString, and a non-numeric IdCompania makes int.Parse throw
                    // FormatException.
                    SupplyTrack.BLL.UbicacionBLL blUbicacion = new SupplyTrack.BLL.UbicacionBLL(new SupplyTrack.Objects.LoginInfo()
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString(),
                        IdCompany = int.Parse(Session["IdCompania"].ToString())
                    });
                    // Starts as an empty list so that, when the lookup throws a validation error,
                    // the grid below still binds with no rows while the message shows in the
                    // header label.
                    System.Collections.Generic.IList<SupplyTrack.Objects.Ubicacion> ubicaciones = new System.Collections.Generic.List<SupplyTrack.Objects.Ubicacion>();
                    try
                    {
                        ubicaciones = blUbicacion.SelectYMSLocationPending();

                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
                    {
                        this.lblHeaderMessages.Text = getSupplyTrackErrorMessage(Ex.Message);
                    }

                    // Runs whether or not the lookup failed, so a failed lookup gives an empty
                    // grid rather than stale rows.
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdYMSReceptionPending, ubicaciones, SupplyTrackPage.getLoginInfo().Culture);

                }
                
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException Ex)
            {
                this.lblHeaderMessages.Text = getSupplyTrackErrorMessage(Ex.Message);
            }

             
        }


        #endregion

        #region Consult (Button Event)
        /// <summary>
        /// Passing true ends the response right after the redirect.
        /// </summary>
        protected void btnConsult_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchYMSReception.aspx", true);
        }
        #endregion

        #region OnBtnReceive
        /// <summary>
        /// Sends receiveWithoutEquipment=true in the query string to the add-reception form and
        /// ends the response.
        /// </summary>
        protected void btnReceive_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddYMSReception.aspx?receiveWithoutEquipment=true", true);
        }
        #endregion
    }
}
