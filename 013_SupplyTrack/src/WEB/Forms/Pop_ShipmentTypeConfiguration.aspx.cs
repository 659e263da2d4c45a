/*
 * Shows a checklist of shipment types for the location whose id arrives in the IdLocation query
 * string, and saves which types apply to that location. On the first load the page fills the
 * location labels and calls LoadCheckList. LoadCheckList binds every catalog entry of the
 * shipment-type domain to chlShipmentType and then ticks the types already stored for the
 * location. On postback the checklist keeps the user's choices, and btnAplicar_OnClick replaces
 * the stored set: it deletes the location's rows and inserts one row per checked item. Both
 * methods read IdUbicacion from the query string on each access.
 */
namespace SupplyTrack.WEB.Forms
{
    using System.Collections.Generic;
    using System;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using System.Web.UI.WebControls;


    /// <summary>
    /// Pop-Up de las clases de carga disponibles por cada ubicación
    /// </summary>
    public class Pop_ShipmentTypeConfiguration : SupplyTrackPage
    {

        #region Controles

        protected System.Web.UI.ScriptManager ScriptManager2;
        protected Label lblTitle;
        protected System.Web.UI.HtmlControls.HtmlInputText btnClose;
        protected Label lblLocationNumber;
        protected Label lblDLocationNumber;
        protected CheckBoxList chlShipmentType;
        protected Button btnAplicar;
        protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;

        #endregion

        #region Propiedades

        /// <summary>
        /// Id de la ubicación recibido en el QueryString (-1 si no se indica)
        /// </summary>
        private int IdUbicacion
        {
            // Reads IdLocation from the query string on every access: "?IdLocation=12" gives 12, a
            // missing key gives -1, and a non-integer value makes int.Parse throw.
            get { if (Request.QueryString["IdLocation"] != null){ return int.Parse(Request.QueryString["IdLocation"].ToString());} else return  -1;}
            set { IdUbicacion = value; }
        }

        #endregion

        #region Eventos y Metodos de la clase

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the first request, because on postbacks the labels and checklist keep
            // their state, and rebinding here would discard the boxes the user ticked before
            // btnAplicar_OnClick reads them.
            if (!IsPostBack)
            {
                lblLocationNumber.Text = Resources.SupplyTrack.CompanyLocation + " / " + Resources.SupplyTrack.CorporateName;
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                UbicacionBLL UbicacionBLL = new UbicacionBLL(loginInfo);
                Ubicacion oUbicacion = new Ubicacion();
                // Loads the location by the query-string id so its number and corporate name fill
                // the second label, in the same "number / name" layout as the heading.
                oUbicacion = UbicacionBLL.Select(IdUbicacion);
                lblDLocationNumber.Text = oUbicacion.NumeroUbicacion + " / " + oUbicacion.RazonSocial;
                //Inicializamos controles de clases de carga
                LoadCheckList();
            }
        }

        /// <summary>
        /// Método que se encarga de poblar el checklist de las clases de carga
        /// </summary>
        public void LoadCheckList()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            Catalogo catalogoFinder = new Catalogo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginInfo);
            catalogoFinder.IdDominio = 3;//Tipo de carga
            catalogoFinder.Culture = loginInfo.Culture;

            // Binds the ordered catalog entries so each item's Value is the catalog id and its
            // Text the name; the stored types below are matched against these values.
            chlShipmentType.DataSource = catalogoBLL.SelectCatOrdered(catalogoFinder);
            chlShipmentType.DataValueField = "IdCatalogo";
            chlShipmentType.DataTextField = "Nombre";
            chlShipmentType.DataBind();

            IList<ShipmentTypeLocation> lstShipmentType = new List<ShipmentTypeLocation>();
            ShipmentTypeLocationBLL shipmentTypeLocationBLL = new ShipmentTypeLocationBLL(loginInfo);

            lstShipmentType = shipmentTypeLocationBLL.SelectShipmentTypeByIdLocation(IdUbicacion);

            if (lstShipmentType != null)
            {
                if (lstShipmentType.Count > 0)
                {
                    // For each stored shipment type, scans the checklist and ticks the first item
                    // whose numeric value equals its IdShipmentType, then stops scanning; a stored
                    // type with no matching item is ignored, and a null or empty result leaves
                    // every box unticked.
                    foreach (ShipmentTypeLocation shipmentty in lstShipmentType)
                    {
                        foreach (ListItem item in chlShipmentType.Items)
                        {
                            if (shipmentty.IdShipmentType == int.Parse(item.Value))
                            {
                                item.Selected = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evento del botón para guardar las clases de carga seleccionadas
        /// </summary>
        protected void btnAplicar_OnClick(object sender, EventArgs e)
        {
            try
            {

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTypeLocationBLL shipmentTypeLocationBLL = new ShipmentTypeLocationBLL(loginInfo);
            IList<ShipmentTypeLocation> lshipment = new List<ShipmentTypeLocation>();
            ShipmentTypeLocation shipmentType = new ShipmentTypeLocation();

            lshipment = shipmentTypeLocationBLL.SelectShipmentTypeByIdLocation(IdUbicacion);
            
            // The stored rows are fetched only to decide whether to delete: when the lookup
            // returns a list, even an empty one, all rows for the location are removed before the
            // checked items are inserted again.
            if (lshipment != null)
            {
                shipmentTypeLocationBLL.PhysicalDelete(IdUbicacion);
            }

            // Inserts one row per checked item, passing the same ShipmentTypeLocation instance
            // with its fields overwritten each time; unchecked items end up absent because of the
            // delete above.
            foreach (ListItem item in chlShipmentType.Items)
            {
                if (item.Selected)
                {
                    shipmentType.IdLocation = IdUbicacion;
                    shipmentType.IdShipmentType = int.Parse(item.Value);
                    shipmentTypeLocationBLL.Insert(shipmentType);
                }
            }
           
            }catch (Exception ex)
            {
                // Any exception from the lookup, delete or inserts goes to ErrorLog.Insert and is
                // not rethrown, so the page returns normally and any rows already deleted or
                // inserted stay as they are.
                int x = Objects.ErrorLog.Insert(ex);
            }
        }
        #endregion
    }
}
