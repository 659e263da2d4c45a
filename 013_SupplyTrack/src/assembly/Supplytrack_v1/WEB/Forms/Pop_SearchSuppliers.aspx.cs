/*
 * Popup page that lists supplier locations in an obout grid. The query depends on the session user
 * type, the Sale and SCM query flags and the invoice ids stored in the session. Purchase mode
 * reads tmpIdPurchaseInvoice and tmpIdCustomer, and sale mode reads tmpIdSalesInvoice and
 * tmpSalesIdCustomer, falling back to -1 or the session company. A session tmpSameIdSupplier
 * overrides every other branch. The grid is refilled on every request, and the select script
 * reports IdUbicacion to the control in controlClientId.
 */
namespace SupplyTrack.WEB.Forms
{
    #region Imports
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.Objects;
    using System.Collections.Generic;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.WEB.Scripts;
    using SupplyTrack.Resources;
    using SupplyTrack.Objects.Others;

    #endregion Imports

    #region Class
    /// <summary>
    /// Class WEB_Forms_Pop_SearchSuppliers.
    /// </summary>
    public class Pop_SearchSuppliers : SupplyTrackPage
    {
        #region Fields

        protected Label lblMessages;
        protected Obout.Grid.Grid grdSuppliers;

        #endregion

        #region Properties

        /// <summary>
        /// True whenever SCM is present in the query string, whatever its value.
        /// </summary>
        public bool SCM
        {
            get
            {
                return Request.QueryString["SCM"] != null;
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
            string strTipo = Session["Tipo"].ToString();
            // Session Tipo and the query-string controlClientId must both be present before any
            // lookup runs, or ToString throws.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", new Script().onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdUbicacion"), true);
            
            if (!IsPostBack)
            {
                // The title is set only on the first request, while the grid below is refilled on
                // every request.
                Title = Resources.SupplyTrack.Suppliers; // Resource for HTML <title></title> tag
            }

            try
            {
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                IList<Ubicacion> Suppliers = new List<Ubicacion>();
                // -1 stands for no invoice in the session and is passed to the BLL as is.
                int idFactura = -1;
                int IdCompany = -1;

                // The presence of Sale alone switches to sale mode. With Sale absent and no
                // tmpIdCustomer, IdCompany becomes the session IdCompania.
                if (Request.QueryString["Sale"] == null)
                {
                    idFactura = Session["tmpIdPurchaseInvoice"] != null ? int.Parse(Session["tmpIdPurchaseInvoice"].ToString()) : -1;
                    IdCompany = Session["tmpIdCustomer"] != null ? int.Parse(Session["tmpIdCustomer"].ToString()) : int.Parse(Session["IdCompania"].ToString());
                }
                else
                {
                    idFactura = Session["tmpIdSalesInvoice"] != null ? int.Parse(Session["tmpIdSalesInvoice"].ToString()) : -1;
                    IdCompany = Session["tmpSalesIdCustomer"] != null ? int.Parse(Session["tmpSalesIdCustomer"].ToString()) : int.Parse(Session["IdCompania"].ToString());
                }

                // Any value here makes SelectSupplierSameInvoice the only query used, with the SCM
                // flag passed through.
                int IdCompanySameInvoice = Session["tmpSameIdSupplier"] != null ? int.Parse(Session["tmpSameIdSupplier"].ToString()) : -1;

                
                try
                {
                    if (IdCompanySameInvoice == -1)
                    {
                        // With SCM, users whose Tipo is not "T" get SelectSupplier with its last
                        // argument true, and "T" users get locations of entity type T.
                        if (SCM)
                        {
                            if (Session["Tipo"].ToString() != "T")
                                Suppliers = objFacturaCompraBLL.SelectSupplier(idFactura, IdCompany, string.Empty, true);
                            else
                            {
                                UbicacionFinder objUbicacionFinder = new UbicacionFinder();
                                objUbicacionFinder.Login = Session["Login"].ToString();
                                objUbicacionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                                objUbicacionFinder.TipoEntidad = "T"; // is a transport
                                Suppliers = objFacturaCompraBLL.SelectSupplierLocations(objUbicacionFinder);
                            }
                        }
                        else if (Session["Tipo"].ToString() == "A")
                        {
                            // Tipo "A" users search with filterParam as the location number; Sale
                            // picks company locations, and its absence picks supplier locations.
                            UbicacionBLL objUbicacionBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
                            UbicacionFinder objUbicacionFinder = new UbicacionFinder();
                            objUbicacionFinder.Login = Session["Login"].ToString();
                            objUbicacionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                            objUbicacionFinder.TipoEntidad = "P";
                            objUbicacionFinder.NumeroUbicacion = Request.QueryString["filterParam"];  
                            

                            if (Request.QueryString["Sale"] != null)
                            {
                                Suppliers = objUbicacionBLL.SelectCompanyUbicationsForCustomBroker(objUbicacionFinder);
                            }
                            else
                            {
                                //cuando es compra
                                Suppliers = objUbicacionBLL.SelectSuppliersUbicationsForCustomBroker(objUbicacionFinder as UbicacionFinder);
                            }
                        }
                        else
                            if (Session["Tipo"].ToString() != (Request.QueryString["Sale"] == null ? "P" : "L"))
                                Suppliers = Request.QueryString["Sale"] == null ? objFacturaCompraBLL.SelectSupplier(idFactura, IdCompany, string.Empty, false) : new FacturaVentaBLL(getLoginInfo()).SelectSupplier(string.Empty);
                            else
                            {
                                // Reached when Tipo equals the mode's entity type, P for purchase
                                // or L for sale. Any other Tipo took the invoice SelectSupplier
                                // branch just above.
                                UbicacionFinder objUbicacionFinder = new UbicacionFinder();
                                objUbicacionFinder.Login = Session["Login"].ToString();
                                objUbicacionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                                objUbicacionFinder.TipoEntidad = Request.QueryString["Sale"] == null ? "P" : "L";
                                Suppliers = objFacturaCompraBLL.SelectSupplierLocations(objUbicacionFinder);
                            }

                    }
                    else
                        Suppliers = objFacturaCompraBLL.SelectSupplierSameInvoice(IdCompanySameInvoice, IdCompany, string.Empty, SCM);
                }
                catch (Exception ex)
                {
                    (((Label)Master.FindControl("lblError"))).Text = "Error - Tier:BLL; Location:Pop_SearchSuppliers.aspx.cs; Method:ProveedorBLL.Select;<br/>" + ex.Message;
                }
                
                // Lookup failures only set the error label and leave Suppliers as the empty list,
                // so the grid still binds with no rows.
                if (Request.QueryString["filterParam"] != null)
                    grdSuppliers.FilterExpression = "NumeroUbicacion like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                // Binds whichever list was chosen using the session culture; a validation
                // exception raised during setup or binding shows its translated message in
                // lblError.
                FillObjects.FillOboutGrid(grdSuppliers, Suppliers, Session["culture"].ToString());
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
