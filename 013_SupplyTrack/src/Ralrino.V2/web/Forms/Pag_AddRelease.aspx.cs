/*
 * Code-behind for the page that creates, shows and edits a release, whose type comes from
 * ReleaseType: 'P' for purchase, 'S' for sales, and any other value titled as a reshipment
 * release. On the first request Page_Load checks security, fills dropdowns and filters, and sets
 * which location and order types the search controls accept. It then either loads an existing
 * release or prepares a new one, prefilled from an order item or a release configuration when one
 * is given. The Validated and Cleared handlers of the supplier, customer, origin, destination,
 * order and order item controls fill the summary labels, pass the chosen entity and location ids
 * into the order controls' FilterParameters, and clear selections that no longer match. Permission
 * flags and a few values are kept in ViewState so they survive postbacks, and each postback is
 * dispatched by inspecting the event target.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Reflection;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using DrameTec.Calendar2;
using SupplyTrack.WEB.UserControls;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.WEB.Reportes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SupplyTrack.WEB.Facades;
using Brimelor.TalmeRo.WS2010;
using Brimelor.TalmeRo;
using Brimelor.TalmeRo.Entities;
using Brimelor.Shared.Messages;
using Brimelor.Shared.Messages.ECU;
using Brimelor.Shared.Messages.Facades.TalmeRo2010;
using Brimelor.TalmeRo.Services;
using SupplyTrack.BLL.Helpers;
using BrimelorD.Logic;
using Brimelor.Shared.Enums;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        /// <summary>
        /// Builds the text "date - remarks" from the first historical status record returned for
        /// the release criteria with Flag set, formatted with the application's date-time format.
        /// Returns an empty string when no record comes back.
        /// </summary>
        private string GetStatus(int idRelease)
        {
            ReleaseHistoricalStatusBLL historicalStatusBLL = new ReleaseHistoricalStatusBLL(getLoginInfo());
            Objects.RelFinder criteria = new Objects.RelFinder();
            criteria.Flag = true;
            criteria.MainId = IdRelease;
            // Only element zero is used, so whatever order Select returns decides which status is
            // shown; Date.Value assumes that record has a date.
            IList<Objects.ReleaseHistoricalStatus> releaseHisHistoricalStatusList = historicalStatusBLL.Select(criteria);
            string status = string.Empty;
            if (releaseHisHistoricalStatusList.Count > 0)
                status = releaseHisHistoricalStatusList[0].Date.Value.ToString(Resources.SupplyTrack.DateTimeFormat) + " - " + releaseHisHistoricalStatusList[0].Remarks;
            return status;
        }

        /// <summary>
        /// Returns the Accumulated value of the last entry in ReleaseEvents, or zero when the list
        /// is empty. For example, entries with accumulated 100, 250 and 400 give 400.
        /// </summary>
        protected decimal TotalEventAccumulated
        {
            get
            {
                IList<ReleaseDetail> releasesDetails = ReleaseEvents;
                return (releasesDetails.Count > 0 ? releasesDetails[releasesDetails.Count - 1].Accumulated : 0.0M);
                
            }
        }

        /// <summary>
        /// Reads its value back from the label text rather than from a stored field, so the label
        /// is the only place this quantity lives.
        /// </summary>
        protected decimal QuantityPerPackage
        {
            get {
                decimal package;
                // When the label shows the NotDefined resource text, TryParse fails and package
                // stays 0, which matches the setter writing NotDefined for zero.
                decimal.TryParse(lblQuantityPerPackage.Text, out package);
                return package; 
            }
            // Zero is shown as NotDefined and any other value with three decimals. For example,
            // 12.5 is displayed as "12.500", and the getter parses it back to 12.5.
            set { lblQuantityPerPackage.Text = (value == 0 ? Resources.SupplyTrack.NotDefined : value.ToString("N3")); }
        }

        /// <summary>
        ///Indica si se puede cambiar la configurac贸n de la liberaci贸n 
        /// </summary>
        protected bool AllowChangingConfiguration
        {
            // Defaults to true when nothing has been stored in ViewState yet, so configuration
            // changes are allowed until something sets this to false.
            get { return (bool)(ViewState["AllowChangingConfiguration"] ?? true); }
            set { ViewState["AllowChangingConfiguration"] = value; }
        }

        protected bool FillOrderFromDetail
        {
            // Read by soiOrderItem_Validated, which then validates the parent order, and by
            // soOrder_Validated, which skips opening the order-detail search popup while this is
            // true.
            get { return this.fvg; }
            set { this.fvg = value; }
        }

        /// <summary>
        ///Indica si se toman los valores seleccionados de la orden de entrada, para rellenar los datos de la liberaci贸n, la propiedad se encarga deleer y almcenar el estado del ViewState
        /// </summary>
        protected bool FillLocationsFromOrder
        {
            // Read by soOrder_Validated to decide whether supplier, customer, destination, order
            // item filter and max date are taken from the selected order.
            get { return this.fvh; }
            set { this.fvh = value; }
        }

        protected bool UpdateConfigurationWhenOrderItemChanges
        {
            // When true, soiOrderItem_Validated recalculates the current release configuration
            // each time a new order item is validated.
            get { return this.fvi; }
            set { this.fvi = value; }
        }

        /// <summary>
        ///Indica si el usuario puede aplicar de forma manual el proceso de aotorizaci贸n
        /// </summary>
        protected bool UserCanApply
        {
            // Like the other permission flags below, this defaults to false when ViewState holds
            // no value, so a permission is denied until setSecuritySettings or other code grants
            // it.
            get { return (bool)(ViewState["UserCanApply"] ?? false); }
            set { ViewState["UserCanApply"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede eliminar una liberaci贸n
        /// </summary>
        protected bool UserCanDelete
        {
            get { return (bool)(ViewState["UserCanDelete"] ?? false); }
            set { ViewState["UserCanDelete"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede consultar liberaciones
        /// </summary>
        protected bool UserCanSearch
        {
            get { return (bool)(ViewState["UserCanSearch"] ?? false); }
            set { ViewState["UserCanSearch"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede editar la informaci贸n de los eventos
        /// </summary>
        protected bool UserCanEditEventInformation
        {
            get { return (bool)(ViewState["UserCanEditEventInformation"] ?? false); }
            set { ViewState["UserCanEditEventInformation"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede editar la informaci贸n de los eventos confirmados
        /// </summary>
        protected bool UserCanEditEventConfirmationInformation
        {
            get { return (bool)(ViewState["UserCanEditEventConfirmationInformation"] ?? false); }
            set { ViewState["UserCanEditEventConfirmationInformation"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede generar una nueva liberaci贸n cuándo no tiene pendientes
        /// </summary>
        protected bool UserCanGenerateNewRelease
        {
            get { return (bool)(ViewState["UserCanGenerateNewRelease"] ?? false); }
            set { ViewState["UserCanGenerateNewRelease"] = value; }
        }

        /// <summary>
        ///Indica si el usuario puede realizar la autorizaci贸n
        /// </summary>
        protected bool UserCanAuthorize
        {
            get { return (bool)(ViewState["UserCanAuthorize"] ?? false); }
            set { ViewState["UserCanAuthorize"] = value; }
        }

        protected bool OriginLocationCanReceive
        {
            // Defaults to true; slOriginLocation_Validated overwrites it with the CanReceive value
            // of the origin location read from the database.
            get { return (bool)(ViewState["OriginLocationCanReceive"] ?? true); }
            set { ViewState["OriginLocationCanReceive"] = value; }
        }

        protected List<ReleaseDetail> PendingAuthorizations
        {
            // When ViewState is empty the getter returns a new list without storing it, so items
            // added to that list are lost unless the list is assigned back through the setter.
            get { return (List<ReleaseDetail>)(ViewState["PendingAuthorizations"] ?? new List<ReleaseDetail>()); }
            // A null assignment is stored as an empty list, so the getter never returns null.
            set { ViewState["PendingAuthorizations"] = value ?? new List<ReleaseDetail>(); }
        }

        /// <summary>
        /// Switches to the popup master page when the query string has a PopUp key; in ASP.NET the
        /// master page can only be changed in PreInit, before the control tree is built.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["PopUp"] != null)
                this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
            base.OnPreInit(e);
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource manager is rebuilt on every request from the base name in the
            // AppStrings app setting.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            
            Objects.LoginInfo login = getLoginInfo();
            
            ReleaseBLL releaseBLL = new ReleaseBLL(login);
            
            try
            {
                lblErrors.Text = string.Empty;

                // Everything in this block runs only on the first request; later postbacks rely on
                // ViewState and on the control event handlers.
                if (!IsPostBack)
                {
                    ViewState.Add("Edition", false);
                    
                    // An existing release opened without a Tipo parameter is redirected to the
                    // same URL with the release's type appended. Response.Redirect ends the
                    // current request, so the code below runs on the redirected request instead.
                    if ((IdRelease > 0) && (Request.QueryString["Tipo"] == null))
                    {
                        Objects.Release release = new ReleaseBLL(login).Select(IdRelease);
                        Response.Redirect(Request.Url + "&Tipo=" + release.Type);
                    }
                    
                    // When setSecuritySettings returns false the user is sent to the no-access
                    // page; in popup mode OcultarMenu=1 is passed along.
                    if (!setSecuritySettings())
                        Response.Redirect("~/Formas/noacceso.aspx" + (PopUp ? "?OcultarMenu=1" : string.Empty));
                    
                    // The pre-packing button is hidden whenever the InvoiceCreatePrePackingList
                    // setting is true.
                    if ((new BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("InvoiceCreatePrePackingList")).BoolResult)
                    {
                        this.btnPrePacking.Visible = false;
                    }
                    // The upload button is shown only when the MostrarBotonCargarArchivo setting
                    // is true.
                    if ((new BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("MostrarBotonCargarArchivo")).BoolResult)
                    {
                        this.BtnUploadFile2.Visible = true;
                    }

                    if (IdRelease > 0)
                    {
                        // Points the exception control at this release; a 'P' release is filed as
                        // a purchase release and any other type, including 'R', as a sales
                        // release.
                        exception.IdDocument = IdRelease;
                        if (ReleaseType == 'P')
                        {
                            exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.PurchaseRelease.ToString();
                        }
                        else
                        {
                            exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.SalesRelease.ToString();
                        }
                        
                        // This call depends on two conditions together: the user must be allowed
                        // to edit confirmation information, and the InvoiceCreatePrePackingList
                        // setting must be false.
                        if (UserCanEditEventConfirmationInformation && !(new BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("InvoiceCreatePrePackingList")).BoolResult)
                            validatePackages();
                    }

                    // The time unit dropdown starts with an "all items" entry valued -1, followed
                    // by hours, days and weeks with the codes H, D and W.
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Hours, "H"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Days, "D"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Weeks, "W"));

                    loadDateFilters();
                    
                    if (IdRelease > 0)
                    {
                        trFilters.Visible = true;
                    }
                    
                    // Button visibility comes from the permission flags set by setSecuritySettings
                    // just above.
                    btnNew.Visible = UserCanApply;
                    btnSearch.Visible = UserCanSearch;
                    
                    // A session user of type "P" never gets the new button, even when UserCanApply
                    // is true.
                    if (Session["Tipo"].ToString() == "P")
                        btnNew.Visible = false;
                    
                    if (Request.QueryString["PopUp"] != null)
                        btnClose.Visible = true;
                    
                    // Page title and heading follow the release type: 'P' for purchase, 'S' for
                    // sales, and any other value for reshipment.
                    Page.Title = h1Title.InnerText = (ReleaseType == 'P' ? Resources.SupplyTrack.PurchaseRelease : 
                        (ReleaseType == 'S' ? Resources.SupplyTrack.SalesRelease : Resources.SupplyTrack.ReshipmentRelease));
                    aViewChangeConfiguration.InnerText = Resources.SupplyTrack.NoSuitableConfigurations;
                    lblQuantityPerPackage.Text = Resources.SupplyTrack.NotDefined;
                    lblSummaryPartText.Text = (ReleaseType == 'P' ? Resources.SupplyTrack.Part : 
                        (ReleaseType == 'S' ? Resources.SupplyTrack.Model : Resources.SupplyTrack.PartModel)) + ":";
                    
                    // For a purchase release the supplier side searches suppliers and the customer
                    // side searches the company; for sales this is reversed with the company and
                    // customers; other types allow every location type.
                    slSupplier.Type = (ReleaseType == 'P' ? SupplyTrackLocationType.Supplier : 
                        (ReleaseType == 'S' ? SupplyTrackLocationType.Company : SupplyTrackLocationType.All));
                    slCustomer.Type = (ReleaseType == 'P' ? SupplyTrackLocationType.Company : 
                        (ReleaseType == 'S' ? SupplyTrackLocationType.Customer : SupplyTrackLocationType.All));
                    // The order and order item controls get the same order type, so both searches
                    // are limited to purchase orders, sale orders or all orders together.
                    soiOrderItem.Type = soOrder.Type  = (ReleaseType == 'P' ? SupplyTrackOrderType.Purchase : 
                        (ReleaseType == 'S' ? SupplyTrackOrderType.Sale : SupplyTrackOrderType.All));
                    
                    setFilterParameters();

                    // A session user of type "P" viewing a purchase release, or of type "L"
                    // viewing a sales release, gets the supplier or customer search filtered by
                    // their own login.
                    if (Session["Tipo"].ToString() == "P" && ReleaseType == 'P')
                        slSupplier.FilterParameters["Login"] = Session["Login"].ToString();
                    else if (Session["Tipo"].ToString() == "L" && ReleaseType == 'S')
                        slCustomer.FilterParameters["Login"] = Session["Login"].ToString();

                    // The invalid-date message is an error image whose title holds the localized
                    // InvalidValue text.
                    mevMaxDate.InvalidValueMessage = "<img src=\"../../Recursos/Imagenes/Campore2.gif\" class=\"ImagenError\" title=\"" + Resources.SupplyTrack.InvalidValue + "\"/>";
                    // Leaving the date textbox calls a client script that copies the typed value
                    // into the calendar, using the resource date format.
                    txtMaxDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," +
                        calMaxDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
     
                    int idLocation;
                    
                    // The session company fills the company side of the release: the customer for
                    // a purchase and the supplier for a sale. A failed parse leaves 0, so nothing
                    // is filled.
                    int.TryParse(Session["IdCompania"].ToString(), out idLocation);
                    
                    if (ReleaseType == 'P')
                    {
                        if (idLocation > 0)
                            slCustomer.ValidateByEntityAndFill(idLocation);
                    }
                    else if (ReleaseType == 'S')
                    {
                        if (idLocation > 0)
                            slSupplier.ValidateByEntityAndFill(idLocation);
                    }
                    
                    // The same variable is reused for the session entity, which fills the user's
                    // own side: the supplier for "P" users on purchase or 'R' releases, and the
                    // customer for "L" users on sales or 'R' releases.
                    int.TryParse(Session["IdEntidad"].ToString(), out idLocation);
                    
                    if ((Session["Tipo"].ToString() == "P") && ((ReleaseType == 'P') || (ReleaseType == 'R')))
                    {
                        if (idLocation > 0)
                            slSupplier.ValidateByEntityAndFill(idLocation);
                    }
                    else if ((Session["Tipo"].ToString() == "L") && ((ReleaseType == 'S') || (ReleaseType == 'R')))
                        slCustomer.ValidateByEntityAndFill(idLocation);
                    
                    loadCarrier();
                    loadCauses();
                    loadCauseFactor();
                    
                    lblDate.Text = DateTime.Now.ToString(Resources.SupplyTrack.DateFormat);
                    
                    // Both accumulated totals and the total quantity start at zero before any
                    // release or order item is loaded.
                    InitialAccumulated = FinalAccumulated = 0.0M;
                    lblTotalQuantity.Text = (0.0M).ToString("N3");
                    // An existing release is loaded with the date filter taken from DateFilter,
                    // and the event management popup opens for that release id.
                    if (IdRelease > 0)
                    {
                        FilterDate = DateFilter();
                        loadRelease(false);
                        
                        btnEventManagement.Visible = true;
                        btnEventManagement.OnClientClick = "javascript:var w =window.open('Pag_EventManagement.aspx?MasterType=pop&IdRelease="
                        + IdRelease + " ',null,'width=1000,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes'); return false;";
                    }
                    else
                    {
                        // A new release starts with the exception control hidden and empty firm
                        // and forecast event lists.
                        exception.Hide = true;
                        FirmEvents = new List<ReleaseDetail>();
                        ForecastEvents = new List<ReleaseDetail>();
                        
                        if (IdOrderItem > 0)
                        {
                            // Both flags are raised only for the duration of this call, so the
                            // Validated handlers read them as true: the order item handler
                            // validates its parent order, and the order handler fills locations
                            // without opening the search popup. Resetting them afterwards keeps
                            // user-driven selections from taking these paths.
                            FillLocationsFromOrder = true;
                            FillOrderFromDetail = true;
                            soiOrderItem.ValidateAndFill(IdOrderItem);
                            FillLocationsFromOrder = FillOrderFromDetail = false;
                        }
                        else if (IdReleaseConfiguration > 0)
                        {
                            // A release configuration id in the request is applied directly when
                            // no order item id is given.
                            updateCurrentReleaseConfiguration(IdReleaseConfiguration, true);
                        }
                        
                        // The event grids are bound after the prefill, so they reflect whatever
                        // the order item or configuration set up.
                        bindEventsGrids();
                    }
                    
                    // Previous release events are hidden unless the request names a previous
                    // release.
                    if (IdPreviousRelease <= 0)
                        hidePreviousReleaseEvents(true);
                    
                    tzcDate.idCompany = getLoginInfo().IdCompany;
                    tzcDate.idSecondaryLocation = slOriginLocation.ObjectId;

                    // A session user of type "P" opening an existing purchase release has a review
                    // recorded for it on the first request.
                    if (Session["Tipo"].ToString() == "P" && ReleaseType == 'P' && IdRelease > 0)
                    {
                        
                        releaseBLL.AddReleaseReview(IdRelease);
                    }
                }
                
                // Runs on every request, including postbacks.
                VariationCalculated();

                // The exception control is hidden for every request unless the login in the
                // session has the security role with that code, overriding the earlier setup.
                if (!(new SecurityBLL((SupplyTrack.Objects.LoginInfo)(Session["objLoginInfo"]))).IsInRole("1273"))
                {
                    exception.Hide = true;
                }

                // The release is reloaded when the posting control's name contains btnFinalConfirm
                // or Packages and the user may edit confirmation information.
                if (Request.Params[postEventSourceID] != null && (Request.Params[postEventSourceID].Contains("btnFinalConfirm") || Request.Params[postEventSourceID].Contains("Packages")) && UserCanEditEventConfirmationInformation)
                {
                    loadRelease(false);
                }
                // A postback from btnAuthorizeFinal scores the supplier using the release built
                // from the current selection.
                if (Request.Params["__EVENTTARGET"] != null && Request.Params["__EVENTTARGET"].Contains("btnAuthorizeFinal"))
                {
                    SupplyTrack.Objects.Release release = new Objects.Release();
                    release = GetReleaseFromSelection();
                    SupplierPunctuation.PunctuateWithReleaseAuthorization(release);
                }

                // The RecoverFile argument is expected as "path|name" with "%" standing for
                // backslashes; without a "|" the second element is missing and indexing it throws.
                if (Request.Params["__EVENTTARGET"] != null && Request.Params["__EVENTTARGET"].Contains("RecoverFile"))
                {
                    string stParameters = Request.Params["__EVENTARGUMENT"].ToString();
                    string[] aParameters = stParameters.Split('|');
                    aParameters[0] = aParameters[0].Replace("%", @"\");
                    UploadFile(aParameters[0], aParameters[1]);
                }
             
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught and shown in the error label; any
                // other exception leaves this method uncaught.
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }        
        }

        private void validatePackages()
        {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(loginInfo);
            ReleaseBLL releaseBLL = new ReleaseBLL(loginInfo);
            IList<ReleaseDetail> pAccList = releaseDetailBLL.SelectReleaseDetailPendingPrePacking(IdRelease);
        }

        /// <summary>
        /// Binds the cause factor dropdown to the factors for module "RC" in the session culture,
        /// then appends an "all items" entry valued -1 and selects it.
        /// </summary>
        private void loadCauseFactor()
        {
            IList<CauseFactor> causesFactor = new List<CauseFactor>();
            CauseFactorDAL causefactorDAL = new CauseFactorDAL();
            CauseFactor causefactor = new CauseFactor();
            causefactor.Culture = Session["Culture"].ToString();
            causefactor.IdModule = "RC";
            causesFactor = causefactorDAL.Select(causefactor);
            DropDownCauseFactor.DataSource = causesFactor;

            DropDownCauseFactor.DataSource = causesFactor;
            DropDownCauseFactor.DataTextField = "description";
            DropDownCauseFactor.DataValueField = "IdCauseFactor";
            DropDownCauseFactor.DataBind();
            // The -1 entry is added after DataBind, because binding would otherwise replace items
            // added beforehand.
            DropDownCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            DropDownCauseFactor.SelectedValue = "-1";
        }

        /// <summary>
        /// On postbacks keeps the summary number equal to the release number textbox and refreshes
        /// the critical status.
        /// </summary>
        protected void udpSummary_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    if (lblSummaryNumber.Text != txtReleaseNumber.Text)
                        lblSummaryNumber.Text = txtReleaseNumber.Text;
                
                    SetCriticalStatus();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            } 
        }

        protected void slSupplier_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                int idEntidadOrden = -1;
                Objects.Ubicacion ubicacion = e.SupplyTrackObject;
                
                if ((e.Exception == null) && e.ObjectFound)
                {
                    // The summary shows the short name, or the legal name when the short name is
                    // blank after trimming.
                    lblSummarySupplier.Text = (ubicacion.NombreCorto.Trim() != string.Empty ? ubicacion.NombreCorto.Trim() : ubicacion.RazonSocial.Trim());
                    
                    // Works out which entity of the selected order stands on the supplier side:
                    // its supplier for 'P', its company for 'S', and for 'R' the supplier when the
                    // order is a purchase and the company when it is not.
                    if ((SupplyTrack.Objects.Generic)soOrder.SupplyTrackObject != null)
                    {
                        switch (ReleaseType)
                        {
                            case 'P': idEntidadOrden = soOrder.SupplyTrackObject.IdProveedor; break;
                            case 'S': idEntidadOrden = soOrder.SupplyTrackObject.IdCompania; break;
                            case 'R': idEntidadOrden = (soOrder.SupplyTrackObject.Compra ? soOrder.SupplyTrackObject.IdProveedor : soOrder.SupplyTrackObject.IdCompania); break;
                        }
                    }
                    // The order is cleared when it belongs to another entity. For example, in a
                    // purchase release whose order has IdProveedor 12, picking a supplier with
                    // entity 15 clears the order.
                    if ((SupplyTrack.Objects.Generic)soOrder.SupplyTrackObject != null && ubicacion.IdEntidad != idEntidadOrden)
                    {
                        soOrder.Clear();
                    }

                    // The supplier entity becomes the IdProveedor filter of both order searches;
                    // 'R' releases also filter by the supplier location.
                    soiOrderItem.FilterParameters["IdProveedor"] = soOrder.FilterParameters["IdProveedor"] = ubicacion.IdEntidad;
                    
                    if (ReleaseType == 'R')
                    {
                        soiOrderItem.FilterParameters["IdReleaseSupplierLocation"] = soOrder.FilterParameters["IdReleaseSupplierLocation"] = ubicacion.IdUbicacion;
                    }
                    
                    // With "same as supplier" checked, the origin is filled with this location
                    // unless it already holds it, and its validator is marked valid.
                    if (ckbSameAsSupplier.Checked && ubicacion.IdUbicacion != slOriginLocation.ObjectId)
                    {
                        slOriginLocation.Fill(ubicacion);
                        cmvOrigin.IsValid = true;
                    }

                    cmvSupplier.IsValid = true;
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void slCustomer_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                int idEntidadOrden = -1;
                Objects.Ubicacion ubicacion = e.SupplyTrackObject;
                
                if ((e.Exception == null) && e.ObjectFound)
                {
                    // Mirrors the supplier handler: the customer side of an order is its company
                    // for 'P', its supplier for 'S', and for 'R' it depends on whether the order
                    // is a purchase.
                    lblSummaryCustomer.Text = (ubicacion.NombreCorto.Trim() != string.Empty ? ubicacion.NombreCorto.Trim() : ubicacion.RazonSocial.Trim());
                    
                    if ((SupplyTrack.Objects.Generic)soOrder.SupplyTrackObject != null)
                    {
                        switch (ReleaseType)
                        {
                            case 'P': idEntidadOrden = soOrder.SupplyTrackObject.IdCompania; break;
                            case 'S': idEntidadOrden = soOrder.SupplyTrackObject.IdProveedor; break;
                            case 'R': idEntidadOrden = (soOrder.SupplyTrackObject.Compra ? soOrder.SupplyTrackObject.IdCompania : soOrder.SupplyTrackObject.IdProveedor); break;
                        }
                    }
                    if ((SupplyTrack.Objects.Generic)soOrder.SupplyTrackObject != null && ubicacion.IdEntidad != idEntidadOrden)
                    {
                        soOrder.Clear();
                    }

                    // The customer entity becomes the IdCliente filter of both order searches; 'R'
                    // releases also filter by the customer location.
                    soiOrderItem.FilterParameters["IdCliente"] = soOrder.FilterParameters["IdCliente"] = ubicacion.IdEntidad;
                    
                    if (ReleaseType == 'R')
                    {
                        soiOrderItem.FilterParameters["IdReleaseCustomerLocation"] = soOrder.FilterParameters["IdReleaseCustomerLocation"] = ubicacion.IdUbicacion;
                    }
                    
                    // With "same as customer" checked, the destination is filled with this
                    // location unless it already holds it.
                    if (ckbSameAsCustomer.Checked && ubicacion.IdUbicacion != slDestinationLocation.ObjectId)
                        slDestinationLocation.Fill(ubicacion);
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void slOriginLocation_Validated(object sender, SupplyTrack.WEB.UserControls.SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.Ubicacion> e)
        {
            try
            {
                Objects.Ubicacion ubicacion = e.SupplyTrackObject;
                
                if ((e.Exception == null) && e.ObjectFound)
                {
                    lblSummaryOrigin.Text = (ubicacion.NombreCorto.Trim() != string.Empty ? ubicacion.NombreCorto.Trim() : ubicacion.RazonSocial.Trim());
                    
                    if ((SupplyTrack.Objects.Generic)slSupplier.SupplyTrackObject == null || (slSupplier.ObjectId != slOriginLocation.ObjectId && ckbSameAsCustomer.Checked))
                    {
                        ckbSameAsCustomer.Checked = false;
                        slDestinationLocation.Enabled = true;
                    }
                    
                    // Only 'R' releases filter the order searches by origin location.
                    if (ReleaseType == 'R')
                        soiOrderItem.FilterParameters["IdReleaseOriginLocation"] = soOrder.FilterParameters["IdReleaseOriginLocation"] = ubicacion.IdUbicacion;

                    // The origin is read again from the database to get its CanReceive flag, which
                    // is then kept in ViewState for later postbacks.
                    Objects.Ubicacion uDB = new UbicacionBLL(getLoginInfo()).Select(slOriginLocation.ObjectId);
                    OriginLocationCanReceive = uDB.CanReceive;
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void slDestinationLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                Objects.Ubicacion ubicacion = e.SupplyTrackObject;
                
                if ((e.Exception == null) && e.ObjectFound)
                {
                    lblSummaryDestination.Text = (ubicacion.NombreCorto.Trim() != string.Empty ? ubicacion.NombreCorto.Trim() : ubicacion.RazonSocial.Trim());
                    
                    // For any type other than 'R', a destination different from the selected
                    // order's location shows a warning image without rejecting the choice.
                    if (ReleaseType != 'R' && (SupplyTrack.Objects.Generic)soOrder.SupplyTrackObject != null && ubicacion.IdUbicacion != soOrder.SupplyTrackObject.IdUbicacion)
                    {
                        imgDestinationWarning.Visible = true;
                    }
                    
                    // When no customer is selected, or the destination differs from the customer
                    // while "same as customer" is checked, the checkbox is cleared and the
                    // destination is made editable.
                    if ((SupplyTrack.Objects.Generic)slCustomer.SupplyTrackObject == null || (slCustomer.ObjectId != slDestinationLocation.ObjectId && ckbSameAsCustomer.Checked))
                    {
                        ckbSameAsCustomer.Checked = false;
                        slDestinationLocation.Enabled = true;
                    }
                    
                    // Only 'R' releases filter the order searches by destination location.
                    if (ReleaseType == 'R')
                        soiOrderItem.FilterParameters["IdReleaseDestinationLocation"] = soOrder.FilterParameters["IdReleaseDestinationLocation"] = ubicacion.IdUbicacion;
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void soOrder_Validated(object sender, SupplyTrack.WEB.UserControls.SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.Orden> e)
        {
            try
            {
                Objects.Orden order = e.SupplyTrackObject;
                string postScript = string.Empty;
                string urlFragment = string.Empty;
                
                if (e.Exception == null && e.ObjectFound)
                {
                    lblSummaryOrder.Text = order.NumeroOrden;
                    
                    if (FillLocationsFromOrder)
                    {
                        // Purchase releases and purchase orders take the supplier from the order's
                        // supplier location and the customer from its company location; sales
                        // orders use the reverse. Each control is refilled unless it already holds
                        // that id and the id is above 1.
                        if (ReleaseType == 'P' || order.Compra)
                        {
                            if (slSupplier.ObjectId <= 1 || slSupplier.ObjectId != order.IdUbicacionProveedor) slSupplier.ValidateAndFill(order.IdUbicacionProveedor);
                            if (slCustomer.ObjectId <= 1 || slCustomer.ObjectId != order.IdUbicacionCompania) slCustomer.ValidateAndFill(order.IdUbicacionCompania);
                        }
                        else if (ReleaseType == 'S' || !order.Compra)
                        {
                            if (slSupplier.ObjectId <= 1 || slSupplier.ObjectId != order.IdUbicacionCompania) slSupplier.ValidateAndFill(order.IdUbicacionCompania);
                            if (slCustomer.ObjectId <= 1 || slCustomer.ObjectId != order.IdUbicacionProveedor) slCustomer.ValidateAndFill(order.IdUbicacionProveedor);
                        }

                        // The destination is filled from the order only when it is empty; a
                        // different destination is kept and flagged with the warning image.
                        if (ReleaseType != 'R' && slDestinationLocation.ObjectId < 1) slDestinationLocation.ValidateAndFill(order.IdUbicacion);
                        
                        if (ReleaseType != 'R' && slDestinationLocation.ObjectId > 0 && slDestinationLocation.ObjectId != order.IdUbicacion)
                        {
                            imgDestinationWarning.Visible = true;
                        }
                        
                        // An order item belonging to another order is cleared, and the order item
                        // search is then limited to this order.
                        if ((SupplyTrack.Objects.Generic)soiOrderItem.SupplyTrackObject != null && order.IdOrden != soiOrderItem.SupplyTrackObject.IdOrden)
                        {
                            soiOrderItem.Clear();
                        }
                        
                        soiOrderItem.FilterParameters["IdOrden"] = order.IdOrden;
                        // The max date calendar takes the order's final date, or DateTime.MinValue
                        // when the order has none; the first month shown falls back to today when
                        // there is no usable date.
                        calMaxDate.SelectedDate = (order.FechaFinal.HasValue ? order.FechaFinal.GetValueOrDefault() : DateTime.MinValue);
                        
                        if (order.FechaFinal.HasValue && order.FechaFinal != DateTime.MinValue)
                        {
                            calMaxDate.DateFirstMonth = order.FechaFinal.Value;
                            lblDeliveryDate.Text = order.FechaFinal.Value.ToString(Resources.SupplyTrack.DateFormat);
                        }
                        else
                        {
                            calMaxDate.DateFirstMonth = DateTime.Now;
                            lblDeliveryDate.Text = string.Empty;
                        }
                    }
                    
                    // When the order was chosen directly rather than reached from an order item, a
                    // startup script opens the order-detail search popup. 'R' releases pass the
                    // type 'A', and the current order item filters are passed too.
                    if (!FillOrderFromDetail)
                    {
                        urlFragment = soiOrderItem.GetPopUpParametersString();
                        
                        postScript += "window.open('./Pop_SearchOrderDetails.aspx?Type=" + (ReleaseType != 'R' ? ReleaseType : 'A') +
                            "&controlClientId=" + soiOrderItem.FindControl("ValidateButton").UniqueID + (urlFragment != string.Empty ? "&" + urlFragment : string.Empty) +
                            "', 'searchOrderDetails', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');";
                        
                        // The script key is the current time as text, so a registration in a
                        // different second gets a distinct key.
                        ScriptManager.RegisterStartupScript(udpOrderItem, this.GetType(), DateTime.Now.ToString(), postScript, true);
                    }
                    
                    btnViewOrder.Visible = true;
                    // The view-order button opens the order form as type "C" for a purchase order
                    // or "V" otherwise, and adds Menu=0 in popup mode.
                    btnViewOrder.Attributes["onclick"] = "window.location = '../../Formas/OrdenesCompra.aspx?TipoOrden=" + (order.Compra ? "C" : "V") + "&IdOrden=" + order.IdOrden.ToString() + (PopUp ? "&Menu=0'" : "'");
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.OrderNotFoundInRelease;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void soiOrderItem_Validated(object sender, SupplyTrack.WEB.UserControls.SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.OrdenDetalle> e)
        {
            try
            {
                Objects.OrdenDetalle orderDetail = e.SupplyTrackObject;
                
                if (e.Exception == null && e.ObjectFound)
                {
                    lblSummaryPart.Text = orderDetail.NumeroParte + " / " + orderDetail.Descripcion;
                    
                    // When reached from an order item selection, the parent order is validated as
                    // well, which in turn runs soOrder_Validated.
                    if (FillOrderFromDetail)
                        soOrder.ValidateAndFill(orderDetail.IdOrden);
                    
                    // The total quantity shows the order item's CantidadUMC with three decimals.
                    lblTotalQuantity.Text = orderDetail.CantidadUMC.ToString("N3");
                    
                    if (UpdateConfigurationWhenOrderItemChanges)
                    {
                        updateCurrentReleaseConfiguration(-1, false);
                    }
                    
                    // The initial accumulated value is calculated only for a new release that has
                    // no previous release; otherwise it keeps the value already set.
                    if (IdRelease <= 0 && IdPreviousRelease <= 0)
                        InitialAccumulated = CalculaAcumulateInicial();

                    lblSummarySupplierPartNumber.Text = orderDetail.NumeroParteXProveedor;
                }
                else
                {
                    if (e.Exception != null) lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblErrors.Text = Resources.Errors.OrderItemNotFoundInRelease;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Evento que ocurre cuando se elimina la informaci贸n del control.
        /// </summary> 
        protected void slSupplier_Cleared(object sender, EventArgs e)
        {
            try
            {
                lblSummarySupplier.Text = string.Empty;
                
                // When "same as supplier" is checked, clearing the supplier also clears a filled
                // origin.
                if (ckbSameAsSupplier.Checked && slOriginLocation.ObjectId > 0) slOriginLocation.Clear();
                
                // The supplier filter is reset to -1 on both order searches, and any selected
                // order is cleared, because it depended on the supplier.
                soOrder.FilterParameters["IdProveedor"] = soiOrderItem.FilterParameters["IdProveedor"] = -1;
                
                if (soOrder.ObjectId > 0) soOrder.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            } 
        }
    }
}
