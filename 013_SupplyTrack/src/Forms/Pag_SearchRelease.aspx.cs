using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Utils;
using System.Collections.Generic;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.Utils.Common;
using SupplyTrack.Utils.Constants;
#endif
using System.Resources;
using System.Reflection;


namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Releases Search Result Page
    /// </summary>
    public partial class Pag_SearchRelease : SupplyTrackPage
    {
        #region [Class Atributes]

        public ResourceManager LocRM;

        #endregion

        #region [Properties]

        /// <summary>
        ///  Tipo de liberación indicado en la consulta (P, S o R).
        /// </summary>
        protected char ReleaseType
        {
            get
            {
                char releaseType = (Request.QueryString["Tipo"] ?? "P").Trim()[0];

                switch (releaseType)
                {
                    case 'P':
                    case 'S':
                    case 'R': return releaseType;
                }

                return 'P';
            }
        }

        /// <summary>
        ///  Indica si el usuario puede buscar liberaciones.
        /// </summary>
        protected bool UserCanSearch
        {
            get { return (bool)(this.ViewState["UserCanSearch"] ?? false); }
            set { this.ViewState["UserCanSearch"] = value; }
        }

        /// <summary>
        ///  Indica si el usuario puede generar liberaciones.
        /// </summary>
        protected bool UserCanGenerateNewRelease
        {
            get { return (bool)(this.ViewState["UserCanGenerateNewRelease"] ?? false); }
            set { this.ViewState["UserCanGenerateNewRelease"] = value; }
        }
        #endregion

        /// <summary>
        /// Configura la página y despliega el listado de liberaciones.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            try
            {
                lblErrors.Text = string.Empty;

                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]); System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                if (!IsPostBack)
                {
                    LoginInfo objLoginInfo = getLoginInfo();
                    Page.Title = h1Title.InnerText = ReleaseType == 'P' ? Resources.SupplyTrack.PurchaseRelease :
                                        ReleaseType == 'S' ? Resources.SupplyTrack.SalesRelease :
                                        Resources.SupplyTrack.ReshipmentRelease;

                    searchSupplierLocation.Type = ReleaseType == 'P' ? SupplyTrackLocationType.Supplier :
                                                                                                ReleaseType == 'S' ?
                                                                                                SupplyTrackLocationType.Plant :
                                                                                                SupplyTrackLocationType.Freighter;
                    searchCustomerLocation.Type = ReleaseType == 'P' ? SupplyTrackLocationType.Plant :
                                                                                                ReleaseType == 'S' ?
                                                                                                SupplyTrackLocationType.Customer :
                                                                                                SupplyTrackLocationType.Freighter;
                    searchOrder.Type = ReleaseType == 'P' ? SupplyTrackOrderType.Purchase :
                                                                                                ReleaseType == 'S' ?
                                                                                                SupplyTrackOrderType.Sales :
                                                                                                SupplyTrackOrderType.Resources;
                    
                    searchPartModel.Type = ReleaseType == 'P' ? SupplyTrackSearchPartModelType.Purchase :
                                                                                    ReleaseType == 'S' ?
                                                                                    SupplyTrackSearchPartModelType.Sales :
                                                                                    SupplyTrackSearchPartModelType.Resources;
                    searchOrder.FilterParameters["Open"] = true;
                    searchPartModel.OptionPart(true);
                    setSecuritySettings();

                    if ((Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2") && ReleaseType == 'P')
                    {
                        searchSupplierLocation.FilterParameters["Login"] = objLoginInfo.Login;
                        btnNew.Visible = false;
                    }
                    else if (Session["Tipo"].ToString() == "L" && ReleaseType == 'S')
                        searchCustomerLocation.FilterParameters["Login"] = objLoginInfo.Login;

                    SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

                    if (Request.QueryString["Tipo"] == "P")
                    {
                        btnNew.Visible = objSecurity.IsInRole("1114");
                    }
                    else if (Request.QueryString["Tipo"] == "S")
                    {
                        btnNew.Visible = objSecurity.IsInRole("1121");
                    }
                    else
                    {
                        btnNew.Visible = objSecurity.IsInRole("1141");
                    }

                    LoadIncoterms();
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Carga los incoterms existentes
        /// </summary>
        private void LoadIncoterms()
        {
            try
            {
                CatIncotermBLL objCatalogSuppliers = new CatIncotermBLL(getLoginInfo());
                CatalogFinder oFinder = new CatalogFinder();

                oFinder.Culture = Session["Culture"].ToString();
                IList<CatIncoterm> liIncoterm = objCatalogSuppliers.Select(oFinder);

                ddlIncoterm.DataSource = liIncoterm;
                ddlIncoterm.DataValueField = "IdCatalog";
                ddlIncoterm.DataTextField = "Name";
                ddlIncoterm.DataBind();
                ddlIncoterm.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlIncoterm.SelectedValue = "-1";
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Maneja el método que se ejecuta al darse la validación de la orden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void searchOrder_Validated(object sender, SupplyTrackSearchControlEventArgs<Orden> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.OrderNotFound;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Maneja el método que se ejecuta al darse la validación del Part #, Model #
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void searchPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.PartNotFound;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Maneja el método que se ejecuta al darse la validación de la ubicación de destino.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void searchDestinationLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Maneja el método que se ejecuta al darse la validación de la ubicación de origen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void searchOriginLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Maneja el método que se ejecuta al darse clic sobre el botón Search.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoadRelease();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Carga el grid con el resultado de la búsqueda.
        /// </summary>
        private void LoadRelease()
        {
            try
            {
                ReleaseFinder sFinder = new ReleaseFinder();
                ReleaseBLL objRelease = new ReleaseBLL(getLoginInfo());

                sFinder.Type = ReleaseType;
                sFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                if (Session["Tipo"].ToString() != "C")
                    sFinder.Login = Session["Login"].ToString();

                sFinder.ReleaseNumber = txtReleaseNumber.Text.Trim().ToString();

                if (!txtInitialDate.Text.Trim().Equals(string.Empty))
                    sFinder.InitialDate = DateTime.Parse(txtInitialDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                if (!txtEndDate.Text.Trim().Equals(string.Empty))
                    sFinder.EndDate = DateTime.Parse(txtEndDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                if (searchSupplierLocation.ObjectId != -1)
                    sFinder.IdSupplierLocation = searchSupplierLocation.ObjectId;

                if (searchCustomerLocation.ObjectId != -1)
                    sFinder.IdCustomerLocation = searchCustomerLocation.ObjectId;

                if (searchOriginLocation.ObjectId != -1)
                    sFinder.IdOriginLocation = searchOriginLocation.ObjectId;

                if (searchDestinationLocation.ObjectId != -1)
                    sFinder.IdDestinationLocation = searchDestinationLocation.ObjectId;

                if (searchOrder.ObjectId != -1)
                    sFinder.IdOrder = searchOrder.ObjectId;

                if (searchPartModel.ObjectId != -1)
                    sFinder.IdPartModel = searchPartModel.ObjectId;

                if (!ddlIncoterm.SelectedValue.Equals("-1"))
                    sFinder.IdIncoterm = int.Parse(ddlIncoterm.SelectedValue.ToString());

                if (!rblStatus.SelectedValue.ToString().Equals("-1"))
                    sFinder.WithBalance = bool.Parse(rblStatus.SelectedValue.ToString());

                if (!txtEventInitialDate.Text.Trim().Equals(string.Empty))
                    sFinder.InitialEventDate = DateTime.Parse(txtEventInitialDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                if (!txtEventEndDate.Text.Trim().Equals(string.Empty))
                    sFinder.EndEventDate = DateTime.Parse(txtEventEndDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                // Confirmation
                if (chbConf1.Checked)
                {
                    sFinder.OrderConfirmation = bool.Parse(hdnWithConf1.Value);
                }
                else
                    sFinder.OrderConfirmation = null;

                if (chbConf2.Checked)
                {
                    sFinder.ShipmentConfirmation = bool.Parse(hdnWithConf2.Value);
                }
                else
                    sFinder.ShipmentConfirmation = null;

                // Authorization
                if (chbAut1.Checked)
                {
                    sFinder.OrderAuthorization = !bool.Parse(hdnWithoutAut1.Value);
                    if (sFinder.OrderAuthorization.Value)
                    {
                        sFinder.DetailStatusOrder = hdnStatusAut1.Value;
                    }
                }
                else
                    sFinder.OrderAuthorization = null;

                if (chbAut2.Checked)
                {
                    sFinder.ShipmentAuthorization = !bool.Parse(hdnWithoutAut2.Value);
                    if (sFinder.ShipmentAuthorization.Value)
                    {
                        sFinder.DetailStatusShipment = hdnStatusAut2.Value;
                    }
                }
                else
                    sFinder.ShipmentAuthorization = null;

                if (txtERPTransferNumber.Text != string.Empty)
                {
                    sFinder.ERPTransferNumber = txtERPTransferNumber.Text;
                }

                if (txtFrom.Text != string.Empty)
                {
                    DateTime dtInitialOrderDate = Convert.ToDateTime(txtFrom.Text);
                    sFinder.FromDate = dtInitialOrderDate;
                }

                if (txtTo.Text != string.Empty)
                {
                    DateTime dtEndOrderDate = Convert.ToDateTime(txtTo.Text);
                    sFinder.ToDate = dtEndOrderDate;
                }

                tblGrid.Visible = true;
               
                grdRelease.DataSource = objRelease.Select(sFinder);
                grdRelease.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Maneja el método que se ejecuta al darse clic sobre el botón ClearFields.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                txtReleaseNumber.Text = string.Empty;
                txtInitialDate.Text = string.Empty;
                txtEndDate.Text = string.Empty;
                searchSupplierLocation.Clear();
                searchCustomerLocation.Clear();
                searchOriginLocation.Clear();
                searchDestinationLocation.Clear();
                searchOrder.Clear();
                searchPartModel.Clear();
                ddlIncoterm.SelectedValue = "-1";
                rblStatus.SelectedValue = "-1";
                calInitialDate.SelectedDate = DateTime.MinValue;
                calEndDate.SelectedDate = DateTime.MinValue;
                txtEventInitialDate.Text = "";
                txtEventEndDate.Text = "";
                txtFrom.Text = "";
                txtTo.Text = "";
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Maneja el evento que se ejecuta cuando se cambia de página en el grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdRelease.PageIndex = e.NewPageIndex;
                LoadRelease();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Configura los permisos del usuario según el tipo de liberación.
        /// </summary>
        private bool setSecuritySettings()
        {
            SecurityBLL objSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            switch (ReleaseType)
            {
                case 'P':
                    UserCanSearch = objSecurity.IsInRole("1111");
                    UserCanGenerateNewRelease = objSecurity.IsInRole("1114");
                    break;
                case 'S':
                    UserCanSearch = objSecurity.IsInRole("1118");
                    UserCanGenerateNewRelease = objSecurity.IsInRole("1121");
                    break;
                case 'R':
                    UserCanSearch = objSecurity.IsInRole("1138");
                    UserCanGenerateNewRelease = objSecurity.IsInRole("1141");
                    break;
            }

            return true;
        }
    }
}
