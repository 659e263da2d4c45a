/*
 * Popup page that lists services in an obout grid. The first load fills it unfiltered, and an AJAX
 * postback from "Servicio" refills it filtered by the argument as a service-number prefix.
 * FillGrid picks the source from the query string: ObjectType=ServicePart lists service parts
 * through ParteBLL. Otherwise it lists catalog services through CatServiceBLL, filtered by
 * company, culture, annex type and document types. The select script reports IdCatalog to the
 * control in controlClientId, and btnNuevo opens the service admin page.
 */
namespace SupplyTrack.WEB.Forms
{
    #region Imports
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.WEB.Scripts;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Collections.Generic;
    using System.Resources;
    using SupplyTrack.Objects.Others;
    #endregion Imports

    #region Class
    /// <summary>
    /// Class WEB_Forms_Pop_SearchServices.
    /// </summary>
    public class Pop_SearchServices : SupplyTrackPage
    {
        #region Fields

        protected ScriptManager Manager;
        protected Button btnNuevo;
        protected UpdatePanel udpGrdPaymentPeriods;
        protected Label lblMessages;
        protected Obout.Grid.Grid grdServices;
        protected ResourceManager LocRM;

        #endregion

        #region Events

        /// <summary>
        /// Inicialización de valores de inicio para la ventana.
        /// </summary>
        /// <param name="sender">Objeto que hace definición de parámentros</param>
        /// <param name="e">Argumento de Page_Load</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                SupplyTrack.WEB.Scripts.Script oScript = new SupplyTrack.WEB.Scripts.Script();
                // controlClientId is required here; choosing a row passes its IdCatalog to that
                // control.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", oScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdCatalog"), true);
            }

            // The title is set on every request, unlike the grid fill below.
            Title = Resources.SupplyTrack.Services; // Resource for HTML <title></title> tag

            // The unfiltered fill runs only on the first request, and later requests refill the
            // grid only through the Servicio postback below.
            if (!IsPostBack)
            {
                try
                {
                    FillGrid(string.Empty);
                }
                catch (Exception ex)
                {
                    (((Label)Master.FindControl("lblError"))).Text = "Error - Tier:WEB; Location:Pop_SearchModels.aspx.cs; Event:Page_Load;\n" + ex.Message;
                }
            }

            #region Ajax Postbacks

            // postEventSourceID and postEventArgumentID name the request fields that carry the
            // postback target and its argument. Here the argument becomes the service-number
            // prefix.
            if (Request.Params[postEventSourceID] == "Servicio")
            {
                FillGrid(Request.Params[postEventArgumentID].ToString());
            }

            #endregion

        }

        /// <summary>
        /// Metodo para llenar grid con la informacion de los servicios.
        /// </summary>
        protected void FillGrid(string serviceNumber)
        {

            try
            {
                LoginInfo li = SupplyTrackPage.getLoginInfo();

                CatServiceBLL objCatServiceBLL = new CatServiceBLL(li);
                CatalogFinder objCatalogFinder = new CatalogFinder();
                // Session IdCompania must parse as an int, and session culture must be set.
                objCatalogFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                objCatalogFinder.Culture = Session["culture"].ToString();
                
                if (Request.QueryString["AnnexType"] != null)
                    objCatalogFinder.AnnexType = Request.QueryString["AnnexType"];

                // Role 1087 together with session Tipo "T" replaces any AnnexType from the query
                // string with TRANSPORT.
                if (new SecurityBLL(li).IsInRole("1087") && Session["Tipo"].ToString().Equals("T"))
                    objCatalogFinder.AnnexType = "TRANSPORT";

                // IdDocumentType must be numeric, while IdDocumentTypes is passed on as a raw
                // string.
                if (Request.QueryString["IdDocumentType"] != null)
                    objCatalogFinder.IdDocumentType = int.Parse(Request.QueryString["IdDocumentType"]);

                if (Request.QueryString["IdDocumentTypes"] != null)
                    objCatalogFinder.IdDocumentTypeString = Request.QueryString["IdDocumentTypes"].ToString();

                IList<CatService> Services = new List<CatService>();
                IList<Parte> partServices = new List<Parte>();

               

                try
                {
                    // Only one list is filled and the other stays empty; the same ObjectType test
                    // below picks which list is bound.
                    if (Request.QueryString["ObjectType"] != null && Request.QueryString["ObjectType"] == "ServicePart")
                    {
                        ParteBLL objParteBLL = new ParteBLL(li);
                        ParteModeloFinder objFind = new ParteModeloFinder();
                        objFind.Culture = Session["culture"].ToString();
                        partServices = objParteBLL.SelectServicePartSearch(objFind);
                    }
                    else
                    {
                        Services = objCatServiceBLL.Select(objCatalogFinder);
                    }
                        
                    
                }
                catch (SupplyTrackValidationException ex)
                {
                    throw ex;
                }
                
                if (Request.QueryString["filterParam"] != null)
                {   
                    grdServices.FilterExpression = "ServiceNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                }
 

                // A non-empty serviceNumber replaces the filterParam filter because it is assigned
                // second.
                if(!serviceNumber.Equals(string.Empty))
                {   
                   grdServices.FilterExpression = "ServiceNumber like '" + serviceNumber.Replace("'", "''") + "%'";
                }

                
                if (Request.QueryString["ObjectType"] != null && Request.QueryString["ObjectType"] == "ServicePart")
                {
                    FillObjects.FillOboutGrid(grdServices, partServices, Session["culture"].ToString());
                }
                else
                {
                    FillObjects.FillOboutGrid(grdServices, Services, Session["culture"].ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors show in this page's lblMessages. On the first load, other
                // exceptions reach Page_Load's handler and the master page's lblError.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            // Registers, under the key "me", a script that runs when the page reloads and opens
            // the service admin page with Admon=1 in a separate sized window.
            ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('../../Formas/CatServicios.aspx?Admon=1','AdmoNServicios','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
        }

        #endregion
    }
    #endregion Class
}
