/*
 * Code-behind for an ASP.NET user control that edits the PEPO header section of one shipment
 * traffic record and the list of equipment attached to it. Every load and save is keyed on
 * IdShipmentTrafico, which is kept in ViewState; a value of -1 or less means no record has been
 * chosen. The host page must fill the dropdowns first with LlenarDDLPEPO, then call
 * LoadTraficoPEPO, because both LoadTraficoPEPO and the clear methods set SelectedValue on those
 * lists. The equipment grid loads a row into the form, and the hidden field hdnIdSTEPEPO decides
 * whether the next apply inserts or updates. When a POPD record exists and is not a transbordo,
 * inserts, updates and deletes are copied into the POPD and Equipment sections, and the
 * ApplyEquipmentPEPO event is raised so the host can react.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Events;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoPEPO : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set on every Page_Load from the base name stored in the "AppStrings" app setting,
        /// resolved against the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;

        #region "Propiedades de Página"

        /// <summary>
        /// Shipment traffic id that the whole control works on. It is stored in ViewState so it
        /// survives postbacks, and the host page sets it.
        /// </summary>
        public int IdShipmentTrafico
        {
            get {
                // If the host never set the id, this returns -1 instead of unboxing null, which
                // would throw. Callers test for a value greater than 0 before touching the
                // database.
                if (ViewState["IdShipmentTraficoPEPOSection"] != null)
                    return (int)ViewState["IdShipmentTraficoPEPOSection"];
                else
                    return -1;
            }
            set { ViewState["IdShipmentTraficoPEPOSection"] = value; }
        }

        /// <summary>
        /// Has no null guard, so it may only be read after LoadTraficoPEPO (or the host) has stored
        /// a value; unboxing a missing entry throws NullReferenceException.
        /// </summary>
        public int IdShipmentTraficoPEPO
        {
            get { return (int)ViewState["IdShipmentTraficoPEPO"]; }
            set { ViewState["IdShipmentTraficoPEPO"] = value; }
        }

        /// <summary>
        /// Absolute address built from the configured site address. The two page-method paths below
        /// are relative to the current page.
        /// </summary>
        public string URLWSApplyPEPOCabecera { get { return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/ApplyPEPOCabecera"; } }
        public string URLWSShipperReference { get { return "Pag_Shipment.aspx/SearchShipperReference"; } }
        public string URLWSShipperReferenceExist { get { return "Pag_Shipment.aspx/ShipperReferenceExist"; } }

        /// <summary>
        /// Evaluated on every access: each read builds a new SecurityBLL for the current login and
        /// checks the fixed role code, so the result is not cached within the request.
        /// </summary>
        public bool pAplicar
        {
            get { return new SupplyTrack.BLL.SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).IsInRole("1788"); }
        }

        /// <summary>
        /// Raised after equipment changes that were copied into the POPD section and after a copied
        /// delete. It is invoked without a null check, so a subscriber must be attached before
        /// those paths run.
        /// </summary>
        public event EventHandler ApplyEquipmentPEPO;

        #endregion

        #region "Page Load"

        /// <summary>
        /// Runs one-time form setup on the first request only. The button state and label logic
        /// below run on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebuilt on each request, including postbacks.
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                // Copies the shipment id into a hidden field so the client side can read it.
                hdnIdST.Value = IdShipmentTrafico.ToString();

                //Images
                ImageViewerPEPO.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
                // Fixed viewer height. The properties call above starts the viewer with id -1 and
                // the flag false, which is the same empty state that ClearPEPO and ClearEquipment
                // restore.
                ImageViewerPEPO.Height = 150;

                // The image button stays hidden and has no click handler until an equipment type
                // is chosen in the grid or the dropdown handler.
                btnImage.Attributes.Remove("onclick");
                btnImage.Visible = false;

                // Places the autocomplete controls in the form's tab sequence.
                txtCarrier.TabIndexControl(14);
                txtFreightPaidUntil.TabIndexControl(17);
                txtShippingPoint.TabIndexControl(23);
                txtOriginPort.TabIndexControl(26);
            }

            // The header Apply button is enabled only for a saved shipment. UpdateLabels runs on
            // every request, so the Linea label texts and styles are rebuilt on each postback.
            if (IdShipmentTrafico > 0)
            {
                btnApply.Enabled = true;
                UpdateLabels(IdShipmentTrafico);
            }
            else
            {
                btnApply.Enabled = false;
            }

            // This check runs last, so it overrides the enabling above. For example, with
            // IdShipmentTrafico = 5 and no role, both apply buttons end up disabled.
            if (!pAplicar)
            {
                btnApply.Enabled = false;
                btnApplyEquipmentPEPO.Enabled = false;
            }

        }

        #endregion

        #region "Carga de Catálogos - Header-Equipo"

        #region "Carga de Tipo Catálogo Flete"

        /// <summary>
        /// Fills the freight-type list from the culture on the login object. The currency,
        /// transport, cargo and box lists use Session["culture"] instead.
        /// </summary>
        private void CargarTipoFlete()
        {
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

            FreightTypeBLL FreightBLL = new FreightTypeBLL(LoginInf);
            IList<FreightType> Freight = new List<FreightType>();
            Freight = FreightBLL.SelectFreightTypeByCulture(LoginInf.Culture);

            // "-1" is the placeholder value that the clear and load methods select when nothing is
            // set.
            ListItem ItemVacio = new ListItem("(---)", "-1");

            ddlFreightType.DataSource = Freight;
            ddlFreightType.DataTextField = "Description";
            ddlFreightType.DataValueField = "IdFreightType";
            ddlFreightType.DataBind();

            // The placeholder is inserted after DataBind, because binding rebuilds the item list;
            // inserting at index 0 keeps it first.
            ddlFreightType.Items.Insert(0, ItemVacio);
        }

        #endregion

        #region "Carga de Tipo Catálogo Moneda"

        /// <summary>
        /// Fills the currency list with catalog entries for the session culture.
        /// </summary>
        private void CargarMonedaFlete()
        {
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

            CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(LoginInf);
            CatalogFinder Finder = new CatalogFinder();
            // Needs Session["culture"] to be set; a missing entry makes ToString throw
            // NullReferenceException. The other session-culture loaders share this precondition.
            Finder.Culture = Session["culture"].ToString();
            IList<CatCurrency> Currency = new List<CatCurrency>();
            Currency = CurrencyBLL.Select(Finder);

            ListItem ItemVacio = new ListItem("(---)", "-1");

            ddlCurrency.DataSource = Currency;
            ddlCurrency.DataTextField = "Name";
            ddlCurrency.DataValueField = "IdCatalog";
            ddlCurrency.DataBind();

            ddlCurrency.Items.Insert(0, ItemVacio);
        }

        #endregion

        #region "Carga de Tipo Catálogo Transporte"

        /// <summary>
        /// Fills the transport-type list. The selected id later drives UpdateLabels and the client
        /// updatelabels call.
        /// </summary>
        private void CargarTransportType()
        {
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ListItem ItemVacio = new ListItem("(---)", "-1");

            // Clears the items so a repeated call does not keep the old placeholder alongside the
            // newly bound rows.
            ddlTransportType.Items.Clear();
            ddlTransportType.DataTextField = "Description";
            ddlTransportType.DataValueField = "IdShipmentTransportType";
            ddlTransportType.DataSource = new ShipmentTransportTypeBLL(LoginInf).SelectAllShipmentTransportTypeByCulture(Session["culture"].ToString());
            ddlTransportType.DataBind();

            ddlTransportType.Items.Insert(0, ItemVacio);
        }

        #endregion

        #region "Carga de Tipos de Cargo"

        /// <summary>
        /// Fills the cargo-type list for the equipment form. A ChargeType object is used as the
        /// search filter, with only its culture set.
        /// </summary>
        private void CargarCargoType()
        {
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

            ListItem ItemVacio = new ListItem("(---)", "-1");

            ChargeType CatalogFinder = new ChargeType();
            ChargeTypeBLL CargoBLL = new ChargeTypeBLL(LoginInf);
            CatalogFinder.Culture = Session["culture"].ToString();

            ddlCargoTypePEPO.DataSource = CargoBLL.Select(CatalogFinder); ;
            ddlCargoTypePEPO.DataTextField = "Description";
            ddlCargoTypePEPO.DataValueField = "IdChargeType";
            ddlCargoTypePEPO.DataBind();

            ddlCargoTypePEPO.Items.Insert(0, ItemVacio);
        }

        #endregion
        
        #region "Carga de Tipos de Cajas"

        /// <summary>
        /// Loads box types straight from the stored procedure through SqlHelper rather than through
        /// a BLL class. The DataSet is bound with no DataMember, so its first table supplies the
        /// rows.
        /// </summary>
        private void CargarBoxType()
        {
            ListItem ItemVacio = new ListItem("(---)", "-1");

            //Cargar Tipo Cajas 
            SqlParameter[] Parametros = new SqlParameter[1];
            Parametros[0] = new SqlParameter("@culture", SqlDbType.Char);
            Parametros[0].Value = Session["culture"].ToString();

            // The columns read are Descripcion and IdTipoCaja, so the procedure's result must
            // expose those names.
            ddlBoxTypePEPO.DataSource = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                                                   CommandType.StoredProcedure,
                                                                   "ST_ConsultarTiposCaja",
                                                                   Parametros);
            ddlBoxTypePEPO.DataTextField = "Descripcion";
            ddlBoxTypePEPO.DataValueField = "IdTipoCaja";
            ddlBoxTypePEPO.DataBind();

            ddlBoxTypePEPO.Items.Insert(0, ItemVacio);
        }

        #endregion

        #endregion

        #region "Eventos de Header y Equipment PEPO"

        /// <summary>
        /// Resets the header fields to their empty state. The dropdowns must already be filled,
        /// because selecting "-1" in an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public void ClearPEPO()
        {
            //To be reset after applying.
            ddlTransportType.SelectedValue = "-1";
            ddlCurrency.SelectedValue = "-1";
            ddlFreightType.SelectedValue = "-1";
            txtCarrier.Clear();
            txtMasterGuide.Text                 = string.Empty;
            txtBLHouseGuide.Text                = string.Empty;
            txtFreightPaidUntil.Clear();
            txtFreightCost.Text                 = string.Empty;
            txtGenericDescription.Text          = string.Empty;
            txtBulks.Text = string.Empty;
            txtShippingPoint.Clear();
            txtShipmentDate.Text                = string.Empty;
            txtOriginPort.Clear();
            txtLinea1.Text                      = string.Empty;
            txtLinea2.Text                      = string.Empty;

            // Returns the image viewer and button to the same hidden state that the first page
            // load sets up.
            ImageViewerPEPO.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            btnImage.Visible = false;
            ImageViewerPEPO.LoadImages();

            txtPOSArrivalDate.Text              = string.Empty;
        }

        /// <summary>
        /// Fills every dropdown of the control, both header and equipment. Call it before
        /// LoadTraficoPEPO, ClearPEPO or ClearEquipment, since those select values in these lists.
        /// </summary>
        public void LlenarDDLPEPO()
        {
            CargarTransportType();
            CargarMonedaFlete();
            CargarTipoFlete();
            LlenarDDLEquipment();
        }

        #region "ddlEquipmentType OnIndextChange"

        /// <summary>
        /// OnIndextChange event for ddlEquipmentTypePEPO, allows you to change the associated image for the selected item
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">EventArgs</param>
        protected void ddlEquipmentTypePEPO_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // An equipment type counts as chosen only when the text is non-empty and valueID is
            // neither empty nor "0". For example, text typed without picking a suggestion leaves
            // valueID empty and gives "-1".
            string IdEquipmentType = !String.IsNullOrEmpty(txtEquipmentPEPO.Text) && txtEquipmentPEPO.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentPEPO.valueID)
                                     ? txtEquipmentPEPO.valueID : "-1";

            string EquipmentType = !String.IsNullOrEmpty(txtEquipmentPEPO.Text) && txtEquipmentPEPO.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentPEPO.valueID)
                                     ? txtEquipmentPEPO.Text : string.Empty;

            // int.Parse requires valueID to be numeric; any other text throws FormatException
            // here.
            ImageViewerPEPO.properties(int.Parse(IdEquipmentType), "CAT", EquipmentType, true, 370, 115, "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            // The old onclick is removed before the new one is added, so the viewer link always
            // carries the current type id (for example Id=-1 when no type is chosen).
            btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(IdEquipmentType) + "');");
            btnImage.Visible = true;

            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPEPOBLL pepoBLL = new ShipmentTraficoPEPOBLL(LoginInf);
            // Equipment can only be applied once a PEPO header row exists, because inserts read
            // that row's IdShipmentTraficoPEPO.
            if (IdShipmentTrafico > 0 && pepoBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
            {
                btnApplyEquipmentPEPO.Enabled = true;
            }

            // Reloads the images after properties has set the new type id.
            ImageViewerPEPO.LoadImages();
        }

        #endregion

        #region "Solo Transferencia PEPO POPD (Transbordo)"

        /// <summary>
        /// Método para poblar la sección con la información de Shipment Trafico PEPO
        /// </summary>
        public void LoadTraficoPEPO()
        {
            // Fills the form only when a PEPO row exists for the current shipment. Otherwise every
            // control keeps its current value, and the equipment grid is not bound.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPEPOBLL trPEPOBLL = new ShipmentTraficoPEPOBLL(LoginInf);
            SupplyTrack.Objects.ShipmentTraficoPEPO ShipmentTraficoPEPO = new SupplyTrack.Objects.ShipmentTraficoPEPO();

            if (IdShipmentTrafico > 0 && trPEPOBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
            {
                ShipmentTraficoPEPO = trPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);
                // Stores the PEPO id in ViewState for later reads of IdShipmentTraficoPEPO.
                IdShipmentTraficoPEPO = ShipmentTraficoPEPO.IdShipmentTraficoPEPO;

                // The carrier is either a catalog entity (its id, plus its RazonSocial as text) or
                // a free-text name; free text gets valueID "-1".
                if(ShipmentTraficoPEPO.IdCarrier != null)
                {
                    txtCarrier.valueID = ShipmentTraficoPEPO.IdCarrier.ToString();
                    txtCarrier.Text = new EntidadBLL(LoginInf).Select((int)ShipmentTraficoPEPO.IdCarrier).RazonSocial;
                }
                else if (!String.IsNullOrEmpty(ShipmentTraficoPEPO.CarrierName))
                {
                    txtCarrier.Text = ShipmentTraficoPEPO.CarrierName;
                    txtCarrier.valueID = "-1";
                }

                txtMasterGuide.Text                 = ShipmentTraficoPEPO.BLMasterGuide;
                txtBLHouseGuide.Text                = ShipmentTraficoPEPO.BLHouseGuide;

                // The freight-paid-to location is shown as a "city,state,country,locode" string
                // built by CadenaOrigenDestino.
                if(ShipmentTraficoPEPO.IdFreightPaidTo != null)
                {
                    txtFreightPaidUntil.valueID = ShipmentTraficoPEPO.IdFreightPaidTo.ToString();
                    txtFreightPaidUntil.Text = CadenaOrigenDestino((int)ShipmentTraficoPEPO.IdFreightPaidTo);
                }
                

                if (ShipmentTraficoPEPO.AmountFreight != null)
                {
                    // Whole amounts are shown with no decimals and any other amount with four. For
                    // example, 1500 gives "1,500" and 1500.25 gives "1,500.2500", using the
                    // current culture's separators.
                    if (ShipmentTraficoPEPO.AmountFreight % 1 == 0 && ShipmentTraficoPEPO.AmountFreight != null)
                        txtFreightCost.Text = decimal.Parse(ShipmentTraficoPEPO.AmountFreight.ToString()).ToString("#,##0");
                    else
                        txtFreightCost.Text = decimal.Parse(ShipmentTraficoPEPO.AmountFreight.ToString()).ToString("#,##0.0000");
                }


                // A null or non-positive id selects the "-1" placeholder. A positive id must be in
                // the bound list, or setting SelectedValue throws.
                ddlCurrency.SelectedValue = ShipmentTraficoPEPO.IdCurrency == null || ShipmentTraficoPEPO.IdCurrency <= 0 ? "-1" :
                    ShipmentTraficoPEPO.IdCurrency.ToString();

                ddlFreightType.SelectedValue = ShipmentTraficoPEPO.IdFreightType == null || ShipmentTraficoPEPO.IdFreightType <= 0 ? "-1" :
                    ShipmentTraficoPEPO.IdFreightType.ToString();

                if(ShipmentTraficoPEPO.Bulks != null)
                {
                    // Shown with thousands separators, so 12000 becomes "12,000".
                    txtBulks.Text = int.Parse(ShipmentTraficoPEPO.Bulks.ToString()).ToString("#,##0");
                }
                else
                {
                    txtBulks.Text = string.Empty;
                }
                
                txtGenericDescription.Text          = ShipmentTraficoPEPO.GenericDescription;
                if (ShipmentTraficoPEPO.IdShippingPoint != null)
                {
                    txtShippingPoint.valueID = ShipmentTraficoPEPO.IdShippingPoint.ToString();
                    txtShippingPoint.Text = CadenaOrigenDestino((int)ShipmentTraficoPEPO.IdShippingPoint);
                }
                
                // Shown as the short date plus the time on a 24-hour clock. The calendar below is
                // set to the same value so that both stay in step.
                txtShipmentDate.Text                = ShipmentTraficoPEPO.ShipmentDate.HasValue ? ShipmentTraficoPEPO.ShipmentDate.Value.ToShortDateString()+" "+ShipmentTraficoPEPO.ShipmentDate.Value.ToString("HH:mm") : string.Empty;
                if (ShipmentTraficoPEPO.ShipmentDate.HasValue)
                {
                    //Update the calendar with the selected date
                    calShipmentDate.SelectedDate = ShipmentTraficoPEPO.ShipmentDate.Value;
                }

                // Same placeholder rule as currency and freight type.
                ddlTransportType.SelectedValue = ShipmentTraficoPEPO.IdShipmentTransportType == null || ShipmentTraficoPEPO.IdShipmentTransportType <= 0 ? "-1" : 
                    ShipmentTraficoPEPO.IdShipmentTransportType.ToString();
                
                if (ShipmentTraficoPEPO.IdOriginPort != null)
                {
                    txtOriginPort.valueID = ShipmentTraficoPEPO.IdOriginPort.ToString();
                    txtOriginPort.Text = CadenaOrigenDestino((int)ShipmentTraficoPEPO.IdOriginPort);
                }

                txtLinea1.Text = ShipmentTraficoPEPO.Linea1;
                txtLinea2.Text = ShipmentTraficoPEPO.Linea2;

                // Same date-and-time format as the shipment date, with its own calendar kept in
                // step.
                txtPOSArrivalDate.Text = ShipmentTraficoPEPO.ArrivalPOSDate.HasValue ? ShipmentTraficoPEPO.ArrivalPOSDate.Value.ToShortDateString() + " " + ShipmentTraficoPEPO.ArrivalPOSDate.Value.ToString("HH:mm") : string.Empty;
                if (ShipmentTraficoPEPO.ArrivalPOSDate.HasValue)
                {
                    //Update the calendar with the selected date
                    calPOSArrivalDate.SelectedDate = ShipmentTraficoPEPO.ArrivalPOSDate.Value;
                }

                // The hidden field keeps the shipper reference id, and the text box shows its
                // ShipmentOf text.
                if (ShipmentTraficoPEPO.IdShipperReferences != null)
                {
                    ShipperReferenceBLL BLL = new ShipperReferenceBLL(LoginInf);
                    ShipperReference shipper = BLL.SelectShipmentOfById((int)ShipmentTraficoPEPO.IdShipperReferences);
                    txtShipperReference.Text = shipper.ShipmentOf;
                    hdnShipperReference.Value = shipper.IdShipperReference.ToString();
                }
                
                // With a PEPO row present, equipment can be added, so the button is enabled and
                // the grid is bound.
                btnApplyEquipmentPEPO.Enabled = true;
                CargarGrid();

                // Convert.ToInt32 turns a null transport type into 0. That 0 is passed to the page
                // script function updatelabels, which is registered to run at startup.
                int shippingID = Convert.ToInt32(ShipmentTraficoPEPO.IdShipmentTransportType);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "keyupdatelabels", "updatelabels(" + shippingID + ");",true);
            }
        }
        #endregion

        /// <summary>
        /// Búsqueda de COD a cadena del formato CIUDAD, ESTADO, PAÍS, COD
        /// </summary>
        /// <param name="idOrigenDestino"></param>
        /// <returns></returns>
        private string CadenaOrigenDestino(int idOrigenDestino)
        {
            // Builds "city,state,country,locode", with no spaces, for an origin/destination id.
            // The city comes from a direct catalog lookup, the state is the catalog parent of the
            // city, and the country is the parent of the state.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            OriginDestinationBLL BLL = new OriginDestinationBLL(LoginInf);
            OriginDestination Origen = new OriginDestination();
            Origen = BLL.SelectOrigenDestino(idOrigenDestino);

            CatalogoBLL CatalogoBLL = new CatalogoBLL(LoginInf);
            CatalogoFinder Finder = new CatalogoFinder();
            Catalogo Catalogo = new Catalogo();
            Finder.IdCatalogo = Origen.IdCiudad;
            // Indexing [0] needs at least one match; an empty result throws
            // ArgumentOutOfRangeException. The same holds for both parent lookups below.
            string ciudad = CatalogoBLL.Select(Finder)[0].Nombre;

            // Walks up one level from the city to its state, then one more level to the country.
            Catalogo = CatalogoBLL.SelectCatalogoByCatalogoXCatalogo(Origen.IdCiudad)[0];
            string estado = Catalogo.Nombre;
            Catalogo = CatalogoBLL.SelectCatalogoByCatalogoXCatalogo(Catalogo.IdCatalogo)[0];
            string pais = Catalogo.Nombre;

            return ciudad + "," + estado + "," + pais + "," + Origen.Locode;
        }

        #region "Shipment Equipment"

        #region "Fill Section Equipment"

        /// <summary>
        /// Method for populating the gridview with data from database
        /// </summary>
        public void CargarGrid()
        {
            // Binds the equipment grid for the current shipment through the BLL, using
            // SqlParameters for the shipment id and the session culture.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL objBLL = new ShipmentEquipmentBLL(LoginInf);
            DataSet ds = null;

            //Llena Gridview con los Equipos
            SqlParameter[] Parametros = new SqlParameter[2];
            Parametros[0] = new SqlParameter("@IdShipmentTrafico", System.Data.SqlDbType.Int);
            Parametros[1] = new SqlParameter("@Culture", System.Data.SqlDbType.Text);
            // Sends -1 when no shipment is set, so the query still runs with a valid integer.
            Parametros[0].Value = IdShipmentTrafico > 0 ? IdShipmentTrafico : -1;
            Parametros[1].Value = Session["culture"].ToString();

            grdEquipmentPEPO.DataSource = objBLL.SelectEquipmentPEPO(Parametros);
            grdEquipmentPEPO.DataBind();

            // Makes the grid's container re-render after the new binding.
            updPEPO.Update();
        }

        #endregion

        #region "Events Grid Equipment"

        /// <summary>
        /// Metodo para llenar la Section Equipment con la información de Shipment Equipment
        /// </summary>
        protected void grdEquipmentPEPO_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            // "Select" loads a row into the equipment form. CommandArgument is the row index, and
            // DataKeys maps it to the IdShipmentEquipment.
            if (e.CommandName == "Select")
            {
                int IdSE = int.Parse(grdEquipmentPEPO.DataKeys[int.Parse(e.CommandArgument.ToString())].Value.ToString());

                LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                ShipmentEquipmentBLL ShipmentEquipmentBLL = new ShipmentEquipmentBLL(LoginInf);
                // The equipment autocomplete is cleared before the new values are written, so
                // nothing from the previously selected row is left.
                txtEquipmentPEPO.Clear();
                ShipmentEquipment ShipmentEquipment = ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(IdSE);
                // Filling this hidden field puts the next apply into update mode for this row.
                hdnIdSTEPEPO.Value = ShipmentEquipment.IdShipmentEquipment.ToString();
                // A null box or cargo type selects the "-1" placeholder.
                ddlBoxTypePEPO.SelectedValue = ShipmentEquipment.IdBoxType != null ? ShipmentEquipment.IdBoxType.Value.ToString() : "-1";
                ddlCargoTypePEPO.SelectedValue = ShipmentEquipment.IdCargoType != null ? ShipmentEquipment.IdCargoType.Value.ToString() : "-1";
                txtEquipmentNumberPEPO.Text = ShipmentEquipment.EquipmentNumber;

                // Looks up the type description in the login's culture so the autocomplete shows
                // text and id together. A null type leaves both empty with id "-1".
                if (ShipmentEquipment.IdEquipmentType != null)
                {
                    CatEquipmentTypeBLL equipmentTypeBLL = new CatEquipmentTypeBLL(LoginInf);
                    CatalogFinder filter = new CatalogFinder();
                    filter.Culture = LoginInf.Culture;
                    filter.IdCatalog = ShipmentEquipment.IdEquipmentType;
                    CatEquipmentType type = new CatEquipmentType();
                    type = equipmentTypeBLL.SelectEquipmentById(filter);
                    txtEquipmentPEPO.Text = type.Description;
                    txtEquipmentPEPO.valueID = type.IdCatalog.ToString();
                }
                else
                {
                    txtEquipmentPEPO.Text = string.Empty;
                    txtEquipmentPEPO.valueID = "-1";
                }

                // Same chosen-type rule as the dropdown handler: a non-empty text and a valueID
                // other than "" and "0"; otherwise "-1".
                string IdEquipmentType = !String.IsNullOrEmpty(txtEquipmentPEPO.Text) && txtEquipmentPEPO.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentPEPO.valueID)
                                     ? txtEquipmentPEPO.valueID : "-1";

                string EquipmentType = !String.IsNullOrEmpty(txtEquipmentPEPO.Text) && txtEquipmentPEPO.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentPEPO.valueID)
                                     ? txtEquipmentPEPO.Text : string.Empty;

                ImageViewerPEPO.properties(int.Parse(IdEquipmentType), "CAT", EquipmentType, true, 370, 115, "galleryLeft");
                btnImage.Attributes.Remove("onclick");
                btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(IdEquipmentType) + "');");
                btnImage.Visible = true;
                ImageViewerPEPO.LoadImages();

                // The form fields and the image viewer changed, so the panel is refreshed.
                updPEPO.Update();
            }

            // Keeps the index of the row marked for deletion in ViewState. The delete confirmation
            // handler reads hdnIdSEDeletePEPO.
            if (e.CommandName == "ParaEliminar")
            {
                ViewState["EliminarEquipment"] = int.Parse(e.CommandArgument.ToString());
            }
        }

        /// <summary>
        /// Deshabilita el botón de eliminar de cada renglón cuando el usuario no tiene permiso de aplicar
        /// </summary>
        protected void grdEquipmentPEPO_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows have the delete button. Without the apply role it is disabled on
            // every row as the row is bound.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!pAplicar)
                {
                    HtmlInputButton btnDelete = (HtmlInputButton)e.Row.FindControl("btnDeleteEquipmentPEPO");
                    btnDelete.Disabled = true;
                }
            }
        }

        /// <summary>
        /// Elimina el equipo seleccionado y sus copias en las secciones POPD y Equipment
        /// </summary>
        protected void btnContinueEliminarEquipmentPEPO_Click(object sender, EventArgs e)
        {
            // The id of the row to delete comes from a hidden field and must be numeric, or
            // int.Parse throws.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            int IdSE = int.Parse(hdnIdSEDeletePEPO.Value);

            ShipmentEquipmentBLL objBLL = new ShipmentEquipmentBLL(LoginInf);
            ShipmentEquipment objSE = new ShipmentEquipment();

            ShipmentTraficoEquipmentBLL objSTE = new ShipmentTraficoEquipmentBLL(LoginInf);
            ShipmentTraficoPOPDBLL objSTPOPD = new ShipmentTraficoPOPDBLL(LoginInf);
            objSE = objBLL.SelectShipmentEquipmentByIdShipmentEquipment(IdSE);
            // The shipment id is attached so the equipment-number lookups below, which take this
            // object, receive it.
            objSE.IdShipmentTrafico = IdShipmentTrafico;
            SupplyTrack.Objects.ShipmentTraficoPOPD objPOPD = objSTPOPD.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);

            // Copies exist only when a POPD record exists and is not a transbordo. In any other
            // case only the PEPO row is deleted and the grid is rebound.
            if (objPOPD != null && !objSTPOPD.SelectTransbordo(IdShipmentTrafico))
            {
                //Corroborar si existe un registro en Equipment SE para saber si se debe eliminar o no.
                int EXISTEQUIPMENT = objBLL.ExistsShipmentEquipmentByEquipmentNumberForPOPD(objSE);

                // EXISTEQUIPMENT is the result of the POPD-copy lookup by equipment number. When
                // it is positive, the Equipment-section copy is deleted first. An exception there
                // shows the EquipoConEntrada message in red and returns before anything else is
                // deleted.
                if (EXISTEQUIPMENT > 0)
                {
                    try
                    {
                        int IdShipmentEquipment = objBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(objSE);
                        if (IdShipmentEquipment > 0)
                            objBLL.PhysicalDelete(IdShipmentEquipment);
                    }
                    catch (Exception)
                    {
                        lblErrorEquipmentPEPO.ForeColor = System.Drawing.Color.Red;
                        lblErrorEquipmentPEPO.Text = Resources.SupplyTrack.EquipoConEntrada;
                        dlgEliminarEquipmentPEPO.VisibleOnLoad = false;
                        return;
                    }
                }

                // The POPD copy is deleted, then the PEPO row. This branch does not rebind the
                // grid; it raises ApplyEquipmentPEPO for the host instead.
                objBLL.PhysicalDelete(EXISTEQUIPMENT);
                objBLL.PhysicalDelete(IdSE);

                ApplyEquipmentPEPO(this, new EventArgs());
            }
            else
            {
                objBLL.PhysicalDelete(IdSE);
                CargarGrid();
            }

            //Ver si id de Shipment Equipment es el mismo al que esta en update, limpiar sección sino se borra información.
            if (!string.IsNullOrEmpty(hdnIdSTEPEPO.Value) && int.Parse(hdnIdSTEPEPO.Value) == IdSE)
            {
                // If the deleted row was loaded in the form, the form is cleared, so a later apply
                // does not update a row id that no longer exists.
                ClearEquipment();
            }

            // The confirmation dialog is hidden whether the copies branch ran or not; the error
            // path above hides it too.
            dlgEliminarEquipmentPEPO.VisibleOnLoad = false;
            updPEPO.Update();
        }

        /// <summary>
        /// Empties the equipment form. Clearing hdnIdSTEPEPO makes the next apply an insert. The
        /// cargo and box lists must already be filled for the "-1" selection to work.
        /// </summary>
        public void ClearEquipment()
        {
            ddlCargoTypePEPO.SelectedValue = "-1";
            ddlBoxTypePEPO.SelectedValue = "-1";
            txtEquipmentPEPO.Clear();
            hdnIdSTEPEPO.Value = string.Empty;
            txtEquipmentNumberPEPO.Text = string.Empty;
            lblErrorEquipmentPEPO.Text = string.Empty;

            ImageViewerPEPO.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            btnImage.Visible = false;
            ImageViewerPEPO.LoadImages();
        }

        /// <summary>
        /// Método para controlar la el botón append de Shipment Equipment, recibe evento de botón Append y llama al método LlenaShipmentEquipment
        /// </summary>
        protected void btnApplyEquipmentPEPO_OnClick(object sender, EventArgs e)
        {
            // Server-side permission check. A request that bypasses the disabled button still
            // saves nothing.
            if (!pAplicar)
                return;

            try
            {
                LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPEPOBLL tPEPOBLL = new ShipmentTraficoPEPOBLL(LoginInf);
                ShipmentEquipmentBLL equipmentBLL = new ShipmentEquipmentBLL(LoginInf);
                // Builds the entity from the form; a "-1" placeholder in the lists becomes null.
                ShipmentEquipment shipmentEquipment = LlenaShipmentEquipment();
                ShipmentTraficoPOPDBLL tpopdBLL = new ShipmentTraficoPOPDBLL(LoginInf);
                // The POPD record is read once and decides, for both insert and update, whether
                // changes are copied.
                SupplyTrack.Objects.ShipmentTraficoPOPD tpopd = tpopdBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(this.IdShipmentTrafico);

                ShipmentTraficoEquipmentBLL tEquipmentBLL = new ShipmentTraficoEquipmentBLL(LoginInf);
                SupplyTrack.Objects.ShipmentTraficoEquipment tEquipment = new SupplyTrack.Objects.ShipmentTraficoEquipment();

                int IdEquipmentNumber = 0;

                // An empty hidden id means the form was not loaded from the grid, so this is an
                // insert. Otherwise it updates that row.
                if (String.IsNullOrEmpty(hdnIdSTEPEPO.Value))
                {
                    //INSERT
                    if (equipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForPEPO(shipmentEquipment) > 0)//Viene el número de identificacion
                    {
                        // A positive result means the equipment number is already registered for
                        // PEPO. An orange message is shown and nothing is saved.
                        lblErrorEquipmentPEPO.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipmentPEPO.ForeColor = System.Drawing.Color.Orange;
                        return; // you cannot proceed.
                    }
                    else
                    {
                        // The PEPO id is read fresh from the database rather than from the
                        // ViewState property.
                        shipmentEquipment.IdShipmentTraficoPEPO = tPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico).IdShipmentTraficoPEPO;
                        // The POPD and Equipment links are cleared, so the first insert creates
                        // only the PEPO row.
                        shipmentEquipment.IdShipmentTraficoPOPD = null;
                        shipmentEquipment.IdShipmentTraficoEquipment = null;
                        shipmentEquipment.ModifiedDate = DateTime.Now;
                        shipmentEquipment.CreationDate = DateTime.Now;
                        equipmentBLL.Insert(shipmentEquipment);

                        // The same object is reused for the POPD copy: it is pointed at the POPD
                        // record and its PEPO link is removed before inserting again.
                        if (tpopd != null && !tpopdBLL.SelectTransbordo(this.IdShipmentTrafico))
                        {
                            shipmentEquipment.IdShipmentTraficoPOPD = tpopd.IdShipmentTraficoPOPD;
                            shipmentEquipment.IdShipmentTraficoPEPO = null;//a veces tomaba el dato de tpepo
                            // The grid's Rows still reflect its last binding, so the row inserted
                            // above is not counted. When the grid showed no rows, VaciarEquipos
                            // first removes all existing POPD equipment and their Equipment
                            // copies.
                            if (grdEquipmentPEPO.Rows.Count < 1)
                                this.VaciarEquipos(tpopd.IdShipmentTraficoPOPD);

                            equipmentBLL.Insert(shipmentEquipment);

                            // A third copy goes into the Equipment section only when that
                            // section's record is not a transbordo. Insert returns the new id,
                            // which is kept in IdEquipmentNumber.
                            tEquipment = tEquipmentBLL.SelectShipmentTraficoEquipmentByIdShipmentTrafico(this.IdShipmentTrafico);

                            if (!tEquipment.Transbordo)
                            {
                                shipmentEquipment.IdShipmentTraficoEquipment = tEquipment.IdShipmentTraficoEquipment;
                                shipmentEquipment.IdShipmentTraficoPOPD = null; // field cleaning

                                IdEquipmentNumber = equipmentBLL.Insert(shipmentEquipment);

                                // The event object receives the shipment and new equipment ids and
                                // is disposed when the block ends. ShipmentCreatedHeader below
                                // follows the same pattern with the shipment id only.
                                using (EquipmentAdded eventAdded = new EquipmentAdded())
                                {
                                    //llama el evento para guardar o actualizar datos en el header
                                    eventAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                                    eventAdded.idShipmentTraficoEquipment = IdEquipmentNumber;
                                }

                                using (ShipmentCreatedHeader shCreated = new ShipmentCreatedHeader())
                                {
                                    shCreated.IdShipmentTrafico = this.IdShipmentTrafico;
                                }                                    
                            }

                            // The copies branch clears the form but does not rebind the grid; it
                            // notifies the host and returns early.
                            ClearEquipment();
                            btnApplyEquipmentPEPO.Enabled = true;
                            //This calls the event subscribers for the save flag of the header from page shipmentDetail
                            ApplyEquipmentPEPO(this, new EventArgs());
                            return;
                        }
                        else
                        {
                            // With no copies, the grid is rebound here and the form and error
                            // label are reset.
                            CargarGrid();
                            ClearEquipment();
                            btnApplyEquipmentPEPO.Enabled = true;
                            lblErrorEquipmentPEPO.Text = String.Empty;
                        }

                    }
                }
                else
                {
                    // The stored row is loaded to compare its number with the number now typed in
                    // the form.
                    ShipmentEquipment sNumber = equipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(int.Parse(hdnIdSTEPEPO.Value));

                    // The update goes ahead when the number is unchanged or the PEPO lookup
                    // returns a negative value. Any other result shows the duplicate message.
                    if (sNumber.EquipmentNumber == shipmentEquipment.EquipmentNumber || equipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForPEPO(shipmentEquipment) < 0)
                    {
                        //UPDATE
                        shipmentEquipment.IdShipmentEquipment = int.Parse(hdnIdSTEPEPO.Value);
                        shipmentEquipment.ModifiedDate = DateTime.Now;
                        // The update targets the id taken from the hidden field.
                        equipmentBLL.Update(shipmentEquipment);

                        if (tpopd != null && !tpopdBLL.SelectTransbordo(this.IdShipmentTrafico))
                        {
                            shipmentEquipment.IdShipmentTraficoPOPD = tpopd.IdShipmentTraficoPOPD;
                            shipmentEquipment.IdShipmentTraficoPEPO = null;
                            // The copies are found by the old number held in sNumber, because they
                            // still carry it. For example, renaming A to B finds the POPD and
                            // Equipment copies by A and then overwrites them with B.
                            sNumber.IdShipmentTrafico = this.IdShipmentTrafico;

                            int idequipmentPOPD = equipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForPOPD(sNumber);
                            // Only an existing POPD copy is updated; none is created on this path.
                            if (idequipmentPOPD > 0)
                            {
                                shipmentEquipment.IdShipmentEquipment = idequipmentPOPD;
                                equipmentBLL.Update(shipmentEquipment);
                            }

                            tEquipment = tEquipmentBLL.SelectShipmentTraficoEquipmentByIdShipmentTrafico(this.IdShipmentTrafico);

                            // The Equipment-section copy is updated only when that section is not
                            // a transbordo and a copy with the old number is found.
                            if (!tEquipment.Transbordo)
                            {
                                int idequipment = equipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(sNumber);
                                if (idequipment > 0)
                                {
                                    shipmentEquipment.IdShipmentEquipment = idequipment;
                                    shipmentEquipment.IdShipmentTraficoPOPD = null;
                                    shipmentEquipment.IdShipmentTraficoEquipment = tEquipment.IdShipmentTraficoEquipment;
                                    equipmentBLL.Update(shipmentEquipment);

                                    using (EquipmentModified eventModified = new EquipmentModified())
                                    {
                                        //llama el evento para guardar o actualizar datos en el header
                                        eventModified.IdShipmentTrafico = this.IdShipmentTrafico;
                                        eventModified.idShipmentTraficoEquipment = idequipment;
                                    }

                                    using (ShipmentCreatedHeader shCreated = new ShipmentCreatedHeader())
                                    {
                                        shCreated.IdShipmentTrafico = this.IdShipmentTrafico;
                                    }     
                                }
                            }

                            // The hidden id is cleared, so the next apply inserts. The host is
                            // notified and the method returns before the shared tail.
                            ClearEquipment();
                            hdnIdSTEPEPO.Value = String.Empty;
                            btnApplyEquipmentPEPO.Enabled = true;
                            ApplyEquipmentPEPO(this, new EventArgs());
                            return;
                        }
                        else
                        {
                            // With no copies, the grid is rebound to show the edited row and the
                            // form is reset.
                            hdnIdSTEPEPO.Value = String.Empty;
                            CargarGrid();
                            ClearEquipment();
                            btnApplyEquipmentPEPO.Enabled = true;
                            lblErrorEquipmentPEPO.Text = String.Empty;
                        }
                    }
                    else
                    {
                        // The new number collides with another row, so the update is refused.
                        lblErrorEquipmentPEPO.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipmentPEPO.ForeColor = System.Drawing.Color.Orange;
                        return; // you cannot proceed.
                    }

                }

            }
            catch (Exception Ex)
            {
                // Any failure during apply is shown in red with the exception's message. Changes
                // already written before the failure are not undone here.
                lblErrorEquipmentPEPO.ForeColor = System.Drawing.Color.Red;
                lblErrorEquipmentPEPO.Text = Ex.Message;
            }
        }

        /// <summary>
        /// Elimina los equipos registrados en la sección POPD y sus copias en la sección Equipment
        /// </summary>
        /// <param name="IdSTPOPD">Id Shipment Trafico POPD</param>
        private void VaciarEquipos(int IdSTPOPD)
        {
            // Deletes every equipment row of the given POPD record, together with its
            // Equipment-section copy when that section is not a transbordo. Each id has its own
            // try, so a failure sets the error label and the loop goes on to the next id.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL equipmentBLL = new ShipmentEquipmentBLL(LoginInf);
            ShipmentEquipment shipmentEquipment = new ShipmentEquipment();
            IList<int> IdsEquipment = equipmentBLL.SelectIdsShipmentEquipmentByShipmentTraficoPOPD(IdSTPOPD);

            foreach (int IdSE in IdsEquipment)
            {
                try
                {
                    // The Equipment-section record is read again on every pass of the loop.
                    SupplyTrack.Objects.ShipmentTraficoEquipment tEquipment = new ShipmentTraficoEquipmentBLL(LoginInf).SelectShipmentTraficoEquipmentByIdShipmentTrafico(IdShipmentTrafico);

                    if (!tEquipment.Transbordo)
                    {
                        shipmentEquipment = equipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(IdSE);
                        shipmentEquipment.IdShipmentTrafico = IdShipmentTrafico;

                        // The copy is found by equipment number within this shipment and deleted
                        // before the POPD row itself.
                        int idequipment = equipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(shipmentEquipment);
                        if (idequipment > 0)
                        {
                            equipmentBLL.PhysicalDelete(idequipment);
                        }
                    }

                    equipmentBLL.PhysicalDelete(IdSE);
                }
                catch (Exception)
                {
                    lblErrorEquipmentPEPO.ForeColor = System.Drawing.Color.Red;
                    lblErrorEquipmentPEPO.Text = Resources.SupplyTrack.EquipoConEntrada;
                }
            }
        }

        /// <summary>
        /// Crea un objeto de tipo shipmentEquipment con los datos requeridos
        /// </summary>
        /// <returns></returns>
        private ShipmentEquipment LlenaShipmentEquipment()
        {
            // Reads the equipment form into a new entity. Its ids are only set from the form,
            // never read from the database.
            ShipmentEquipment ShipmentEquipment = new ShipmentEquipment();

            string IdEquipmentType = !String.IsNullOrEmpty(txtEquipmentPEPO.Text) && txtEquipmentPEPO.valueID != "0" && !string.IsNullOrEmpty(txtEquipmentPEPO.valueID)
                                     ? txtEquipmentPEPO.valueID : "-1";

            // List values of 0 or less become null. For example, the "-1" placeholder gives
            // IdCargoType = null, and "3" gives 3.
            ShipmentEquipment.IdCargoType           = int.Parse(ddlCargoTypePEPO.SelectedValue) <= 0 ? (int?)null : int.Parse(ddlCargoTypePEPO.SelectedValue);
            ShipmentEquipment.IdEquipmentType       = int.Parse(IdEquipmentType) <= 0 ? (int?)null : int.Parse(IdEquipmentType);
            // The equipment number is taken exactly as typed, and it is the key for the duplicate
            // checks and the copy lookups.
            ShipmentEquipment.EquipmentNumber       = txtEquipmentNumberPEPO.Text;
            ShipmentEquipment.IdBoxType             = int.Parse(ddlBoxTypePEPO.SelectedValue) <= 0 ? (int?)null : int.Parse(ddlBoxTypePEPO.SelectedValue);
            // Carries the shipment id to the lookups and inserts that receive this object.
            ShipmentEquipment.IdShipmentTrafico = this.IdShipmentTrafico;


            return ShipmentEquipment;
        }

        #region "Llenar DDL's Section Equipment"

        /// <summary>
        /// Fills the box-type and cargo-type lists of the equipment form; LlenarDDLPEPO calls it
        /// after the header lists.
        /// </summary>
        public void LlenarDDLEquipment()
        {
            CargarBoxType();
            CargarCargoType();
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Método que actualiza los Labels de la Section Equipment 
        /// </summary>
        /// <param name="IdST">Id ShipmentTrafico</param>
        private void UpdateLabels(int IdST)
        {
            // Chooses the Linea label texts and their visibility from the PEPO transport type. A
            // missing PEPO row, or a type of 0 or less, hides both lines.
            LoginInfo LoginInf = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPEPOBLL BLL = new ShipmentTraficoPEPOBLL(LoginInf);
            SupplyTrack.Objects.ShipmentTraficoPEPO objST = new SupplyTrack.Objects.ShipmentTraficoPEPO();

            if (BLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdST))
            {
                objST = BLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdST);

                // A null transport type converts to 0, which falls into the hidden case.
                int ShippingID = Convert.ToInt32(objST.IdShipmentTransportType);

                if (ShippingID <= 0)
                {
                    //Hide Labels for unspecified shipment type
                    txtLinea1.Attributes.Add("style", "display: none");
                    txtLinea2.Attributes.Add("style", "display: none");
                    lblLinea1.Attributes.Add("style", "display: none");
                    lblLinea2.Attributes.Add("style", "display: none");
                }

                // Types 1 to 4 show both lines and differ only in the resource text of the second
                // label. For example, type 3 uses Airline2 and Plane.
                if (ShippingID == 1)
                {
                    lblLinea1.Attributes.Add("style", "display: block");
                    lblLinea2.Attributes.Add("style", "display: block");

                    txtLinea1.Attributes.Add("style", "display: block");
                    txtLinea2.Attributes.Add("style", "display: block");

                    lblLinea1.Text = Resources.SupplyTrack.CarrierLine;
                    lblLinea2.Text = Resources.SupplyTrack.PlatesVehicle;
                }

                //Barco, Shipment Type = 2
                if (ShippingID == 2)
                {
                    lblLinea1.Attributes.Add("style", "display: block");
                    lblLinea2.Attributes.Add("style", "display: block");

                    txtLinea1.Attributes.Add("style", "display: block");
                    txtLinea2.Attributes.Add("style", "display: block");

                    lblLinea1.Text = Resources.SupplyTrack.CarrierLine;
                    lblLinea2.Text = Resources.SupplyTrack.Ship2;
                }

                //Avion, Shipment Type = 3
                if (ShippingID == 3)
                {
                    lblLinea1.Attributes.Add("style", "display: block");
                    lblLinea2.Attributes.Add("style", "display: block");

                    txtLinea1.Attributes.Add("style", "display: block");
                    txtLinea2.Attributes.Add("style", "display: block");

                    lblLinea1.Text = Resources.SupplyTrack.Airline2;
                    lblLinea2.Text = Resources.SupplyTrack.Plane;
                }

                //Terrestre, Shipment Type = 4
                if (ShippingID == 4)
                {
                    lblLinea1.Attributes.Add("style", "display: block");
                    lblLinea2.Attributes.Add("style", "display: block");
                    txtLinea1.Attributes.Add("style", "display: block");
                    txtLinea2.Attributes.Add("style", "display: block");
                    lblLinea1.Text = Resources.SupplyTrack.CarrierLine;
                    lblLinea2.Text = Resources.SupplyTrack.Tractor;
                }

                if (ShippingID == 5 || ShippingID == 6)
                {
                    lblLinea1.Attributes.Add("style", "display: block");
                    lblLinea2.Attributes.Add("style", "display: none");

                    txtLinea1.Attributes.Add("style", "display: block");
                    txtLinea2.Attributes.Add("style", "display: none");

                    lblLinea1.Text = Resources.SupplyTrack.CarrierLine;
                    lblLinea2.Text = Resources.SupplyTrack.Line;
                }



            }
            else
            {
                //Hide Labels for unspecified shipment type
                txtLinea1.Attributes.Add("style", "display: none");
                txtLinea2.Attributes.Add("style", "display: none");
                lblLinea1.Attributes.Add("style", "display: none");
                lblLinea2.Attributes.Add("style", "display: none");
            }

        }

        /// <summary>
        /// Reads the login object directly from Session["objLoginInfo"]. The instance methods above
        /// use LoginInfo.CurrentLoginInfo instead.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            // A missing session entry casts to null, which is returned as is.
            LoginInfo LoginInf = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return LoginInf;
        }

        #endregion

        #region "CAT"

        /// <summary>
        /// Relative path of the page method that searches container types for the equipment-type
        /// autocomplete.
        /// </summary>
        public string URLWSCAT_Container { get { return "Pag_ContainerTypeEquipment.aspx/BuscarContainerType"; } }

        #endregion

    }
}
