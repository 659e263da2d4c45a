/*
 * Search control for Carrier3 records, built on SupplyTrackSearchControl and driven by the session
 * value "TTransporte". LoadChildControlsAttributes wires the search and add buttons to open popups
 * that receive ValidateButton's client id, and sets labels for "AIR" or "SEA". The two
 * GetSupplyTrackObject overloads look up a carrier by id or by NombreCorto within that transport
 * type. Fill then shows the carrier, storing its id in hdnObjectId, and either loads the carrier's
 * ships into DropDownList1 for "SEA" or shows TextBox1 for a flight number. Page_Load prefills the
 * control instead when an id was set, using IdShip and FlyNumber. Calling ToString on a missing
 * "TTransporte" entry throws NullReferenceException.
 */
using System;
using System.Web;
using System.Web.UI;
using Obout.ComboBox;
using SupplyTrack.Objects;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Control de Usuario para la busqueda de Transportistas
    /// </summary>
    public class SupplyTrackSearchCarrier3 : SupplyTrackSearchControl<Carrier3, Carrier3Finder>
    {
        #region Properties
        /// <summary>
        /// Id del Transportista seleccionado
        /// </summary>
        public int IdCarrier3
        {
            // Reads the id from hdnObjectId, not from the setter's value; non-numeric text gives
            // -1. TryParse also writes the field, so a successful read sets the id that Page_Load
            // checks, and a failed read sets it to 0.
            get { if (Int32.TryParse(this.hdnObjectId.Text, out this.idCarrier3)) return this.idCarrier3; else return -1; }
            // Only feeds Page_Load's prefill; the getter reflects the id only once hdnObjectId is
            // filled.
            set { this.idCarrier3 = value; }
        }
        /// <summary>
        ///Id de Numero de vuelo
        /// </summary>
        public string FlyNumber
        {
            // The getter reads the box. The setter stores a value that Page_Load copies into the
            // box for non-"SEA" transport.
            get { return this.TextBox1.Text; }
            set { this.flyNumber = value; }
        }
        /// <summary>
        ///Id del Barco
        /// </summary>
        public int IdShip
        {
            // The dropdown's selected ship id, or -1 when the selection is not numeric. The
            // setter's value is what Page_Load selects.
            get { if (Int32.TryParse(this.DropDownList1.SelectedValue, out this.idShip)) return this.idShip; else return -1; }
            set { this.idShip = value; }
        }
        #endregion
        #region Variables
        //Declaracion del LOC resource manager
        protected System.Resources.ResourceManager LocRM;

        #region CONTROLLER DECLARATION
        //UserControls
        protected HtmlTable tblGeneral;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected Button AddCarrier;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trNombreCarrier;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblNameCarrier;
        protected HtmlTableRow trUrlPage;
        protected HtmlTableCell tdValue3;
        protected HtmlTableCell tdLabel3;
        protected Label lblUrlPage;
        protected HtmlTableRow trTransportationModel;
        protected HtmlTableCell tdValue5;
        protected Label Label1;
        protected DropDownList DropDownList1;
        protected TextBox TextBox1;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        /// <summary>
        /// int.MinValue defaults keep Page_Load's idCarrier3 &gt; 0 check false until an id is set.
        /// </summary>
        private int idCarrier3 = int.MinValue;
        private string flyNumber = string.Empty;
        private int idShip = int.MinValue;
        #endregion
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SupplyTrackSearchCarrier3()
        { }
        #endregion
        #region Page Events
        /// <summary>
        /// Evento Init de la Pagina en uso
        /// </summary>
        /// <param name="e">Parametro de evento de Init</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        #endregion
        #region Event Methods
        #endregion
        #region Implement Abstract Methods
        /// <summary>
        /// Cargar las traducciones de los controles de la pagina
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            // Without a transport type in session, no client handlers or labels are set.
            if (Session["TTransporte"] == null)
            {
            }
            else
            {
                string Transport = Session["TTransporte"].ToString();
                string popUpPageUrl = string.Empty;
                string popUpPageUrl2 = string.Empty;
                // Extra query parameters from the base control; they are appended with "&" only
                // when non-empty.
                string urlEdit = GetPopUpParametersString();
                // The popup URL carries ValidateButton's client id as controlClientId.
                popUpPageUrl = this.ResolveUrl("~/WEB/Forms/Pop_SearchCarrier3.aspx") + "?controlClientId=" + ValidateButton.ClientID + (urlEdit != string.Empty ? "&" + urlEdit : string.Empty);
                // Wraps the URL in a client call. At click time the current reference text, if
                // any, is appended as filterParam, e.g. "?controlClientId=X&filterParam=ABC", and
                // the popup opens at 900 by 600.
                popUpPageUrl = "searchSupplyTrackObject('" + popUpPageUrl + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchCarrier3', '900', '600')";
                // The base control's SearchButtonOnClientClick script runs before the popup call.
                this.SearchButton.Attributes.Add("onclick", this.SearchButtonOnClientClick + popUpPageUrl);
                // The add popup is built the same way, with its own page and window name.
                popUpPageUrl2 = this.ResolveUrl("~/WEB/Forms/Pop_AddCarrier3.aspx") + "?controlClientId=" + ValidateButton.ClientID + (urlEdit != string.Empty ? "&" + urlEdit : string.Empty);
                popUpPageUrl2 = "searchSupplyTrackObject('" + popUpPageUrl2 + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'AddCarrier3', '900', '600')";
                this.AddCarrier.Attributes.Add("Onclick", this.SearchButtonOnClientClick + popUpPageUrl2);
                // The page must define a global txtChange function.
                this.txtReferenceNumber.Attributes.Add("onkeyup", "javascript:txtChange()");
                // Only "AIR" and "SEA" change the labels; any other value keeps their defaults.
                if (Transport == "AIR")
                {
                    this.ReferenceNumberLabel.Text = Resources.SupplyTrack.CarrierAir;
                    this.Label1.Text = Resources.SupplyTrack.FlyNumber;
                }
                else if (Transport == "SEA")
                {
                    this.ReferenceNumberLabel.Text = Resources.SupplyTrack.CarrierSea;
                    this.Label1.Text = Resources.SupplyTrack.ShipName;
                }
            }
        }
        /// <summary>
        /// Obtener el Transportista seleccionado desde DataBase utilizando el ID del registro
        /// </summary>
        /// <param name="id">ID del transportista</param>
        /// <returns>Objeto Transportista</returns>
        protected override Carrier3 GetSupplyTrackObject(int id)
        {
            try
            {
                //Create Objects needed
                LoginInfo lgInfo = this.GetLoginInfo();
                Carrier3BLL Carrier3BusObj = new Carrier3BLL(lgInfo);
                // The finder comes from the base control, so any filters it sets are kept; the id
                // and transport type are added on top.
                Carrier3Finder Carrier3Finder = this.GetFinder();

                //Execute Select method with Finders
                Carrier3Finder.IdCarrier3 = id;
                // Restricts the lookup to the session's transport type.
                Carrier3Finder.NameTipo = Session["TTransporte"].ToString();
                IList<Carrier3> Carrier3List;
                try
                {
                    Carrier3List = Carrier3BusObj.Select(Carrier3Finder);
                }
                catch (Exception exection)
                {
                    throw exection;
                }

                //Check for results
                if (Carrier3List != null && Carrier3List.Count > 0)
                {
                    // Only the first match is used.
                    this.trTransportationModel.Visible = true;
                    return Carrier3List[0];
                }
                else
                {
                    // No match hides the name and URL rows and enables AddCarrier, so the user can
                    // register a new carrier.
                    this.trNombreCarrier.Visible = false;
                    this.trUrlPage.Visible = false;
                    this.AddCarrier.Enabled = true;
                    return null;
                }
            }
            catch (Exception exection)
            {
                throw exection;
            }
        }
        /// <summary>
        /// Obtener el Transportista seleccionado desde DataBase utilizando su nombre corto
        /// </summary>
        /// <param name="referenceNumber">Nombre corto del transportista</param>
        /// <returns>Objeto Transportista</returns>
        protected override Carrier3 GetSupplyTrackObject(string referenceNumber)
        {
            try
            {
                //Create Objects needed
                LoginInfo lgInfo = this.GetLoginInfo();
                Carrier3BLL Carrier3BusObj = new Carrier3BLL(lgInfo);
                Carrier3Finder Carrier3Finder = GetFinder();

                //Execute Select method with Finders
                Carrier3Finder.NombreCorto = referenceNumber;
                // Looks up by short name, restricted to the session's transport type.
                Carrier3Finder.NameTipo = Session["TTransporte"].ToString();
                IList<Carrier3> Carrier3List;
                try
                {
                    Carrier3List = Carrier3BusObj.Select(Carrier3Finder);
                }

                catch (Exception exection)
                {
                    throw exection;
                }
                //Check for results
                if (Carrier3List != null && Carrier3List.Count > 0)
                {
                    // Only the first match is used.
                    this.trTransportationModel.Visible = true;
                    return Carrier3List[0];
                }
                else
                {
                    // Same not-found handling as the id lookup: rows hidden, AddCarrier enabled.
                    this.trNombreCarrier.Visible = false;
                    this.trUrlPage.Visible = false;
                    this.AddCarrier.Enabled = true;
                    return null;
                }
            }
            catch (Exception exection)
            {
                throw exection;
            }
        }


        /// <summary>
        /// Llenar el control con la informacion del transportista
        /// </summary>
        /// <param name="Carrier3">Transportista a mostrar</param>
        public override void Fill(Carrier3 Carrier3)
        {
            //Verificar que exista el Transportista
            if (Carrier3 != null)
            {
                //Obtener el Login del usuario almacenado en la sesion
                LoginInfo lgInfo = this.GetLoginInfo();
                ShipBLL ShipBusObj = new ShipBLL(lgInfo);
                ShipFinder ShipFinder = new ShipFinder();
                this.trNombreCarrier.Visible = true;
                this.trUrlPage.Visible = true;
                this.trTransportationModel.Visible = true;
                // "SEA" loads the carrier's ships for the session company; IdCompania must hold an
                // integer, or int.Parse throws.
                if (Session["TTransporte"].ToString() == "SEA")
                {
                    DropDownList1.Visible = true;
                    ShipFinder.IdCarrier3 = Carrier3.IdCarrier3;
                    ShipFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    IList<Ship> ShipList = ShipBusObj.Select(ShipFinder);

                    DropDownList1.DataSource = ShipList;
                    // DataBind resolves shipName and idShip by name on each Ship at run time.
                    DropDownList1.DataTextField = "shipName";
                    DropDownList1.DataValueField = "idShip";
                    DropDownList1.DataBind();
                }

                else
                {
                    // Other transport types use the free text box for a flight number; the
                    // dropdown's visibility is left unchanged.
                    TextBox1.Visible = true;
                }


                this.txtReferenceNumber.Text = Carrier3.NombreCorto;
                // The IdCarrier3 getter later reads the id stored here.
                this.hdnObjectId.Text = Carrier3.IdCarrier3.ToString();
                this.lblNameCarrier.Text = HttpUtility.HtmlEncode(Carrier3.Nombre);

                this.lblUrlPage.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode("Http://" + Carrier3.UrlPage) + "\" TARGET=\"_new\">" + HttpUtility.HtmlEncode(Carrier3.UrlPage) + "</a>";

                //Establecer el objeto de negocio a mostrar
                this.SupplyTrackObject = Carrier3;
            }
            //Si no hay transportista lanzar excepcion
            else
            {
                // A null carrier is rejected rather than clearing the control.
                throw new System.ArgumentNullException("NULL");
            }
        }
        /// <summary>
        /// Limpiar las etiquetas de datos
        /// </summary>
        protected override void ClearData()
        {
            // Only the labels and AddCarrier are reset; the rows, dropdown and text box keep their
            // state.
            this.lblNameCarrier.Text = string.Empty;
            this.lblUrlPage.Text = string.Empty;

            this.AddCarrier.Enabled = true;
        }

        #endregion
        #region Template Methods
        /// <summary>
        /// Load Template para el transportista: Carga del Id y despliegue de la informacion
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only when the id field is above zero, set through IdCarrier3's setter or by a
            // successful read of its getter.
            if (idCarrier3 > 0)
            {
                LoginInfo lgInfo = this.GetLoginInfo();
                Carrier3BLL Carrier3BusObj = new Carrier3BLL(lgInfo);
                Carrier3 Carrier3 = new Carrier3();
                ShipBLL ShipBusObj = new ShipBLL(lgInfo);
                ShipFinder ShipFinder = new ShipFinder();
                IList<Ship> ShipList = new List<Ship>();

                // Loads by primary id; a null result leaves the control untouched.
                Carrier3 = Carrier3BusObj.Select(idCarrier3);
                if (Carrier3 != null)
                {
                    this.trNombreCarrier.Visible = true;
                    this.trUrlPage.Visible = true;
                    this.trTransportationModel.Visible = true;
                    this.txtReferenceNumber.Text = Carrier3.NombreCorto;
                    this.lblNameCarrier.Text = HttpUtility.HtmlEncode(Carrier3.Nombre);
                    // Overwritten by the link built at the end of this block.
                    this.lblUrlPage.Text = HttpUtility.HtmlEncode(Carrier3.UrlPage);


                    if (Session["TTransporte"].ToString() == "SEA")
                    {
                        // Unlike Fill, ships are filtered by carrier only, not by company.
                        ShipFinder.IdCarrier3 = Carrier3.IdCarrier3;
                        ShipList = ShipBusObj.Select(ShipFinder);

                        DropDownList1.DataSource = ShipList;
                        DropDownList1.DataTextField = "shipName";
                        DropDownList1.DataValueField = "idShip";
                        DropDownList1.DataBind();
                        DropDownList1.Visible = true;
                        // When the bound list has items, SelectedValue accepts only one of their
                        // ids and throws ArgumentOutOfRangeException otherwise, which includes the
                        // int.MinValue default. IdShip should therefore be set to one of the
                        // carrier's ships.
                        DropDownList1.SelectedValue = idShip.ToString();
                        TextBox1.Visible = false;
                    }
                    else
                    {
                        DropDownList1.Visible = false;
                        TextBox1.Visible = true;
                        // flyNumber comes from the FlyNumber setter and is empty by default.
                        TextBox1.Text = flyNumber;
                    }

                    this.lblUrlPage.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode("Http://" + Carrier3.UrlPage) + "\" TARGET=\"_new\">" + HttpUtility.HtmlEncode(Carrier3.UrlPage) + "</a>";
                }
            }

        }
        #endregion

    }
}
