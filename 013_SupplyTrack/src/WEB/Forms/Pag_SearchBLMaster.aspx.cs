/*
 * Drives a search screen for BL masters. Page_Load checks role access, enables buttons by role,
 * registers the carrier pop-up script and binds an empty grid on the first request. A search first
 * resolves any typed logistic route or carrier number into the id kept in a hidden field, then
 * LoadGrid builds a BLMasterFinder from the filters and rebinds the grid. The hidden fields
 * hdnIdLogisticRoute and hdnCarrier hold "-1" until a value has been resolved, and the search and
 * validation handlers test for that value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchBLMaster : SupplyTrackPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
               
                // The security object is built from the login info stored in Session under
                // "objLoginInfo", and every role check below goes through it.
                SupplyTrack.BLL.SecurityBLL securityBLL = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);

                // Response.Redirect with the default endResponse ends the current response, so the
                // rest of Page_Load does not run for a user without this role.
                if (!securityBLL.IsInRole("1099")) 
                    Response.Redirect("~/formas/noacceso.aspx");


                btnNew.Enabled = securityBLL.IsInRole("1100");

                // Both search buttons depend on the same role, so a user without it cannot start a
                // search.
                btnNewSearch.Enabled = btnSearch.Enabled = securityBLL.IsInRole("1101");
               


                // "-1" means no carrier has been resolved, so any description left from an earlier
                // lookup is cleared.
                if (hdnCarrier.Value == "-1")
                    lblCarrierDescription.Text = string.Empty;



                this.Page.Title = Resources.SupplyTrack.BLMasterSearch;


                SupplyTrack.WEB.Scripts.Script script = new SupplyTrack.WEB.Scripts.Script();


                // The block is registered under its key only once per page, and it links
                // btnCarrier and txtCarrier to the Pop_SearchCarriers.aspx pop-up, sized 600 by
                // 550.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier")) ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrier", script.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx", btnCarrier.ClientID, txtCarrier.ClientID, 600, 550), true);





                if (!IsPostBack) {

                    // Binding an empty list on the first request renders the grid without running
                    // a query. Later postbacks rebind only through LoadGrid.
                    grdBlMasters.DataSource = new List<SupplyTrack.Objects.BLMaster>();
                    grdBlMasters.DataBind();

                }



            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }


        #region ObjectDataSource


        protected void odsTransportType_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
        {

            try
            {
                // Supplies the BLL instance that the ObjectDataSource calls to load the transport
                // types, built with the current login info.
                e.ObjectInstance = new SupplyTrack.BLL.CatTransportModeBLL(SupplyTrack.SupplyTrackPage.getLoginInfo());
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        protected void odsTransportType_Selected(object sender, ObjectDataSourceStatusEventArgs e)
        {
            try
            {

                // The data source reports a failed select here instead of throwing it. The inner
                // exception is rethrown when present, so a validation error raised by the BLL
                // reaches the catch below and is shown in lblMessage. Any other exception type
                // leaves this handler.
                if (e.Exception != null)
                {
                    Exception ex = e.Exception.InnerException;

                    if (ex != null)
                    {
                        throw ex;
                    }
                    else
                    {
                        throw e.Exception;
                    }
                }



            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {

                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }





        }


        protected void odsTransportType_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {

            try
            {
                SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
                catalogFinder.Culture = getLoginInfo().Culture;
                // The finder passed as "param" carries only the user's culture, so the transport
                // type list is filtered by language only.
                e.InputParameters["param"] = catalogFinder;
                
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }


        #endregion

        #region Actions

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("pag_addblmaster.aspx", true);
        }


        /// <summary>
        /// A static page method that can also be called from client script. It works only from
        /// Session values, because no page instance exists during such a call.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static String[] validateLogisticRoute(string LogisticRouteNumber, int idLogisticRoute)
        {

            try
            {
                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = System.Web.HttpContext.Current.Session["culture"].ToString();
                loginInfo.Login = System.Web.HttpContext.Current.Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(System.Web.HttpContext.Current.Session["IdCompania"].ToString());


                SupplyTrack.BLL.RutaLogisticaBLL rutaLogisticaBLL = new SupplyTrack.BLL.RutaLogisticaBLL(loginInfo);

                SupplyTrack.Objects.RutaLogisticaFinder logisticRouteFinder = new SupplyTrack.Objects.RutaLogisticaFinder();
                

                // An id other than -1 takes priority, and the route number is used only when no id
                // is known.
                if (idLogisticRoute != -1)  logisticRouteFinder.IdRutaLogistica = idLogisticRoute;
                else logisticRouteFinder.Numero = LogisticRouteNumber;

                logisticRouteFinder.Cultura = loginInfo.Culture;
            

                IList<SupplyTrack.Objects.RutaLogistica> logisticRouteList = rutaLogisticaBLL.Select(logisticRouteFinder);

                // On a match it returns the route number, route id and transport type id, in that
                // order, from the first result. With no match it returns a one-element array
                // holding null, which callers detect by checking the length.
                return (logisticRouteList.Count > 0) ? new String[] { logisticRouteList[0].Numero, logisticRouteList[0].IdRutaLogistica.ToString(), logisticRouteList[0].IdTipoTransporte.ToString() } : new String[1];

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException(SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(ex.Message));
            }


          
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {

            try
            {


                // Only resolves the route when the user typed a number but no id is stored. For
                // example, typed "R1" with id "-1" becomes the matched number, its id in the
                // hidden field and its transport type in the drop-down.
                if (hdnIdLogisticRoute.Value == "-1" && txtLogisticRouteNumber.Text != string.Empty)
                {
                     String[] p = validateLogisticRoute(txtLogisticRouteNumber.Text, -1);

                     if (p.Length > 1) {
                         txtLogisticRouteNumber.Text =p[0];
                         hdnIdLogisticRoute.Value = p[1];
                         ddlTransportType.SelectedValue = p[2];
                     }

               }
                

                

                // Runs the carrier lookup on the server, so a typed but unresolved carrier number
                // is turned into its id before the grid is filtered.
                if (hdnCarrier.Value == "-1" && txtCarrier.Text != string.Empty) btnValidateCarrier_Click(btnCarrier, new EventArgs());



                LoadGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        protected void btnNewSearch_Click(object sender, EventArgs e)

        {

            Response.Redirect("pag_searchblmaster.aspx", true);

        }

        protected void grdBlMasters_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {

                GridView grdBooking = (GridView)sender;

                // PageIndex must be set before LoadGrid, because the grid keeps no data between
                // postbacks and DataBind renders the page at that index.
                grdBooking.PageIndex = e.NewPageIndex;

                LoadGrid();

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Methods

        private void LoadGrid()
        {

            try
            {
                SupplyTrack.BLL.BLMasterBLL blMasterBLL = new SupplyTrack.BLL.BLMasterBLL(SupplyTrack.SupplyTrackPage.getLoginInfo());

                SupplyTrack.Objects.BLMasterFinder blMasterFinder = new SupplyTrack.Objects.BLMasterFinder();
                blMasterFinder.Culture = Session["culture"].ToString();
                blMasterFinder.BLMasterNumber = txtBlMasterNumber.Text;
                // Each filter is parsed as an int, so a hidden field still at "-1" sends -1 to the
                // BLL as the id for that filter.
                blMasterFinder.IdTransportType = int.Parse(ddlTransportType.SelectedValue);
                blMasterFinder.IdLogisticRoute = int.Parse(hdnIdLogisticRoute.Value);
                blMasterFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                blMasterFinder.IdCarrier = int.Parse(hdnCarrier.Value);

      
                // The query runs again on every call, including page changes, using the filters
                // currently on the form.
                grdBlMasters.DataSource = blMasterBLL.Select(blMasterFinder);

                grdBlMasters.DataBind();

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }


        #endregion



        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.BLL.TransportistaBLL transportistaBLL = new SupplyTrack.BLL.TransportistaBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.EntidadFinder entidadFinder = new SupplyTrack.Objects.EntidadFinder();
                entidadFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());

                // When the request carries a non-empty event argument, it is parsed as the carrier
                // id. Otherwise the lookup uses the trimmed text typed in txtCarrier.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                    entidadFinder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    entidadFinder.NumeroEntidad = txtCarrier.Text.Trim();

                IList<SupplyTrack.Objects.Transportista> transportistaList = new List<SupplyTrack.Objects.Transportista>();
                transportistaList = transportistaBLL.Select(entidadFinder);

                // Only the first match is used. It fills the number, the hidden id and the company
                // name, while an empty result leaves hdnCarrier unchanged.
                if (transportistaList != null && transportistaList.Count > 0)
                {
                    txtCarrier.Text = transportistaList[0].NumeroEntidad;
                    hdnCarrier.Value = transportistaList[0].IdEntidad.ToString();
                    lblCarrierDescription.Text = transportistaList[0].RazonSocial;
                }

                else
                    lblMessage.Text = Resources.SupplyTrack.CarrierWasNotFound;

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }



    }
}
