using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections;
using System.Data.SqlClient;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Resources;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Procesos;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Uses getLoginInfo and getSupplyTrackErrorMessage, which this class does not declare and so
    /// reaches through SupplyTrackPage. Every handler catches only SupplyTrackValidationException
    /// and reports it through the cust validator; any other exception leaves the handler uncaught.
    /// </summary>
    public class Tabuladores : SupplyTrackPage
    {
        #region Controls

        /// <summary>
        /// Created on every request in Page_Load from the "AppStrings" app setting. Every label,
        /// header and error text on the page comes from it, so any member that uses it depends on
        /// Page_Load having run first in the request, which the page lifecycle does before control
        /// events.
        /// </summary>
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected UpdatePanel udpPage;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected System.Web.UI.HtmlControls.HtmlTableRow trRuta;
        protected System.Web.UI.HtmlControls.HtmlImage btnRuta;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divRuta;
        protected Label lblTipoTransporte;
        /// <summary>
        /// Holds the transport type id copied from the route row in TablaRutas, or from the saved
        /// quotation. CostServices and several Page_Load branches parse it with int.Parse, so it
        /// must hold an integer before any of them run.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdTipoTransporte;
        /// <summary>
        /// Holds the route id that TablaRutas last loaded. btnAplicar_Click reads it back with
        /// TryParse and sends -1 when it is empty or not positive.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdRuta;
        protected Label lblNumero;
        protected Label lblDistancia;
        protected Label lblUMDistancia;
        protected Label lblDistanciaUMTabulador;
        protected Label lblUMTabulador;
        protected System.Web.UI.HtmlControls.HtmlTable tblRuta;
        protected DataGrid grdRuta;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTabulador;
        protected System.Web.UI.HtmlControls.HtmlImage btnTabulador;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTabulador;
        /// <summary>
        /// Id of the entity that owns the quotation. It is compared with Session["IdEntidad"] and
        /// Session["IdCompania"] to decide which pickers, validators and the validation checkbox
        /// are active, and btnAplicar_Click parses it with int.Parse.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdEntidad;
        protected Label lblEntidad;
        /// <summary>
        /// Mirrors the selected transport provider; CargarComboContrato writes it each time the
        /// contract list is rebuilt.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedor;
        protected DropDownList cboProveedorTransporte;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnProveedores;
        protected CustomValidator custProveedor;
        protected DropDownList cboEquipo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnEquipos;
        protected CompareValidator cmvEquipo;
        protected DropDownList cboTipoCarga;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCarga;
        protected CompareValidator cmvTipoCarga;
        protected DropDownList cboTipoUnidadMedida;
        protected CompareValidator cmvTipoUnidadMedida;
        protected DropDownList cboTipoRuta;
        protected CompareValidator cmvTipoRuta;
        protected DropDownList cboUC;
        protected CompareValidator cmvUM;
        protected Button lnkSiguienteTab;
        protected System.Web.UI.HtmlControls.HtmlTableRow trCostos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divCostos;
        protected TextBox txtNumReferencia;
        protected TextBox txtFecha;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected DrameTec.Calendar2.Calendar cldOrderDate;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected RequiredFieldValidator reqFecha;
        protected CompareValidator compFecha;
        protected TextBox txtTiempoTransito;
        protected DropDownList cboUMTiempo;
        protected CustomValidator custTiempoTransito;
        protected DropDownList cboTipoServicio;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnServicio;
        protected DropDownList cboContrato;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnContrato;
        protected CustomValidator custContrato;
        protected DropDownList cboMoneda;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnMoneda;
        protected CompareValidator cmvMoneda;
        protected DropDownList cboTipoRango;
        protected CustomValidator cuvTipoRango;
        protected TextBox txtMontoMinimo;
        protected CompareValidator compMontoMinimo;
        /// <summary>
        /// Holds chkActivo.Checked as "True" or "False" from the last load or save. Both row
        /// binders pass it to bool.Parse when IdQuotation is positive, so it must hold one of those
        /// strings by then.
        /// </summary>
        protected HiddenField hdnActive;
        protected Label lblSelectRangeToAddCost;
        protected System.Web.UI.HtmlControls.HtmlTable tblGrdCosts;
        protected GridView grdCostos;
        protected Button btnAgregarRango;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected GridView grdCargosExtra;
        protected Button btnAgregarCargoExtra;
        protected CheckBox chkActivo;
        protected Label lblTotalFlete;
        protected CheckBox chkValida;
        protected Label lblTotalCargosExtra;
        protected Label lblTotal;
        protected Button btnCalcularTotal;
        protected System.Web.UI.HtmlControls.HtmlTableRow trMostrarOcultarTodo;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnRutas;
        /// <summary>
        /// This and the next two hidden fields carry "1" or "0" per page section; the server sets
        /// them whenever it opens or collapses the route, rate and cost sections.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarTab;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarRutas;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarCostos;
        /// <summary>
        /// Together with txtCatalogo, lets a postback name a catalog code ("PT", "EPO", "CARGA",
        /// "SERV", "MON", "CONT" or "CE") and an id to select; Page_Load reloads that combo and
        /// then clears this field so the reload runs once.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCatalogo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtCatalogo;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;

        #endregion

        #region Constants and Enums

        /// <summary>
        /// Mirrors cboTipoRango: None is the "-1" placeholder item, Per is "P" and Flat is "F". Per
        /// allows several cost rows with editable bounds; None and Flat keep a single row.
        /// </summary>
        private enum CostRangeType
        {
            None,
            Per,
            Flat
        }

        /// <summary>
        /// Decoded from the ViewState["TipoUM"] code: "D" Distance, "O" Others, "P" Weight, "V"
        /// Volume, and anything else, including the empty string, None.
        /// </summary>
        private enum UnitOfMeasurementType
        {
            None,
            Distance,
            Others,
            Volume,
            Weight
        }

        #endregion

        #region Controllers

        /// <summary>
        /// Getter and setter are not symmetric: the getter reads only the cboTipoRango selection,
        /// while the setter also records the old value, selects the matching combo item and runs
        /// SeleccionarRango. Assigning it therefore rebuilds the cost rows, rebinds grdCostos and
        /// recalculates totals as a side effect.
        /// </summary>
        private CostRangeType CurrentCostRangeType
        {
            get
            {
                // The value comes from the combo's current selection rather than from view state,
                // so it reflects what was posted back. View state is written here only on the
                // fall-through path, when the selection is neither "P" nor "F".
                CostRangeType type = CostRangeType.None;
                if ( cboTipoRango.SelectedValue == "P" )
                    return CostRangeType.Per;
                if ( cboTipoRango.SelectedValue == "F" )
                    return CostRangeType.Flat;
                ViewState[ "CurrentCostRangeType" ] = type;
                return type;
            }
            set
            {
                // Reads the stored value before it is overwritten on the next line, so
                // PreviousCostRangeType gets the prior setting; on the first assignment nothing is
                // stored yet and None is used.
                PreviousCostRangeType = ( CostRangeType )( ViewState[ "CurrentCostRangeType" ] ?? CostRangeType.None );
                ViewState[ "CurrentCostRangeType" ] = value;
                switch ( value ) {
                    case CostRangeType.None:
                        cboTipoRango.SelectedValue = "-1";
                        break;
                    case CostRangeType.Per:
                        cboTipoRango.SelectedValue = "P";
                        break;
                    case CostRangeType.Flat:
                        cboTipoRango.SelectedValue = "F";
                        break;
                }

                // Runs after the combo selection has changed, because SeleccionarRango reads
                // CurrentCostRangeType through the getter, which looks at the combo.
                SeleccionarRango();
            }
        }

        private CostRangeType PreviousCostRangeType
        {
            // The first read both returns None and stores it, so later reads find a value in view
            // state.
            get { return ( CostRangeType )( ViewState[ "PreviousCostRangeType" ] ?? ( ViewState[ "PreviousCostRangeType" ] = CostRangeType.None ) ); }
            set { ViewState[ "PreviousCostRangeType" ] = value; }
        }

        /// <summary>
        /// Precondition: the "TipoUM" view state entry must exist, or ToString fails. Page_Load
        /// adds it as an empty string on first load, and CargarComboUC rewrites it from the unit
        /// type catalog each time the unit type changes.
        /// </summary>
        private UnitOfMeasurementType CurrentUMType
        {
            get
            {
                var umType = ViewState[ "TipoUM" ].ToString();
                switch ( umType ) {
                    case "D":
                        return UnitOfMeasurementType.Distance;
                    case "O":
                        return UnitOfMeasurementType.Others;
                    case "P":
                        return UnitOfMeasurementType.Weight;
                    case "V":
                        return UnitOfMeasurementType.Volume;
                    default:
                        return UnitOfMeasurementType.None;
                }
            }
        }

        #endregion

        #region Properties

        protected List<CostoTabulador> Costs
        {
            // Created on first read and stored straight back into view state, so items added
            // through the returned list persist across postbacks. The items therefore have to be
            // serializable for view state.
            get { return ViewState[ "Costs" ] as List<CostoTabulador> ?? ( List<CostoTabulador> )( ViewState[ "Costs" ] = new List<CostoTabulador>() ); }
            // Assigning null stores an empty list, so readers never see null.
            set { ViewState[ "Costs" ] = value ?? new List<CostoTabulador>(); }
        }

        protected List<CargoExtraTabulador> Surcharges
        {
            // Same lazy pattern as Costs; a null assignment stores an empty list.
            get { return ViewState[ "Surcharges" ] as List<CargoExtraTabulador> ?? ( List<CargoExtraTabulador> )( ViewState[ "Surcharges" ] = new List<CargoExtraTabulador>() ); }
            set { ViewState[ "Surcharges" ] = value ?? new List<CargoExtraTabulador>(); }
        }

        /// <summary>
        /// Loads the services list at most once per page lifetime and then serves it from view
        /// state, filtered by company, culture, active flag and the transport type held in
        /// txtIdTipoTransporte. If Select returns null, nothing is cached and the query runs again
        /// on the next read.
        /// </summary>
        protected List<CatService> CostServices
        {
            get
            {
                if ( ViewState[ "CostServices" ] as List<CatService> == null ) {
                    var li = getLoginInfo();
                    var f = new CatalogFinder();
                    f.IdCompany = li.IdCompany;
                    f.Activo = true;
                    f.Culture = li.Culture;
                    // Precondition: txtIdTipoTransporte must already hold an integer, which
                    // TablaRutas or the edit branch of Page_Load set before the grids bind.
                    f.IdTransportMode = int.Parse( txtIdTipoTransporte.Value );
                    f.IdDocumentType = 3; //Cotizacion CargoExtra
                    var c = new CatServiceBLL( li );
                    ViewState[ "CostServices" ] = c.Select( f );
                }
                return ( List<CatService> )ViewState[ "CostServices" ];
            }
        }

        protected int IdQuotation
        {
            // -1 means the quotation has not been saved yet. The row binders and btnAplicar_Click
            // branch on "> 0" to tell a saved quotation from a new one.
            get { return ( int )( ViewState[ "IdTabulador" ] ?? -1 ); }
            // Any value of zero or below is stored as -1. For example, assigning 0 stores -1, and
            // assigning 57 stores 57.
            set { ViewState[ "IdTabulador" ] = value > 0 ? value : -1; }
        }

        #endregion

        #region Events

        #region Page Eventes

        /// <summary>
        /// Runs on every request. It sets the culture and loads resources first, does all one-time
        /// setup only when the request is not a postback, and then on any request handles a pending
        /// catalog reload signalled through txtIdCatalogo and txtCatalogo.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try {
                // The specific culture drives number and date formatting and the UI culture drives
                // resource lookup. Later code formats distances with "N2" and parses them back
                // with float.Parse and decimal.Parse under this same culture, so both steps must
                // agree.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture( ( string )Session[ "culture" ] );
                Thread.CurrentThread.CurrentUICulture = new CultureInfo( ( string )Session[ "culture" ] );
                LocRM = new ResourceManager( ConfigurationSettings.AppSettings[ "AppStrings" ], System.Reflection.Assembly.GetExecutingAssembly() );
                String oConString = Tools.ApplicationSettings.ConnectionString;

                // A value of -1 means "nothing preselected". CargarCombo cannot find "-1" among
                // bound items, so it falls back to selecting its own "-1" placeholder item.
                int IdEquipo = -1;
                int IdTipoCarga = -1;
                int IdTipoServicio = -1;
                string UMTiempo = "-1";
                int IdMoneda = -1;
                int IdContrato = -1;
                int idQuotation;
                LoginInfo li;
                IList<Tabulador> quotations;
                Tabulador quotation;
                DataView dvUnidadMedida;

                if ( !IsPostBack ) {
                    // Runs before any other setup because it may redirect away; if the user lacks
                    // the edit role, it also disables the edit buttons that later code may show.
                    Restricciones();
                    // The column indexes must match the column order declared in the page markup
                    // for grdRuta, grdCostos and grdCargosExtra.
                    grdRuta.Columns[ 1 ].HeaderText = LocRM.GetString( "Codigo" );
                    grdRuta.Columns[ 2 ].HeaderText = LocRM.GetString( "Pais" );
                    grdRuta.Columns[ 3 ].HeaderText = LocRM.GetString( "Estado" );
                    grdRuta.Columns[ 4 ].HeaderText = LocRM.GetString( "Ciudad" );
                    grdRuta.Columns[ 5 ].HeaderText = LocRM.GetString( "Puerto" );
                    grdRuta.Columns[ 6 ].HeaderText = LocRM.GetString( "CP" );

                    lnkSiguienteTab.Text = LocRM.GetString( "Continuar" );

                   
                    grdCostos.Columns[ 0 ].HeaderText = LocRM.GetString( "Servicio" );
                    grdCostos.Columns[ 1 ].HeaderText = LocRM.GetString( "Anexo" );
                    grdCostos.Columns[ 4 ].HeaderText = LocRM.GetString( "Costo" );
                    grdCostos.Columns[ 5 ].HeaderText = LocRM.GetString( "Eliminar" );
                    btnAgregarRango.Text = LocRM.GetString( "Agregar" );

                   
                    grdCargosExtra.Columns[ 0 ].HeaderText = LocRM.GetString( "Servicio" );
                    grdCargosExtra.Columns[ 1 ].HeaderText = LocRM.GetString( "Anexo" );
                    grdCargosExtra.Columns[ 2 ].HeaderText = LocRM.GetString( "Pais" );
                    grdCargosExtra.Columns[ 3 ].HeaderText = LocRM.GetString( "Costo" );
                    grdCargosExtra.Columns[ 4 ].HeaderText = LocRM.GetString( "Tipo" );
                    grdCargosExtra.Columns[ 5 ].HeaderText = LocRM.GetString( "Total" );
                    grdCargosExtra.Columns[ 6 ].HeaderText = LocRM.GetString( "Eliminar" );
                    btnAgregarCargoExtra.Text = LocRM.GetString( "Agregar" );
                   
                    chkActivo.Text = LocRM.GetString( "Activo" );
                    chkValida.Text = LocRM.GetString( "RutaValida" );

                    //Botones
                    btnAplicar.Text = LocRM.GetString( "Aplicar" );
                    btnRutas.Value = LocRM.GetString( "RutaLogistica" );
                    btnCalcularTotal.Text = LocRM.GetString( "CalculaTotal" );
                    lnkSiguienteTab.Text = LocRM.GetString( "Continuar" );

                    //Carga de DataTables
                    int IdTransportista = -1;
                    int IdTipoRuta = -1;
                    
                    if(Session["IdCompania"].ToString() != Session["IdEntidad"].ToString())
                    {
                        if(Session["Tipo"].ToString() == "T")
                        {
                            IdTransportista = int.Parse(Session["IdEntidad"].ToString());
                            btnProveedores.Visible = false;
                        }
                       
                    }

                    // Start with the route and rate sections expanded.
                    txtDesplegarRutas.Value = "1";
                    txtDesplegarTab.Value = "1";

                    //Unidades de Medida
                    dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarTiposUnidadesMedida(oConString, "TAB", Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    // CargarCombo always adds its own "-1" placeholder, so preselecting "-1"
                    // leaves the unit type empty until TablaRutas or the edit branch chooses one.
                    CargarCombo(cboTipoUnidadMedida, dvUnidadMedida, "Nombre", "IdCatalogo", "Nombre", "-1", true);

                    //Tipos de Rango
                    cboTipoRango.Items.Add(new ListItem("(------)", "-1"));
                    cboTipoRango.Items.Add(new ListItem( LocRM.GetString("Per"), "P"));
                    cboTipoRango.Items.Add(new ListItem( LocRM.GetString("Flat"), "F"));

                    // An empty TipoUM decodes to UnitOfMeasurementType.None, which hides the cost
                    // grid until a unit type is chosen.
                    ViewState.Add("TipoUM", string.Empty);
                    ViewState.Add("IdUMDistancia", null);//Se usa para validar si se muestra el campo de total, y para saber si se
                                                        //ve el tipo de Tarifa Libre para ser editada

                    ViewState.Add("tblRuta", null);//Guarda la ruta para cuando estan agregando los costos,se puede checar la via mas cara de la ruta
                    // A new quotation is assumed when IdTabulador is missing, not numeric, or zero
                    // or below; for example, "IdTabulador=abc" or "IdTabulador=0" both take this
                    // branch. This branch requires an IdRuta query value, which is parsed with
                    // int.Parse.
                    if(!int.TryParse(Request.QueryString["IdTabulador"], out idQuotation) || idQuotation <= 0) { //Nuevo tabulador, sin costos
                        // Costs stay hidden until lnkSiguienteTab_Click reveals them after the
                        // first part of the form passes validation.
                        trCostos.Visible = false;
                        trMostrarOcultarTodo.Visible = false;
                        btnAplicar.Visible = false;
                        TablaRutas(int.Parse(Request.QueryString["IdRuta"].ToString()));
                        if (Request.QueryString["IdEntidad"] != null)
                            txtIdEntidad.Value = Request.QueryString["IdEntidad"].ToString();
                        
                        if (Request.QueryString["Entidad"] != null)
                            lblEntidad.Text = HttpUtility.HtmlEncode(Request.QueryString["Entidad"].ToString());


                        if (Request.QueryString["IdProveedorTransporte"] != null)
                            IdTransportista = int.Parse(Request.QueryString["IdProveedorTransporte"]);
                        
                        if (Request.QueryString["IdEquipo"] != null)
                            IdEquipo = int.Parse(Request.QueryString["IdEquipo"]);
                        
                        if(Request.QueryString["IdTipoCarga"] != null)
                            IdTipoCarga = int.Parse(Request.QueryString["IdTipoCarga"]);

                        if(Request.QueryString["IdTipoServicio"] != null)
                            IdTipoServicio = int.Parse(Request.QueryString["IdTipoServicio"]);

                        if(Request.QueryString["IdMoneda"] != null)
                            IdMoneda = int.Parse(Request.QueryString["IdMoneda"]);

                        //No es válido poder editar el transportista/equipo/tipo de carga/servicio/moneda que se ha pasado por querystring por que pueden no estar en el catálogo del transportista real y entonces da un error de validacion
                        btnProveedores.Visible = IdTransportista == -1;
                        btnEquipos.Visible = IdEquipo == -1;
                        btnCarga.Visible = IdTipoCarga == -1;
                        btnServicio.Visible = IdTipoServicio == -1;
                        btnMoneda.Visible = IdMoneda == -1;

                        // The validation checkbox is editable only when the user's entity is the
                        // company and the quotation belongs to a different entity.
                        chkValida.Enabled = false;

                        if (Session["IdCompania"].ToString() == Session["IdEntidad"].ToString() && txtIdEntidad.Value != Session["IdEntidad"].ToString()) {
                            chkValida.Enabled = true;
                        }

                        // Seeds the first cost row and sets the grid's visibility from the unit
                        // type that TablaRutas may have chosen.
                        SeleccionarRango();
                    } else {
                        // Edit path: every field is restored from the saved quotation, and the
                        // cost section is shown straight away.
                        IdQuotation = idQuotation;
                        li = getLoginInfo();
                        // Only the first returned quotation is used; if nothing is returned, the
                        // fields keep their defaults, but the sections below are still shown.
                        quotations = new TabuladorBLL( li ).SelectTabuladorWithCost( new SupplyTrack.Objects.TabuladorFinder { IdTabulador = IdQuotation, Culture = li.Culture } );
                        if( quotations != null && quotations.Count > 0 ) {
                            quotation = quotations[ 0 ];
                            TablaRutas( quotation.IdRutaLogistica );
                            txtIdEntidad.Value = quotation.IdEntidad.ToString();
                            lblEntidad.Text = quotation.Entidad;
                            IdTransportista = quotation.IdProveedorTransporte;
                            IdEquipo = quotation.IdEquipo;
                            IdTipoCarga = quotation.IdTipoCarga;
                            IdTipoRuta = (int)quotation.IdTipoRuta;
                            // SelectedValue is assigned only after checking the item exists,
                            // because assigning a value the DropDownList does not contain throws.
                            if( cboTipoUnidadMedida.Items.FindByValue( quotation.IdTipoUnidadMedida.ToString() ) == null ) cboTipoUnidadMedida.SelectedValue = "-1";
                            else cboTipoUnidadMedida.SelectedValue = quotation.IdTipoUnidadMedida.ToString();
                            // Must run before CurrentCostRangeType is assigned below, because it
                            // sets ViewState["TipoUM"], which the setter's call to
                            // SeleccionarRango reads to decide what the grid shows.
                            CargarComboUC( int.Parse( cboTipoUnidadMedida.SelectedValue ), quotation.IdUC );
                            txtNumReferencia.Text = quotation.NumReferencia;
                            // The reference number cannot be edited once the quotation exists.
                            txtNumReferencia.ReadOnly = true;
                            cldOrderDate.SelectedDate = quotation.Fecha;
                            IdTipoServicio = quotation.IdServicio;
                            txtTiempoTransito.Text = quotation.TiempoTransito.ToString();
                            // Only the first character is kept, so a stored value can match the
                            // "D" or "H" items that are added to cboUMTiempo further down.
                            UMTiempo = quotation.UMTiempo.Substring( 0, 1 );
                            IdMoneda = quotation.IdMoneda;
                            IdContrato = quotation.IdContrato;
                            txtMontoMinimo.Text = quotation.MontoMinimo.ToString();
                            txtIdTipoTransporte.Value = quotation.IdTipoTransporte.ToString();
                            // Trailing spaces are trimmed before matching. An empty or unknown
                            // code becomes None, and each assignment runs SeleccionarRango through
                            // the setter.
                            switch( quotation.TipoRango.Trim() ) {
                                case "":
                                default:
                                    CurrentCostRangeType = CostRangeType.None;
                                    break;
                                case "P":
                                    CurrentCostRangeType = CostRangeType.Per;
                                    break;
                                case "F":
                                    CurrentCostRangeType = CostRangeType.Flat;
                                    break;
                            }
                            chkActivo.Checked = quotation.Activo;
                            chkValida.Checked = quotation.Valida;
                            // Records the saved active flag as text for the row binders, and
                            // editing buttons are enabled only when the quotation is active.
                            hdnActive.Value = chkActivo.Checked.ToString();
                            btnAgregarCargoExtra.Enabled = chkActivo.Checked;
                            btnAplicar.Enabled = chkActivo.Checked;
                            // Ordering by Id keeps the saved ranges in insertion order. The row
                            // binders index Costs by grid row index, so list order and grid row
                            // order must match.
                            Costs = ( from c in quotation.Costos orderby c.Id select c ).ToList() ?? new List<CostoTabulador>();
                            Surcharges = quotation.Surcharges as List<CargoExtraTabulador> ?? new List<CargoExtraTabulador>();
                            grdCostos.DataBind();
                            grdCargosExtra.DataBind();
                            // Computed after both lists are loaded, since the surcharge total and
                            // the freight cost come from them.
                            CalcularTotal();
                        }

                        trRuta.Visible = true;
                        txtDesplegarRutas.Value = "1";

                        trTabulador.Visible = true;
                        txtDesplegarTab.Value = "1";

                        lnkSiguienteTab.Visible = false;
                        trCostos.Visible = true;
                        txtDesplegarCostos.Value = "1";
                        trMostrarOcultarTodo.Visible = true;

                        // Clearing the validation groups puts these validators with the controls
                        // that use no group, so they also run when the cost section is submitted.
                        custProveedor.ValidationGroup = string.Empty;
                        cmvEquipo.ValidationGroup = string.Empty;
                        cmvTipoCarga.ValidationGroup = string.Empty;
                        cmvTipoUnidadMedida.ValidationGroup = string.Empty;
                        cmvTipoRuta.ValidationGroup = string.Empty;
                        cmvUM.ValidationGroup = string.Empty;

                        // A quotation that is already valid keeps the box checked and locked.
                        // Otherwise the box is checked when the quotation belongs to the user's
                        // own entity, and it is editable only under the same company rule used for
                        // new quotations.
                        if (chkValida.Checked)
                        {
                            chkValida.Enabled = false;
                        }
                        else
                        {
                            chkValida.Checked = txtIdEntidad.Value == Session["IdEntidad"].ToString();
                            chkValida.Enabled = false;

                            if (Session["IdCompania"].ToString() == Session["IdEntidad"].ToString()
                                && txtIdEntidad.Value != Session["IdEntidad"].ToString())
                            {
                                chkValida.Enabled = true;
                            }
                        }
                    }

                    int IdTipoTransporte;
                    // TryParse leaves 0 when the field is empty, for example when TablaRutas found
                    // no route row.
                    int.TryParse(txtIdTipoTransporte.Value, out IdTipoTransporte);

                    //Proveedor de Transporte
                    if (btnProveedores.Visible)
                    {
                        // Listing providers needs an owning entity; an empty id raises a
                        // validation exception, which the catch at the end of Page_Load turns into
                        // the cust message.
                        if (txtIdEntidad.Value == "")
                        {
                            SupplyTrackValidationException stValidationException =
                                    new SupplyTrackValidationException("MeasurementError");
                            throw stValidationException;
                        }

                        // With the picker visible, every transport provider of the entity for this
                        // transport type is listed.
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarProveedoresTransporte(oConString, int.Parse(txtIdEntidad.Value.ToString()), IdTipoTransporte,true).Tables[0].DefaultView;
                    }
                    else 
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdTransportista ).Tables[0].DefaultView;
                    CargarCombo(cboProveedorTransporte, dvUnidadMedida, "RazonSocial", "IdEntidad", "RazonSocial", IdTransportista.ToString(), btnProveedores.Visible);


                    //Equipo
                    if (btnEquipos.Visible)
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar(oConString, IdTipoTransporte, 13, true, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    else
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, IdEquipo, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboEquipo, dvUnidadMedida, "Nombre asc", "IdCatalogo", "Nombre", IdEquipo.ToString() ,btnEquipos.Visible);

                    //Tipos de Carga
                    if (btnCarga.Visible)
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, IdTipoTransporte, 32,true).Tables[0].DefaultView;
                    else
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( ApplicationSettings.ConnectionString, IdTipoCarga, IdTipoTransporte, 32, true, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboTipoCarga, dvUnidadMedida, "StringVar1", "IdCatalogo", "StringVar1", IdTipoCarga.ToString(), btnCarga.Visible);


                    //Tipos de Ruta
                    dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, int.MinValue, 53, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboTipoRuta, dvUnidadMedida, "Nombre", "IdCatalogo", "Nombre", IdTipoRuta.ToString(), true);

                    //Tipos de Servicio
                    if (btnServicio.Visible)
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, int.MinValue, IdTipoTransporte, 42,true, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    else
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, IdTipoServicio, IdTipoTransporte, 42, true, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboTipoServicio, dvUnidadMedida, "StringVar1", "IdCatalogo", "StringVar1", IdTipoServicio.ToString(), btnServicio.Visible);

                    //Tipos de Tiempo
                    cboUMTiempo.Items.Add(new ListItem("(---)", "-1"));
                    cboUMTiempo.Items.Add(new ListItem(LocRM.GetString("D"), "D"));
                    cboUMTiempo.Items.Add(new ListItem(LocRM.GetString("H"), "H"));
                    if (cboUMTiempo.Items.FindByValue(UMTiempo) == null) cboUMTiempo.SelectedValue = "-1";
                    else cboUMTiempo.SelectedValue = UMTiempo;

                    //Tipos de Moneda
                    if (btnMoneda.Visible)
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, int.MinValue, 2, true, Session[ "Culture" ].ToString()).Tables[0].DefaultView;
                    else
                        dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(oConString, IdMoneda, 2, true, Session[ "Culture" ].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboMoneda, dvUnidadMedida, "Nombre", "IdCatalogo", "Nombre", IdMoneda.ToString(), btnMoneda.Visible);

                    // Must follow the provider combo load, because it parses that combo's selected
                    // value to choose which contracts to list.
                    CargarComboContrato(int.Parse(cboProveedorTransporte.SelectedValue), IdContrato);

                    // When the page is opened with CtlRetorno or Menu, it switches to popup mode:
                    // side cells and the route button are hidden and the close button is shown.
                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        btnRutas.Visible = false;
                        btnClose.Visible = true;
                    }

                    if (Request.QueryString["Menu"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        btnRutas.Visible = false;
                        btnClose.Visible = true;
                    }
                   

                    // This overrides every earlier visibility setting for the provider button: it
                    // is shown only when the quotation belongs to the user's own entity.
                    btnProveedores.Visible = txtIdEntidad.Value == Session["IdEntidad"].ToString();
                    // The mandatory styling uses the same condition that
                    // custContrato_ServerValidate checks, so the contract combo is marked required
                    // exactly when it is validated as required.
                    if (txtIdEntidad.Value == Session["IdEntidad"].ToString() && Session["IdCompania"].ToString() == Session["IdEntidad"].ToString())
                        cboContrato.CssClass = "ComboObligatorio";
                    else
                        cboContrato.CssClass = string.Empty;
                }

                // Runs on any request where the hidden fields name a catalog to refresh. The
                // chosen combo is reloaded with the posted id selected.
                if (txtIdCatalogo.Value != "") {
                    int IdTipoTransporte = int.Parse( txtIdTipoTransporte.Value );
                    switch( txtCatalogo.Value ) {
                        case "PT":
                            // A new provider also resets the contract list, with no contract
                            // preselected.
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarProveedoresTransporte( oConString, int.Parse( txtIdEntidad.Value ), IdTipoTransporte, true ).Tables[ 0 ].DefaultView;
                            CargarCombo( cboProveedorTransporte, dvUnidadMedida, "RazonSocial", "IdEntidad", "RazonSocial", txtIdCatalogo.Value, true );
                            CargarComboContrato( int.Parse( cboProveedorTransporte.SelectedValue ), -1 );
                            break;
                        case "EPO":
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar( oConString, IdTipoTransporte, 13, true, Session[ "culture" ].ToString()).Tables[ 0 ].DefaultView;
                            CargarCombo( cboEquipo, dvUnidadMedida, "Nombre asc", "IdCatalogo", "Nombre", txtIdCatalogo.Value, true );
                            break;
                        case "CARGA":
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( oConString, IdTipoTransporte, 32, true ).Tables[ 0 ].DefaultView;
                            CargarCombo( cboTipoCarga, dvUnidadMedida, "StringVar1", "IdCatalogo", "StringVar1", txtIdCatalogo.Value, true );
                            break;
                        case "SERV":
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( oConString, int.MinValue, IdTipoTransporte, 42, true, Session[ "culture" ].ToString()).Tables[ 0 ].DefaultView;
                            CargarCombo( cboTipoServicio, dvUnidadMedida, "StringVar1", "IdCatalogo", "StringVar1", txtIdCatalogo.Value, true );
                            break;
                        case "MON":
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( oConString, int.MinValue, 2, true, Session[ "Culture" ].ToString()).Tables[0].DefaultView;
                            CargarCombo( cboMoneda, dvUnidadMedida, "Nombre", "IdCatalogo", "Nombre", txtIdCatalogo.Value, true );
                            break;
                        // Only the contract list is rebuilt, for the currently selected provider,
                        // with the posted contract id selected.
                        case "CONT":
                            CargarComboContrato( int.Parse( cboProveedorTransporte.SelectedValue ), int.Parse( txtIdCatalogo.Value ) );
                            break;
                        // Reloads the surcharge combo in every row from the catalog query. Rows
                        // still on the placeholder take the posted id, while rows that already
                        // have a choice keep it.
                        case "CE":
                            dvUnidadMedida = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( oConString, int.MinValue, int.Parse( txtIdTipoTransporte.Value ), 41, true, Session[ "culture" ].ToString()).Tables[ 0 ].DefaultView;
                            foreach( GridViewRow row in grdCargosExtra.Rows ) {
                                DropDownList cbo = ( DropDownList )row.FindControl( "cboCargoExtra" );
                                if( cbo.SelectedValue == "-1" ) CargarCombo( cbo, dvUnidadMedida, "Nombre asc", "IdCatalogo", "Nombre", txtIdCatalogo.Value, true ); else CargarCombo( cbo, dvUnidadMedida, "Nombre asc", "IdCatalogo", "Nombre", cbo.SelectedValue, true );
                            }
                            break;
                    }

                    // Clearing the field stops the same reload from repeating on the next
                    // postback.
                    txtIdCatalogo.Value = string.Empty;

                    // An empty display value leaves all three sections shown after the reload.
                    divRuta.Attributes["style"] = "display: ";
                    divTabulador.Attributes["style"] = "display: ";
                    divCostos.Attributes["style"] = "display: ";
                }

            }
            catch(SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        #endregion

        #region Quotation Events

        /// <summary>
        /// Builds the route table shown in grdRuta as one origin row, one row per via in query
        /// order, then one destination row. It also fills the transport type and distance labels,
        /// and keeps the table in ViewState["tblRuta"].
        /// </summary>
        private void TablaRutas(int idRutaLogistica)
        {
            try
            {
                // Every column is a string, and the IdDestino column holds the origin, via or
                // destination id for each row.
                DataTable tblRuta = new DataTable("Ruta");
                DataColumn col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Tipo";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Codigos";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Pais";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Estado";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Ciudad";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Puerto";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "IdDestino";
                tblRuta.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "CP";
                tblRuta.Columns.Add(col1);

                String oConString = Tools.ApplicationSettings.ConnectionString;

                DataTable dtRuta = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.Consultar(oConString, idRutaLogistica, Session["culture"].ToString()).Tables[0];

                // Set even when the route query returns no row, so btnAplicar_Click still sends
                // the requested route id.
                txtIdRuta.Value = idRutaLogistica.ToString();

                // With no route row, an empty table is bound and txtIdTipoTransporte and the
                // distance labels are left unchanged.
                if (dtRuta.Rows.Count > 0)
                {
                    DataRow dr = dtRuta.Rows[0];
                    txtIdTipoTransporte.Value = dr["IdTipoTransporte"].ToString();
                    lblTipoTransporte.Text = dr["TipoTransporte"].ToString();
                    lblNumero.Text = dr["Numero"].ToString();
                    // Formats the distance with two decimals in the current culture; for example,
                    // 1234.5 becomes "1,234.50" under en-US. Later code parses this label text
                    // back under the same culture.
                    lblDistancia.Text = float.Parse(dr["Distancia"].ToString()).ToString("N2");
                    lblDistanciaUMTabulador.Text = lblDistancia.Text;
                    // The route's unit name gets an "s" appended for display.
                    lblUMDistancia.Text = dr["UMDistancia"].ToString() + "s";

                    ViewState[ "IdUMDistancia" ] = int.Parse(dr["IdUMDistancia"].ToString());//Se guarda para cuando se selecciona una UM que no es Distancia
                        //se hace la conversion
                    if (Request.QueryString["IdTabulador"] == null)
                    {
                        //Tipo de UM
                        if (cboTipoUnidadMedida.Items.FindByValue(dr["IdTipoUMDistancia"].ToString()) == null) cboTipoUnidadMedida.SelectedValue = "-1";
                        else cboTipoUnidadMedida.SelectedValue = dr["IdTipoUMDistancia"].ToString();

                        //UM
                        CargarComboUC(int.Parse(cboTipoUnidadMedida.SelectedValue), int.Parse(dr["IdUMDistancia"].ToString()));
                    }


                    //Origen
                    DataRow drTblRuta = tblRuta.NewRow();
                    // Each row's type label is localized, and the origin's fields come from the
                    // *Origen columns of the route row.
                    drTblRuta["Tipo"] = LocRM.GetString("Origen");
                    drTblRuta["Codigos"] = dr["CodigosOrigen"];
                    drTblRuta["Pais"] = dr["PaisOrigen"];
                    drTblRuta["Estado"] = dr["EstadoOrigen"];
                    drTblRuta["Ciudad"] = dr["CiudadOrigen"];
                    drTblRuta["Puerto"] = dr["NombreOrigen"];
                    drTblRuta["IdDestino"] = dr["IdOrigen"];
                    drTblRuta["CP"] = dr["CPOrigen"];
                    tblRuta.Rows.Add(drTblRuta);

                    //Vias
                    DataTable dtVias = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarViasXRutaLogistica(oConString, idRutaLogistica,Session["Culture"].ToString()).Tables[0];
                    // Vias come from a separate query and are added between origin and destination
                    // in the order it returns them.
                    for (int i = 0; i <= dtVias.Rows.Count - 1; i++)
                    {
                        drTblRuta = tblRuta.NewRow();
                        drTblRuta["Tipo"] = LocRM.GetString("Via");
                        drTblRuta["Codigos"] = dtVias.Rows[i]["Codigos"];
                        drTblRuta["Pais"] = dtVias.Rows[i]["Pais"];
                        drTblRuta["Estado"] = dtVias.Rows[i]["Estado"];
                        drTblRuta["Ciudad"] = dtVias.Rows[i]["Ciudad"];
                        drTblRuta["Puerto"] = dtVias.Rows[i]["Nombre"];
                        drTblRuta["IdDestino"] = dtVias.Rows[i]["IdPuerto"];
                        drTblRuta["CP"] = dtVias.Rows[i]["CP"];
                        tblRuta.Rows.Add(drTblRuta);
                    }

                    // The destination row uses IdDestinoFinal and CPDestinoFinal for its id and
                    // postal code.
                    drTblRuta = tblRuta.NewRow();
                    drTblRuta["Tipo"] = LocRM.GetString("Destino");
                    drTblRuta["Codigos"] = dr["CodigosDestino"];
                    drTblRuta["Pais"] = dr["PaisDestino"];
                    drTblRuta["Estado"] = dr["EstadoDestino"];
                    drTblRuta["Ciudad"] = dr["CiudadDestino"];
                    drTblRuta["Puerto"] = dr["NombreDestino"];
                    drTblRuta["IdDestino"] = dr["IdDestinoFinal"];
                    drTblRuta["CP"] = dr["CPDestinoFinal"];
                    tblRuta.Rows.Add(drTblRuta);
                }

                ViewState["tblRuta"] = tblRuta;
                grdRuta.DataSource = tblRuta;
                grdRuta.DataBind();
                // The route id is an int, so the inline script that navigates to the route page
                // receives digits only.
                btnRutas.Attributes.Add("onclick", "javascript: location.href='RutasLogisticas.aspx?IdRuta=" + idRutaLogistica.ToString() + "';");
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Appends a range row that starts just after the previous row's upper bound; for example,
        /// if the last row has Hasta 100, the new row gets De 101. With no rows, De is 0. Service
        /// and annex are copied from the first row, and Hasta and Costo of -1 make the row binder
        /// show blank boxes.
        /// </summary>
        protected void btnAgregarRango_Click( object sender, EventArgs e ) {
            try {
                if( !IsValid ) return;
                // Typed values are saved into Costs first, so rebinding does not lose edits and
                // the new De is based on the current Hasta.
                updateCurrentCostValues();
                Costs.Add( new CostoTabulador {
                    IdServicio = Costs.Count > 0 ? Costs[ 0 ].IdServicio : -1,
                    IdAnexo = Costs.Count > 0 ? Costs[ 0 ].IdAnexo : -1,
                    IdTabulador = IdQuotation,
                    De = Costs.Count > 0 ? Costs[ Costs.Count - 1 ].Hasta + 1 : 0,
                    Hasta = -1,
                    Costo = -1
                });
                CalcularTotal();
                grdCostos.DataBind();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies each cost grid row back into Costs at the same index, so Costs must have at least
        /// as many entries as the grid has rows. Text that does not parse leaves the earlier value
        /// unchanged, and a hidden id that is not positive becomes -1, meaning the row is not
        /// saved.
        /// </summary>
        private void updateCurrentCostValues() {
            decimal from, to, cost;
            int id;
            for( int i = 0; i <= grdCostos.Rows.Count - 1; i++ ) {
                Costs[ i ].IdServicio = int.Parse( ( ( DropDownList )grdCostos.Rows[ i ].FindControl( "cboServicio" ) ).SelectedValue );
                Costs[ i ].IdAnexo = int.Parse( ( ( DropDownList )grdCostos.Rows[ i ].FindControl( "cboAnexo" ) ).SelectedValue );
                if( decimal.TryParse( ( ( TextBox )grdCostos.Rows[ i ].FindControl( "txtDe" ) ).Text, out from ) ) Costs[ i ].De = from;
                if( decimal.TryParse( ( ( TextBox )grdCostos.Rows[ i ].FindControl( "txtHasta" ) ).Text, out to ) ) Costs[ i ].Hasta = to;
                if( decimal.TryParse( ( ( TextBox )grdCostos.Rows[ i ].FindControl( "txtCosto" ) ).Text, out cost ) ) Costs[ i ].Costo = cost;
                int.TryParse( ( grdCostos.Rows[ i ].FindControl( "hdnID" ) as HiddenField ).Value, out id );
                Costs[ i ].Id = id > 0 ? id : -1;
            }
        }

        #endregion

        #region Costs Events

        protected void cuvTipoRango_ServerValidate(object source, ServerValidateEventArgs args) {
            // A range type is required only when the unit type is volume or weight. For example,
            // TipoUM "P" with the "-1" placeholder is invalid, while TipoUM "D" is always valid.
            args.IsValid = ( ( string )ViewState[ "TipoUM" ] == "D" || ( string )ViewState[ "TipoUM" ] == "O" ) || args.Value != "-1";
        }

        /// <summary>
        /// Removes one cost range and refreshes the dependent surcharge totals. A saved row on a
        /// validated quotation is not removed when ActivaValidacion returns true and packing lists
        /// are found for the quotation.
        /// </summary>
        protected void grdCostos_RowDeleting( object source, GridViewDeleteEventArgs e ) {
            try {
                // The last remaining row cannot be deleted; with a single row, the handler does
                // nothing.
                if( grdCostos.Rows.Count > 1 ) {
                    GridViewRow row = grdCostos.Rows[ e.RowIndex ];
                    int id;
                    if( int.TryParse( ( row.FindControl( "hdnID" ) as HiddenField ).Value, out id ) && id > 0 ) {
                        var connectionString = Tools.ApplicationSettings.ConnectionString;
                        if( chkValida.Checked ) {
                            if( MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ActivaValidacion( connectionString,
                                       IdQuotation,
                                       Culture,
                                       chkActivo.Checked, Convert.ToDateTime( txtFecha.Text ).ToString( "dd/MM/yyyy" )) ) {
                                if( MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarPackingListXTabulador( connectionString, IdQuotation ).Tables[ 0 ].Rows.Count > 0 ) {
                                    cust.ErrorMessage = LocRM.GetString( "ErrActTabulador" );
                                    cust.IsValid = false;
                                    return;
                                }
                            }
                        }
                    }
                    // Rows are removed by index, which matches because grid rows follow Costs
                    // order. Surcharges are recomputed afterwards because percentage surcharges
                    // depend on the freight cost.
                    Costs.RemoveAt( e.RowIndex );
                    grdCostos.DataBind();
                    updateCurrentSurchargesValues();
                    grdCargosExtra.DataBind();
                    CalcularTotal();
                }
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sets up each cost row from the matching Costs entry. The range type controls whether the
        /// bounds can be edited, negative placeholder values show as blank, and only the first row
        /// lets the user pick a service and annex.
        /// </summary>
        protected void grdCostos_RowDataBound( object sender, GridViewRowEventArgs e ) {
            try {
                GridViewRow row = e.Row;
                if( row.RowType == DataControlRowType.DataRow ) {
                    int rowIndex = row.RowIndex;
                    // A data row here always has a row index of zero or more; the guard keeps
                    // Costs[rowIndex] from being read with a negative index.
                    if( rowIndex < 0 ) {
                        return;
                    }
                    TextBox txtDe = ( TextBox )row.FindControl( "txtDe" );
                    TextBox txtHasta = ( TextBox )row.FindControl( "txtHasta" );
                    TextBox txtCosto = ( TextBox )row.FindControl( "txtCosto" );
                    switch( CurrentCostRangeType ) {
                        case CostRangeType.Per:
                            // With Per, the bounds are editable and a Hasta of zero or less shows
                            // blank. The required-Hasta validator is enabled only on the last row,
                            // so the user must close the open range before adding another.
                            txtDe.Enabled = txtHasta.Enabled = true;
                            if( Costs[ rowIndex ].Hasta <= 0 ) txtHasta.Text = string.Empty;
                            if( rowIndex == Costs.Count - 1 ) ( row.FindControl( "rfvHastaToAddRange" ) as RequiredFieldValidator ).Enabled = true;
                            break;
                        default:
                            // With None or Flat, the bounds stay at the values set by
                            // initializeCosts and cannot be edited.
                            txtDe.Enabled = txtHasta.Enabled = false;
                            break;
                    }
                    // A negative cost marks a row that has not been priced yet and is shown as an
                    // empty box.
                    if( Costs[ rowIndex ].Costo < 0 ) txtCosto.Text = string.Empty;
                    // On a saved quotation, delete buttons are shown only while the quotation is
                    // active.
                    if( IdQuotation > 0 ) ( ( Button )row.FindControl( "btnDelete" ) ).Visible = bool.Parse( hdnActive.Value );
                    DropDownList cboServicio = ( DropDownList )row.FindControl( "cboServicio" );
                    DropDownList cboAnexo = ( DropDownList )row.FindControl( "cboAnexo" );
                    // The service combo is bound from the cached CostServices list; CargarCombo
                    // skips sorting for lists, so items keep the order that list has.
                    CargarCombo( cboServicio, CostServices, "Name", "IdCatalog", "Name", Costs[ rowIndex ].IdServicio.ToString(), true );
                    CargarAnexos( cboAnexo, int.Parse( cboServicio.SelectedValue ), Costs[ rowIndex ].IdAnexo );
                    // The first row keeps the service and annex pickers and cannot be deleted.
                    // Every later row hides them and disables their validators, because
                    // btnAplicar_Click copies the first row's service and annex to all rows.
                    if( rowIndex == 0 ) {
                        ( ( Button )row.Cells[ 5 ].FindControl( "btnDelete" ) ).Visible = false;
                    } else {
                        cboServicio.Visible = false;
                        cboAnexo.Visible = false;
                        ( row.Cells[ 0 ].FindControl( "cmvServicio" ) as CompareValidator ).Enabled = false;
                        ( row.Cells[ 1 ].FindControl( "cmvAnexo" ) as CompareValidator ).Enabled = false;
                    }
                }
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        #endregion

        #region Surcharges Events

        /// <summary>
        /// Saves typed surcharge values first, so the rebind keeps them, then adds an empty row
        /// with a cost of -1 that the binder shows as blank.
        /// </summary>
        protected void btnAgregarCargoExtra_Click( object sender, EventArgs e ) {
            try {
                updateCurrentSurchargesValues();
                Surcharges.Add( new CargoExtraTabulador { IdTabulador = IdQuotation, Costo = -1 } );
                grdCargosExtra.DataBind();
                CalcularTotal();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        protected void grdCargosExtra_RowDataBound( object sender, GridViewRowEventArgs e ) {
            try {
                GridViewRow row = e.Row;
                // Rebuilds each surcharge row's combos from its Surcharges entry. The country list
                // depends on the service selected in the same row, so the service combo is filled
                // first.
                if( row.RowType == DataControlRowType.DataRow ) {//this process is done for edition pourpose
                    int rowIndex = row.RowIndex;
                    // Guards Surcharges[rowIndex] against a negative row index.
                    if( rowIndex == -1 ) {
                        return;
                    }
                    DropDownList cboService = ( DropDownList )row.FindControl( "cboCargoExtra" );
                    CargarCombo( cboService, CostServices, "Name", "IdCatalog", "Name", Surcharges[rowIndex].IdServicio.ToString(), true );
                    DropDownList cboAnexo = ( DropDownList )row.Cells[ 1 ].FindControl( "cboAnexo" );
                    CargarAnexos( cboAnexo, int.Parse( cboService.SelectedValue ), Surcharges[rowIndex].IdAnexo );
                    DropDownList cboPais = ( DropDownList )row.FindControl( "cboPais" );
                    CargarPaises( cboPais, int.Parse( cboService.SelectedValue ), Surcharges[rowIndex].IdPais );
                    DropDownList cboTipo = ( DropDownList )row.FindControl( "cboTipo" );
                    // The type falls back to the placeholder when the stored code is not one of
                    // the combo's items.
                    if( cboTipo.Items.FindByValue( Surcharges[rowIndex].Tipo ) == null ) cboTipo.SelectedValue = "-1";
                    else cboTipo.SelectedValue = Surcharges[rowIndex].Tipo;
                    if( Surcharges[rowIndex].Costo < 0 ) ( e.Row.FindControl( "txtCargoExtra" ) as TextBox ).Text = string.Empty;
                    // Unlike the cost grid, which hides its delete button, this one only disables
                    // it while the quotation is inactive.
                    if( IdQuotation > 0 ) ( ( Button )row.FindControl( "btnDelete" ) ).Enabled = bool.Parse( hdnActive.Value );
                }
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Removes one surcharge row and updates totals. A saved row on a validated quotation is
        /// blocked under the same packing list check as cost rows, except that the date is taken
        /// from cldOrderDate.
        /// </summary>
        protected void grdCargosExtra_RowDeleting( object source, GridViewDeleteEventArgs e ) {
            try {
                GridViewRow row = grdCargosExtra.Rows[ e.RowIndex ];
                int id;
                if( int.TryParse( ( row.FindControl( "hdnID" ) as HiddenField ).Value, out id ) && id > 0 ) {
                    string connectionString = Tools.ApplicationSettings.ConnectionString;
                    if( chkValida.Checked ) {
                        if( MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ActivaValidacion( connectionString,
                                   IdQuotation,
                                   Culture,
                                   chkActivo.Checked, cldOrderDate.SelectedDate.ToString( "dd/MM/yyyy" ) ) ) {
                            if( MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarPackingListXTabulador( connectionString, IdQuotation ).Tables[ 0 ].Rows.Count > 0 ) {
                                cust.ErrorMessage = LocRM.GetString( "ErrActTabulador" );
                                cust.IsValid = false;
                                return;
                            }
                        }
                    }
                }
                // Grid values are copied into Surcharges before removal, while list indexes still
                // line up with the posted grid rows.
                updateCurrentSurchargesValues();
                Surcharges.RemoveAt( e.RowIndex );
                grdCargosExtra.DataBind();
                CalcularTotal();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Carga el combo de tipo de tiempo.
        /// </summary>
        /// <param name="cbo">Control que se va a cargar.</param>
        /// <param name="dv">Consulta donde se obtienen los datos.</param>
        /// <param name="strSort">Orden del combo.</param>
        /// <param name="strValue">Nombre de la columna que se guarda en value del control.</param>
        /// <param name="strText">Nombre de la columna se muestra.</param>
        /// <param name="strSelectedValue">Item seleccionado por default.</param>
        /// <param name="AgregarItem">1 si se agrega -1 ------, 0 no se agrega.</param>
        private void CargarCombo( DropDownList cbo, object dv, string strSort, string strValue, string strText, string strSelectedValue, bool AgregarItem )
        {
            // Works for a DataView or a list source: it always starts with a "-1" placeholder and
            // then selects strSelectedValue, falling back to the placeholder when that value is
            // absent.
            try
            {
                // Clearing first and setting AppendDataBoundItems keeps the placeholder as the
                // first item; without AppendDataBoundItems, DataBind would replace it.
                cbo.Items.Clear();
                cbo.ClearSelection();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                cbo.AppendDataBoundItems = true;

                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                // Only a DataView can be sorted here; lists keep their own order, and the strSort
                // string is ignored for them.
                if (dv is DataView)
                    ((DataView)dv).Sort = strSort;
                cbo.DataSource = dv;
                cbo.DataBind();

                // SelectedValue is assigned only when the item exists, because assigning a value
                // the DropDownList does not contain throws.
                if (cbo.Items.FindByValue(strSelectedValue) == null) cbo.SelectedValue = "-1";
                else cbo.SelectedValue = strSelectedValue;
            }
            catch(SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads the units for a unit type and records that type's code in ViewState["TipoUM"]. It
        /// then enables or disables range selection and decides whether the cost grid shows, since
        /// each unit type fixes which range types apply.
        /// </summary>
        private void CargarComboUC( int idTipoUnidadMedida, int idUC) {
            try {
                // -1 empties the unit combo and clears TipoUM, which decodes to None and hides the
                // cost grid.
                if( idTipoUnidadMedida == -1 ) {
                    cboUC.Items.Clear();
                    cboUC.ClearSelection();
                    cboUC.Items.Add( new ListItem( "(------)", "-1" ) );
                    cboUC.SelectedValue = "-1";
                    ViewState[ "TipoUM" ] = string.Empty;
                } else {
                    var connectionString = Tools.ApplicationSettings.ConnectionString;
                    var catalogData = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo( connectionString, idTipoUnidadMedida, Session[ "culture" ].ToString()).Tables[0];
                    if( catalogData.Rows.Count > 0 ) {
                        // The type's code ("D", "O", "P" or "V") is read from the StringVar1
                        // column of its catalog row; with no row, TipoUM becomes empty.
                        ViewState["TipoUM"] = catalogData.Rows[ 0 ][ "StringVar1" ].ToString();
                    } else {
                        ViewState[ "TipoUM" ] = string.Empty;
                    }
                    DataView otherUCData = null;
                    // For the "O" code, units come from a different query and the first returned
                    // unit is selected whatever idUC was passed; for example, a saved unit 7 is
                    // replaced by the first row's id.
                    if( ViewState[ "TipoUM" ].ToString() == "O" ) {
                        otherUCData = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarUnidadesMedida( connectionString, 15, "SER", string.Empty, string.Empty, string.Empty, true, idTipoUnidadMedida.ToString(), Session[ "culture" ].ToString()).Tables[0].DefaultView;
                        if( otherUCData.Table.Rows.Count > 0 ) {
                            idUC = int.Parse( otherUCData.Table.Rows[ 0 ][ "IdCatalogo" ].ToString() );
                        }
                    } else {
                        otherUCData = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarUnidadesMedida( connectionString, idTipoUnidadMedida, Session[ "culture" ].ToString()).Tables[0].DefaultView;
                    }
                    CargarCombo( cboUC, otherUCData, "Nombre asc", "IdCatalogo", "Nombre", idUC.ToString(), true );
                }
                // Distance, Others and None units allow no range type: a range type already chosen
                // is reset to None, which trims Costs to one row, and the combo is disabled.
                if( CurrentUMType == UnitOfMeasurementType.None
                    || CurrentUMType == UnitOfMeasurementType.Distance || CurrentUMType == UnitOfMeasurementType.Others ) {
                    if( CurrentCostRangeType != CostRangeType.None ) {
                        CurrentCostRangeType = CostRangeType.None;
                        SeleccionarRango(); //This will clear old values
                    } else {
                        showCostsGrid( CurrentUMType != UnitOfMeasurementType.None );
                    }
                    cboTipoRango.Enabled = false;
                    cboTipoRango.CssClass = string.Empty;
                } else {
                    // Volume and weight units need a range type, so the combo becomes required and
                    // the grid shows only after a range type has been picked.
                    cboTipoRango.Enabled = true;
                    cboTipoRango.CssClass = "RequiredField";
                    showCostsGrid( CurrentCostRangeType != CostRangeType.None );
                }
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Rebuilds the contract list for a provider, with idContrato selected when present. A
        /// provider of -1 leaves only the placeholder and hides the contract button, and
        /// txtIdProveedor is refreshed in both cases.
        /// </summary>
        private void CargarComboContrato(int idProveedor, int idContrato ) {
            try {
                if( idProveedor == -1 ) {
                    cboContrato.Items.Clear();
                    cboContrato.ClearSelection();
                    cboContrato.Items.Add( new ListItem( "(------)", "-1" ) );
                    btnContrato.Visible = false;
                } else {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsContrato.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idProveedor, true).Tables[0].DefaultView;
                    CargarCombo( cboContrato, dv, "Numero", "IdContrato", "Numero", idContrato.ToString(), true );
                    btnContrato.Visible = true;
                }
                txtIdProveedor.Value = cboProveedorTransporte.SelectedValue;
            }
            catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        #endregion

        #region Control Events

        #region Transportation Data Events

        protected void cboProveedorTransporte_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the provider drops the contract selection, because contracts are listed
                // per provider.
                CargarComboContrato(int.Parse(cboProveedorTransporte.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        protected void cboEquipo_SelectedIndexChanged(object sender, EventArgs e) {

        }

        #endregion

        #region Surcharges Events

        /// <summary>
        /// Moves the form from the route and rate sections to the cost section, but only after
        /// those sections validate.
        /// </summary>
        protected void lnkSiguienteTab_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid here relies on validation having run for this postback.
                if (!Page.IsValid) return;

                txtDesplegarRutas.Value = "0";
                // Collapses the first two sections and switches their toggle icons.
                btnRuta.Src = "../recursos/imagenes/scrolldown_active.gif";

                txtDesplegarTab.Value = "0";
                btnTabulador.Src = "../recursos/imagenes/scrolldown_active.gif";

                lnkSiguienteTab.Visible = false;
                trCostos.Visible = true;
                txtDesplegarCostos.Value = "1";
                trMostrarOcultarTodo.Visible = true;
                // The grids are bound now because the cost section was hidden until this point.
                grdCostos.DataBind();
                grdCargosExtra.DataBind();

                btnAplicar.Visible = true;
                // Turns on the date requirement and clears the validation groups of the first
                // section's validators, so that they validate together with the cost section on
                // later submits.
                reqFecha.Enabled = true;
                custProveedor.ValidationGroup = string.Empty;
                cmvEquipo.ValidationGroup = string.Empty;
                cmvTipoCarga.ValidationGroup = string.Empty;
                cmvTipoUnidadMedida.ValidationGroup = string.Empty;
                cmvTipoRuta.ValidationGroup = string.Empty;
                cmvUM.ValidationGroup = string.Empty;
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        #endregion

        #region UpdatePanel Events

        protected void udpPage_Load( object sender, EventArgs e ) {
            // Asks the client to run Cargar() after every load of the update panel. The script key
            // is built from the current time.
            ScriptManager.RegisterStartupScript( Page, GetType(), DateTime.Now.ToString(), "Cargar();", true );
        }
    
        protected void cboTipoRango_SelectedIndexChanged( object sender, EventArgs e ) {
            try {
                // Re-normalizes the cost rows for the new range type and recomputes totals.
                SeleccionarRango();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// The add-range button appears only when the grid is shown with Per ranges, and the
        /// "select a range" hint appears only while the grid is hidden.
        /// </summary>
        private void showCostsGrid( bool show ) {
            tblGrdCosts.Visible = show;
            btnAgregarRango.Visible = show && CurrentCostRangeType == CostRangeType.Per;
            lblSelectRangeToAddCost.Visible = !show;
        }

        /// <summary>
        /// First decides grid visibility from the unit type, then reshapes Costs for the range type
        /// through initializeCosts, and finally recalculates totals. For example, a weight unit
        /// with range type None hides the grid but still trims Costs to one row.
        /// </summary>
        private void SeleccionarRango() {
            try {
                switch( CurrentUMType ) {
                    case UnitOfMeasurementType.None:
                        showCostsGrid( false );
                        break;
                    case UnitOfMeasurementType.Distance:
                    case UnitOfMeasurementType.Others:
                        showCostsGrid( true );
                        break;
                    case UnitOfMeasurementType.Volume:
                    case UnitOfMeasurementType.Weight:
                        showCostsGrid( CurrentCostRangeType != CostRangeType.None );
                        break;
                }
                switch( CurrentCostRangeType ) {
                    case CostRangeType.None:
                        // None and Flat reset the single row's bounds to -0.1 and -0.1; Per passes
                        // -0.1 and 0.1, which are used only when Costs is empty.
                        initializeCosts( CurrentCostRangeType, -0.1M, -0.1M );
                        break;
                    case CostRangeType.Per:
                        initializeCosts( CurrentCostRangeType, -0.1M, 0.1M );
                        // Enables the bound boxes in the grid that initializeCosts has just
                        // rebound.
                        foreach( GridViewRow row in grdCostos.Rows ) {
                            ( row.FindControl( "txtDe" ) as TextBox ).Enabled = true;
                            ( row.FindControl( "txtHasta" ) as TextBox ).Enabled = true;
                        }
                        break;
                    case CostRangeType.Flat:
                        initializeCosts( CurrentCostRangeType, -0.1M, -0.1M );
                        break;
                }
                CalcularTotal();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// An empty list gets one row with the given bounds. With None or Flat, extra rows are
        /// dropped and the first row's bounds are overwritten; with Per, existing rows are kept
        /// unchanged. For example, three Flat rows become one row with De -0.1 and Hasta -0.1. The
        /// grid is always rebound.
        /// </summary>
        private void initializeCosts(CostRangeType type, decimal from, decimal to) {
            if( Costs.Count == 0 ) {
                Costs.Add( new CostoTabulador { De = from, Hasta = to } ); 
            } else {
                switch( type ) {
                    case CostRangeType.None:
                    case CostRangeType.Flat:
                        if( Costs.Count > 1 ) {//Show just the first item for "-------" and "Flat"
                            Costs.RemoveRange( 1, Costs.Count - 1 );
                        }
                        Costs[ 0 ].De = from;
                        Costs[ 0 ].Hasta = to;
                        break;
                    case CostRangeType.Per:
                        break;
                }
            }
            grdCostos.DataBind();
        }

        protected void cboUC_SelectedIndexChanged( object sender, EventArgs e ) {
            try {
                SeleccionarUnidadMedida();
            } catch( SupplyTrackValidationException stv ) {
                cust.ErrorMessage = getSupplyTrackErrorMessage( stv.Message );
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Adds the selected unit to the cost grid's headers and, for distance units, converts the
        /// route distance into that unit for the freight calculation shown in
        /// lblDistanciaUMTabulador.
        /// </summary>
        private void SeleccionarUnidadMedida()
        {
            try
            {
                // With no unit selected, the headers are reset and the converted distance is reset
                // to the route distance and hidden.
                if (cboUC.SelectedValue == "-1")
                {

                    lblDistanciaUMTabulador.Text = lblDistancia.Text;
                    lblDistanciaUMTabulador.Visible = false;
                    lblUMTabulador.Visible = false;

                    grdCostos.Columns[2].HeaderText = LocRM.GetString("De");
                    grdCostos.Columns[3].HeaderText = LocRM.GetString("Hasta");
                }
                else
                {

                    grdCostos.Columns[2].HeaderText = LocRM.GetString("De") + " (" + cboUC.SelectedItem.Text + ")";
                    grdCostos.Columns[3].HeaderText = LocRM.GetString("Hasta") + " (" + cboUC.SelectedItem.Text + ")";

                    if (ViewState["TipoUM"].ToString() == "D")
                    {
                        // When the selected unit is the route's own distance unit, no conversion
                        // is needed.
                        if (cboUC.SelectedValue == ViewState[ "IdUMDistancia" ].ToString())
                        {
                            lblDistanciaUMTabulador.Text = lblDistancia.Text;
                            lblDistanciaUMTabulador.Visible = false;
                            lblUMTabulador.Visible = false;
                        }
                        else
                        {
                            // Looks for a direct conversion from the route unit to the selected
                            // unit and multiplies by its factor; for example, 100.00 km with a
                            // factor of 0.621 gives 62.10.
                            DataTable dtUM = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarConversionesUnidadesMedida(ApplicationSettings.ConnectionString, int.Parse(ViewState[ "IdUMDistancia" ].ToString()), int.Parse(cboUC.SelectedValue), string.Empty, true, Session[ "culture" ].ToString(), -1).Tables[0];
                            if (dtUM.Rows.Count > 0)
                            {
                                lblDistanciaUMTabulador.Text = (float.Parse(lblDistancia.Text) * float.Parse(dtUM.Rows[0]["Factor"].ToString())).ToString("N2");
                            }
                            else
                            {
                                // Otherwise it tries the reverse conversion and divides by its
                                // factor; for example, 100.00 with a reverse factor of 1.609 gives
                                // 62.15.
                                dtUM = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarConversionesUnidadesMedida(ApplicationSettings.ConnectionString, int.Parse(cboUC.SelectedValue), int.Parse(ViewState[ "IdUMDistancia" ].ToString()), string.Empty, true, Session[ "culture" ].ToString(), -1).Tables[0];
                                if (dtUM.Rows.Count > 0)
                                {
                                    lblDistanciaUMTabulador.Text = (float.Parse(lblDistancia.Text) * (1 / float.Parse(dtUM.Rows[0]["Factor"].ToString()))).ToString("N2");
                                }
                                else
                                {
                                    lblUMTabulador.Text = "0.00";
                                }
                            }

                            // Shows the converted distance next to the selected unit name.
                            lblDistanciaUMTabulador.Visible = true;
                            lblUMTabulador.Visible = true;
                            lblUMTabulador.Text = cboUC.SelectedItem.Text;
                        }
                    }
                    // Totals are recalculated only when a unit is chosen, since the distance
                    // freight uses the converted distance.
                    CalcularTotal();
                }
                grdCostos.DataBind();
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the quotation. It captures the grid inputs, blocks the save under the packing list
        /// check, builds a Tabulador from the controls, inserts or updates it, and then either
        /// emails location administrators or passes the id back to an opener window.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid) return;
                // Both lists are refreshed from the grids before any value is read; surcharges
                // come second because their totals use the freight cost.
                updateCurrentCostValues();

                updateCurrentSurchargesValues();
                CalcularTotal();

                string connectionString = Tools.ApplicationSettings.ConnectionString;

                // Only a saved quotation that is marked valid is checked: the save is refused when
                // ActivaValidacion returns true and packing lists exist for it.
                if (IdQuotation > 0) {
                    if (chkValida.Checked) {
                        if(MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ActivaValidacion(connectionString,
                                    IdQuotation, 
                                    Culture, 
                                    chkActivo.Checked,Convert.ToDateTime(txtFecha.Text).ToString("dd/MM/yyyy"))) {
                            if(MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarPackingListXTabulador( connectionString, IdQuotation ).Tables[0].Rows.Count > 0) {
                                cust.ErrorMessage = LocRM.GetString("ErrActTabulador");
                                cust.IsValid = false;
                                return;
                            }
                        }
                    }
                }

                Tabulador quotation = new Tabulador();
                LoginInfo li = getLoginInfo();
                int idRuta;
                double montoMinimo, leadTime;
                // Unparsable numbers become 0 through TryParse, a missing route becomes -1 and a
                // negative minimum amount is stored as 0.
                int.TryParse(txtIdRuta.Value, out idRuta);
                double.TryParse( txtMontoMinimo.Text.Trim(), out montoMinimo );
                double.TryParse( txtTiempoTransito.Text.Trim(), out leadTime );
                quotation.IdTabulador = IdQuotation;
                quotation.IdRutaLogistica = idRuta > 0 ? idRuta : -1;
                quotation.UMTiempo = cboUMTiempo.SelectedValue;
                quotation.MontoMinimo = montoMinimo >= 0 ? montoMinimo : 0;
                // When no range type is chosen, an empty string is stored.
                quotation.TipoRango = cboTipoRango.SelectedValue != "-1" ? cboTipoRango.SelectedValue : string.Empty;
                quotation.Fecha = cldOrderDate.SelectedDate;
                quotation.TiempoTransito = leadTime;

                // The id fields below use int.Parse, so txtIdEntidad must hold an integer, and
                // each combo value is either an id or the "-1" placeholder.
                quotation.IdEntidad = int.Parse(txtIdEntidad.Value);
                quotation.IdProveedorTransporte = int.Parse(cboProveedorTransporte.SelectedValue);
                quotation.IdEquipo = int.Parse(cboEquipo.SelectedValue);
                quotation.IdTipoCarga = int.Parse(cboTipoCarga.SelectedValue);
                quotation.IdUC = int.Parse(cboUC.SelectedValue);
                quotation.IdTipoRuta = int.Parse(cboTipoRuta.SelectedValue);
                quotation.IdServicio = int.Parse(cboTipoServicio.SelectedValue);
                quotation.IdMoneda = int.Parse(cboMoneda.SelectedValue);
                quotation.IdContrato = int.Parse(cboContrato.SelectedValue);
                quotation.NumReferencia = txtNumReferencia.Text.Trim();
                quotation.Activo = chkActivo.Checked;
                quotation.Valida = chkValida.Checked;
                // The author login comes from Session["Login"].
                quotation.CreadoPor = Session["Login"].ToString();
                if( Costs.Count > 1 ) { //Si es mas de uno se tiene la certeza de que los datos son reemplazados con los del primer elemento,
                                      //pero solo en la base de datos, no en la capa de presentación
                    Costs.ForEach( c => { c.IdServicio = Costs[ 0 ].IdServicio; c.IdAnexo = Costs[ 0 ].IdAnexo; } );
                }
                quotation.Costos = Costs;
                quotation.Surcharges = Surcharges;

                TabuladorBLL tabBLL = new TabuladorBLL( li );
                // Insert returns the new id, which is stored in IdQuotation and then written to
                // every cost and surcharge item in the lists. On update, the items get the
                // existing id before the call.
                if( quotation.IdTabulador <= 0 ) {
                    quotation.IdTabulador = IdQuotation = tabBLL.Insert( quotation );
                    Costs.ForEach( c => c.IdTabulador = IdQuotation );
                    Surcharges.ForEach( s => s.IdTabulador = IdQuotation );
                } else {
                    Costs.ForEach( c => c.IdTabulador = IdQuotation );
                    Surcharges.ForEach( s => s.IdTabulador = IdQuotation );
                    tabBLL.UpdateQuotationAndCosts( quotation );
                }
                // The saved active flag now controls later row binding and the editing buttons.
                hdnActive.Value = chkActivo.Checked.ToString();
                btnAplicar.Enabled = chkActivo.Checked;
                btnAgregarCargoExtra.Enabled = chkActivo.Checked;

                // After a save with a blank reference number, the new quotation id is shown in the
                // reference number box, which then becomes read-only.
                if (txtNumReferencia.Text.Trim() == string.Empty) txtNumReferencia.Text = IdQuotation.ToString();
                txtNumReferencia.ReadOnly = true;

                // A quotation that is valid now has the checkbox locked. Otherwise, when
                // IdUbicacion is supplied, the location's administrators are emailed an HTML
                // notice asking them to validate it.
                if (chkValida.Checked)
                {
                    chkValida.Enabled = false;
                }
                else
                {
                    int IdUbicacion = int.MinValue;

                    if (Request.QueryString["IdUbicacion"] != null)
                    {
                        IdUbicacion = int.Parse(Request.QueryString["IdUbicacion"]);
                        // The message embeds the site address from the DirSitio app setting, the
                        // current user's name and the reference number.
                        string html = "<img src='" + ConfigurationSettings.AppSettings["DirSitio"].ToString() + "Imagenes/STbanner.jpg' width='1000' height='105' >" +
                                 "<font face='Verdana' color='#1f4f73'>" +
                                 "<p>" + LocRM.GetString("ElUsuario") + ": " + User.Identity.Name + " " + LocRM.GetString("GeneroTabulador") + " <b>" + txtNumReferencia.Text + "</b> " + LocRM.GetString("en") + " <A href='" + ConfigurationSettings.AppSettings["DirSitio"].ToString() + "' target='blank'>Supply Track</A>. " + LocRM.GetString("IngresarParaValidar") + "</font>" +
                                 "<p><font face='Verdana' color='#1f4f73' size='1'>(" + LocRM.GetString("CorreoAutomatico") + ")</font></p>";

                        DataTable dtAdministradores = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connectionString, IdUbicacion).Tables[0];

                        string strMail = string.Empty;
                        // Joins all administrator addresses with commas and removes the trailing
                        // comma; for example, "a,b," becomes "a,b". No mail is sent when there are
                        // no addresses.
                        for (int i = 0; i <= dtAdministradores.Rows.Count - 1; i++)
                        {
                            strMail = strMail + dtAdministradores.Rows[i]["email"].ToString() + ",";
                        }
                        if (strMail.Length > 1) strMail = strMail.Substring(0, strMail.Length - 1);
                        if (strMail != string.Empty) MELTEMEX.SupplyTrack.Clases.clsEmail.EnviarMasivo(ConfigurationSettings.AppSettings["SMTPServer"], "admin@company.example", strMail, LocRM.GetString("Tabulador"), html, "");
                    }
                }

                // In popup mode, the result goes back to the opener. With ctrlUpdate, the opener
                // gets a postback whose argument holds the id, the IdEquipo query value, a random
                // number and IdPackingList. Otherwise the CtlRetorno field in the opener's first
                // form receives the id and that form is submitted.
                if (Request.QueryString["CtlRetorno"] != null)
                {
                    if (Request.QueryString["ctrlUpdate"] != null)
                    {
                        // Query values are JavaScript-string encoded before they go into the
                        // script. This branch also needs an IdEquipo query value, because ToString
                        // is called on it.
                        ScriptManager.RegisterStartupScript(udpPage, GetType(), "Update", "window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctrlUpdate"].ToString()) + "','" + IdQuotation + "," + HttpUtility.JavaScriptStringEncode(Request.QueryString["IdEquipo"].ToString()) + ",'+ Math.random().toString()+'," + HttpUtility.JavaScriptStringEncode(Request.QueryString["IdPackingList"]) + "');window.close();", true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(udpPage, GetType(), "my", "thisForm = window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "'].value=" + IdQuotation + ";thisForm = window.opener.document.forms[0].submit();window.close();", true);
                    }
                }
                else if (Request.QueryString["controlClientId"] != null)
                {

                    // With controlClientId, the opener gets a postback for that control with the
                    // id as its argument, and the window closes.
                    ScriptManager.RegisterStartupScript(udpPage, GetType(), DateTime.Now.ToString(), "window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()) + "'," + IdQuotation + "); window.close();", true);
                }
                else
                {
                    // When there is no opener to return to, all three sections stay expanded after
                    // the save.
                    txtDesplegarTab.Value = "1";
                    txtDesplegarRutas.Value = "1";
                    txtDesplegarCostos.Value = "1";
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        private void grdRuta_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only item and alternating item rows contain the custPuerto validator, so header
                // and footer rows are skipped.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    ((CustomValidator)e.Item.FindControl("custPuerto")).ErrorMessage = LocRM.GetString("reqRequerido");
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        protected void custProveedor_ServerValidate( object source, ServerValidateEventArgs args ) {
            // A transport provider is required when the quotation belongs to the user's own entity
            // or is marked valid; otherwise any choice, including the placeholder, passes.
            if( txtIdEntidad.Value == Session[ "IdEntidad" ].ToString() || chkValida.Checked)
                args.IsValid = cboProveedorTransporte.SelectedValue != "-1";
            else args.IsValid = true;
        }

        protected void cuvHasta_ServerValidate( object source, ServerValidateEventArgs args ) {
            // The last cost row may leave its upper bound blank as an open range, while every
            // other row needs one. For example, with three rows, rows 0 and 1 are checked and row
            // 2 always passes.
            int rowIndex = ( ( source as Control ).NamingContainer as GridViewRow ).RowIndex;
            if( rowIndex == grdCostos.Rows.Count - 1 ) args.IsValid = true;
            else args.IsValid = args.Value.Trim() != string.Empty;
        }

        protected void custContrato_ServerValidate( object source, ServerValidateEventArgs args ) {
            // A contract is required only when the quotation belongs to the user's own entity and
            // that entity is the company itself.
            if( txtIdEntidad.Value == Session[ "IdEntidad" ].ToString() && Session[ "IdCompania" ].ToString() == Session[ "IdEntidad" ].ToString() )
                args.IsValid = cboContrato.SelectedValue != "-1";
            else args.IsValid = true;
        }

        protected void custTiempoTransito_ServerValidate( object source, ServerValidateEventArgs args ) {
            double value;
            // Needs a positive number and a chosen time unit; for example, "2.5" with "D" passes,
            // while "0" or a missing unit fails.
            args.IsValid = double.TryParse( txtTiempoTransito.Text.Trim(), out value ) && value > 0 && cboUMTiempo.SelectedValue != "-1";
        }
        

        private void Restricciones()
        {
            // Without role "872", the page stays viewable but every save and add button is
            // disabled.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("872"))
            {
                lnkSiguienteTab.Enabled = false;
                btnNuevo.Disabled = true;
                btnAplicar.Enabled = false;
                btnAgregarCargoExtra.Enabled = false;
                btnAgregarRango.Enabled = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("873"))
            {
                // Without role "873", the user is redirected; Response.Redirect ends the request
                // here, so no later setup runs.
                Response.Redirect("noacceso.aspx?OcultarMenu=1");
            }
        }

        protected void cboTipoUnidadMedida_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new unit type reloads its units with nothing preselected and re-applies the
                // range and grid rules in CargarComboUC.
                CargarComboUC(int.Parse(cboTipoUnidadMedida.SelectedValue),-1);
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Builds the surcharge type list. Its codes "T", "P" and "C" are the codes that
        /// CostoServicio uses to turn a surcharge cost into an amount.
        /// </summary>
        public DataTable dtTiposCargo()
        {
            //Tipos de Carga
            DataTable dtTipos = new DataTable();
            DataColumn c = new DataColumn();
            c.DataType = System.Type.GetType("System.String");
            c.ColumnName = "Clave";
            dtTipos.Columns.Add(c);

            c = new DataColumn();
            c.DataType = System.Type.GetType("System.String");
            c.ColumnName = "Nombre";
            dtTipos.Columns.Add(c);

            try
            {
                DataRow drTipo = dtTipos.NewRow();
                drTipo["Clave"] = "T";
                drTipo["Nombre"] = LocRM.GetString("Total");
                dtTipos.Rows.Add(drTipo);

                drTipo = dtTipos.NewRow();
                drTipo["Clave"] = "P";
                drTipo["Nombre"] = "%";
                dtTipos.Rows.Add(drTipo);

                drTipo = dtTipos.NewRow();
                drTipo["Clave"] = "C";
                drTipo["Nombre"] = LocRM.GetString("PorDistancia");
                dtTipos.Rows.Add(drTipo);

            }
            catch (SupplyTrackValidationException stv)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }

            return dtTipos;


        }

        protected void cboCargoExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The row is found through the combo's naming container, so the handler works for
                // whichever surcharge row raised it.
                DropDownList ddl = (DropDownList)sender;
                GridViewRow row = ddl.NamingContainer as GridViewRow;
                DropDownList cboAnexos = ( DropDownList ) row.FindControl( "cboAnexo" );
                DropDownList cboPais = ( DropDownList ) row.FindControl( "cboPais" );
                // Countries are reloaded for the new service with none selected.
                CargarPaises(cboPais, int.Parse(ddl.SelectedValue),-1);

                // CargarCombo always inserts the placeholder, so a count of one means the query
                // returned no countries. In that case, with a real service chosen, the current
                // rate is looked up with country -1.
                if (cboPais.Items.Count == 1 && ddl.SelectedValue != "-1") {//Cuando solo hay un país en donde aplica el cargo extra
                    CargaCostoServicio(int.Parse(ddl.SelectedValue), -1, row);
                }
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        protected void cboServicio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddl = (DropDownList)sender;
                GridViewRow row = ddl.NamingContainer as GridViewRow;
                DropDownList cboAnexo = (DropDownList)row.FindControl("cboAnexo");
                // The row's annex list is rebuilt with no annex selected.
                CargarAnexos(cboAnexo, int.Parse(ddl.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException stv)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }


        protected void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddl = (DropDownList)sender;
                GridViewRow row = ddl.NamingContainer as GridViewRow;
                DropDownList cboCargoExtra = (DropDownList)row.FindControl("cboCargoExtra");

                // With both service and country known, the current rate is written into the row.
                CargaCostoServicio(int.Parse(cboCargoExtra.SelectedValue),
                                           int.Parse(ddl.SelectedValue) , row);
            }
            catch (SupplyTrackValidationException stv)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Carga el combo de Anexos.
        /// </summary>
        /// <param name="cbo">Control que se va a cargar.</param>
        /// <param name="idServicio">idServicio.</param>
        /// <param name="idAnexo">idAnexo.</param>
        private void CargarAnexos(DropDownList cbo, int idServicio, int idAnexo)
        {

            // The login is built from session values rather than getLoginInfo, and the finder asks
            // for active annexes of type "TRANSPORT" in the session culture.
            LoginInfo dataLogin = new LoginInfo();
            dataLogin.IdCompany = int.Parse(Session["IdCompania"].ToString());
            dataLogin.Culture = Session["culture"].ToString() ;
            dataLogin.Login = Session["Login"].ToString();

            CatalogFinder finder = new CatalogFinder();
            finder.Activo = true;
            finder.Culture = dataLogin.Culture;
            finder.AnnexType = "TRANSPORT";

            CatAnnexeBLL bll = new CatAnnexeBLL(dataLogin);
            IList<CatAnnexe> data = bll.Select( finder );

            CargarCombo(cbo, data, "Name", "IdCatalog", "Name", idAnexo.ToString(), true);
        }

        /// <summary>
        /// Carga el combo de Paises los cuales aplican al servicio seleccionado.
        /// </summary>
        /// <param name="cbo">Control que se va a cargar.</param>
        /// <param name="idServicio">Servicio seleccionado.</param>
        /// <param name="idPais">PAis seleccionado</param>
        private void CargarPaises(DropDownList cbo, int idServicio, int idPais)
        {
            // With no service, only the placeholder is left; otherwise the countries linked to the
            // service are listed with idPais selected.
            if (idServicio == -1)
            {
                cbo.Items.Clear();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                cbo.SelectedValue = "-1";
            }
            else
            {
                LoginInfo dataLogin = getLoginInfo();
                CatalogFinder finder = new CatalogFinder();
                finder.IdService = idServicio;
                

                CatCountryBLL bll = new CatCountryBLL(dataLogin);
                IList<CatCountry> data = bll.Select( finder );

                CargarCombo(cbo, data, "Name", "IdCatalog", "Name", idPais.ToString(), true);
            }
        }

        /// <summary>
        /// Calculatea el costo de acuerdo al tipo de cargo extra : T(Total),P(Porciento),C(CostoXDistancia)
        /// </summary>
        /// <param name="costoFlete"></param>
        /// <param name="costo">Costo</param>
        /// <param name="tipo">T,P,C</param>
        /// <returns></returns>
        private decimal CostoServicio(decimal costoFlete, decimal costo, string tipo)
        {
            // Turns a surcharge cost into an amount by type. "P" is a percentage of the freight,
            // "T" is the cost itself and "C" is the cost times the converted distance, while any
            // other code, including "-1", gives 0. For example, freight 2000 with cost 5 and "P"
            // gives 100, and cost 3 with "C" and a distance of 62.10 gives 186.30.
            decimal servicioCosto = 0;

            switch (tipo)
            {
                case "P":
                    servicioCosto = costoFlete * costo / 100;
                    break;
                case "T":
                    servicioCosto = costo;
                    break;
                case "C":
                    // Parses the N2 text of the distance label under the current culture.
                    servicioCosto = costo * decimal.Parse(lblDistanciaUMTabulador.Text);
                    break;
            }

            return servicioCosto;
        }

        /// <summary>
        /// Consulta el costo actual que aplica para un cargo extra, y lo pone en la caja de texto.
        /// </summary>
        /// <param name="idServicio">Id de Cargo Extra</param>
        /// <param name="idPais">Id del país.</param>
        /// <param name="row">Fila de grdCargosExtra.</param>
        private void CargaCostoServicio(int idServicio, int idPais, GridViewRow row)
        {
            DateTime Fecha;
            // The rate date is the calendar date, or today when no date has been set.
            if (cldOrderDate.SelectedDate == DateTime.MinValue ) Fecha = DateTime.Today;
            else Fecha = cldOrderDate.SelectedDate;

            LoginInfo dataLogin = getLoginInfo();
            ServiceRateFinder finder = new ServiceRateFinder();
            finder.IdService = idServicio;
            finder.IdCountry = idPais;
            // The rate lookup also filters by the selected equipment, which int.Parse reads from
            // the combo.
            finder.IdEquipment = int.Parse( cboEquipo.SelectedValue );
            finder.CurrentDate = Fecha;


            ServiceRateBLL bll = new ServiceRateBLL(dataLogin); 
            IList<ServiceRate> data = bll.SelectCurrentServiceRate( finder );

            TextBox txtCosto = ( TextBox )row.FindControl( "txtCargoExtra" );
            // When a rate is found, the first one fills the cost box and the type combo, falling
            // back to the placeholder for an unknown type; when none is found, the box is cleared.
            if (data.Count > 0)
            {
                txtCosto.Text = data[ 0 ].Cost.ToString();
                DropDownList cbo = ( DropDownList )row.FindControl( "cboTipo" );
                if (cbo.Items.FindByValue(data[ 0 ].Type) == null) cbo.SelectedValue = "-1";
                else cbo.SelectedValue = data[ 0 ].Type;
            }else
            {
                txtCosto.Text = "";
            }
        }

        protected void btnCalcularTotal_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures typed values, recomputes surcharge totals and totals, then rebinds both
                // grids so the values show again.
                updateCurrentCostValues();
                updateCurrentSurchargesValues();
                CalcularTotal();
                grdCostos.DataBind();
                grdCargosExtra.DataBind();
            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        #endregion

        #endregion

        #region Total Calculations
        /// <summary>
        /// Calculates the cost of the quotation according to the adjustment type (date or distance)
        /// </summary>
        /// <returns>The value of the cost</returns>
        private decimal calculateFreightCost() {
            // Only with range type None is the first row's cost used as the freight; with Per or
            // Flat ranges the freight stays 0. For the "D" code it is then multiplied by the
            // converted distance; for example, a cost of 2.5 with a distance of "120.00" gives
            // 300.
            decimal value = 0;
            if( CurrentCostRangeType == CostRangeType.None && Costs.Count > 0 ) {
                value = Costs[ 0 ].Costo;
            }
            switch( ViewState[ "TipoUM" ].ToString() ) {
                case "D":
                    value = value * decimal.Parse( lblDistanciaUMTabulador.Text );
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Adds all the values associated to the surcharges
        /// </summary>
        /// <returns>The value with the surcharge cost</returns>
        private decimal calculateSurchargesTotal() {
            // Sums the stored Total of each surcharge, which only changes when
            // updateCurrentSurchargesValues runs.
            return Surcharges.Sum( s => s.Total );
        }

        private void CalcularTotal()
        {
            try
            {
                decimal CostoFlete = calculateFreightCost();

                decimal CostoCargosExtra = calculateSurchargesTotal();

                // Numeric totals are shown only for distance and other units. For weight or
                // volume, the freight and grand total show a localized "pending" text, and the
                // surcharge figure gets the same suffix.
                if (ViewState[ "TipoUM" ].ToString() == "D" || ViewState[ "TipoUM" ].ToString() == "O")
                {
                    lblTotalFlete.Text = CostoFlete.ToString("N2");
                    lblTotalCargosExtra.Text = CostoCargosExtra.ToString("N2");
                    lblTotal.Text = (CostoFlete + CostoCargosExtra).ToString("N2");
                }
                else
                {
                    lblTotalFlete.Text = LocRM.GetString("Pendiente");
                    lblTotalCargosExtra.Text = CostoCargosExtra.ToString("N2") + " + " + LocRM.GetString("Pendiente");
                    lblTotal.Text = LocRM.GetString("Pendiente");
                }

            }
            catch (SupplyTrackValidationException stv)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(stv.Message);
                cust.IsValid = false;
            }
        }

        private void updateCurrentSurchargesValues() {
            decimal cost = 0;
            // The freight is computed once and shared by every row, so percentage surcharges all
            // use the same base.
            decimal servicoCosto = calculateFreightCost();
            for( int i = 0; i <= grdCargosExtra.Rows.Count - 1; i++ ) {
                // Copies each surcharge row back into Surcharges by index and recomputes its Total
                // from the row's type. The hdnID value is parsed with int.Parse, so every row must
                // carry a numeric id.
                Surcharges[ i ].IdServicio = int.Parse( ( ( DropDownList )grdCargosExtra.Rows[ i ].FindControl( "cboCargoExtra" ) ).SelectedValue );
                Surcharges[ i ].IdAnexo = int.Parse( ( ( DropDownList )grdCargosExtra.Rows[ i ].FindControl( "cboAnexo" ) ).SelectedValue );
                Surcharges[ i ].IdPais = int.Parse( ( ( DropDownList )grdCargosExtra.Rows[ i ].FindControl( "cboPais" ) ).SelectedValue );
                Surcharges[ i ].Tipo = ( ( DropDownList )grdCargosExtra.Rows[ i ].FindControl( "cboTipo" ) ).SelectedValue;
                if( decimal.TryParse( ( ( TextBox )grdCargosExtra.Rows[ i ].FindControl( "txtCargoExtra" ) ).Text, out cost ) )
                    Surcharges[ i ].Costo = cost;
                Surcharges[ i ].Total = CostoServicio( servicoCosto, cost, Surcharges[ i ].Tipo );
                Surcharges[ i ].Id = int.Parse((grdCargosExtra.Rows[i].FindControl("hdnID") as HiddenField).Value);
            }
        }

        #endregion
        #endregion
    }

}
