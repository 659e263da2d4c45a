/*
 * Server side of a web form that manages invoice template records for the logged-in company. It
 * lists them in grdResults, loads one into the form when a row is selected, saves the form as a
 * new or updated record, and deletes records on request. Page_Load applies supplier mode (value
 * "1", stored as Compra true) or customer mode from rdbOperationType, registers the pop-up search
 * scripts and, on first load, fills the currency, incoterm and payment-term lists and the grid.
 * The validate handlers resolve a typed or pop-up-chosen supplier/customer location, destination
 * location or carrier through the business layer and copy its details into labels and hidden
 * fields. Fill_ObjInvoiceTemplate and LoadGrid later read those hidden fields, so a selection only
 * counts once it has been validated. Shared state lives in post-back-preserved controls and in
 * Session keys for culture, company, login and login type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Configuration;
using System.Text;
using System.Data;
using System.Reflection;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.Forms;
using SupplyTrack.Exceptions;
using System.Net.Mail;


using MsgBox = SupplyTrack.WEB.Scripts;
using MsgOptions = SupplyTrack.WEB.Scripts.Options;
using SupplyTrack.Tools;
using System.Web.Services;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_InvoiceTemplate : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager for the assembly's string table named by the "AppStrings" app setting.
        /// It is rebuilt in each Page_Load, and handlers that call LocRM.GetString can use it
        /// because control events fire after Load.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// URL of the web service selected by WService.CustomerSupplierBehalfTo. It is computed
        /// through a new Tools.WebService instance on every read and is not cached.
        /// </summary>
        public string URLWSCustomersBehalfTo
        {
            get
            {
                string URL = new Tools.WebService().URLWS(WService.CustomerSupplierBehalfTo);
                return URL;
            }
        }

        /// <summary>
        /// Same as URLWSCustomersBehalfTo, but for the WService.CustomerSupplierDeliverTo service.
        /// </summary>
        public string URLWSCustomersDeliverTo
        {
            get
            {
                string URL = new Tools.WebService().URLWS(WService.CustomerSupplierDeliverTo);
                return URL;
            }
        }

        #endregion        

        #region Eventos
        /// <summary>
        /// Runs on every request, both first load and post-back. The mode-dependent label and
        /// button visibility are reapplied each time from rdbOperationType, so a post-back that
        /// changes the radio selection shows the matching search button in the same response.
        /// Dropdowns and grid are filled only on the first load; later requests rely on the
        /// controls' preserved state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Script script = new Script();

            // Must be built before any event handler runs, because the validate handlers read
            // their not-found messages from LocRM.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Value "1" is supplier mode: the label shows the supplier text and only the supplier
            // search button is visible. Any other value, including no selection, falls to customer
            // mode.
            if (rdbOperationType.SelectedValue == "1")
            {
                lblSupplierClientLocation.Text = Resources.SupplyTrack.SupplierLocation;
                btnSearchSupplierLocation.Visible = true;
                btnSearchClientLocation.Visible = false;
            }
            else
            {
                lblSupplierClientLocation.Text = Resources.SupplyTrack.CustomerLocation;
                btnSearchSupplierLocation.Visible = false;
                btnSearchClientLocation.Visible = true;
            }
            // Each pop-up script is registered under a fixed key, and the key check skips a second
            // registration. The arguments pass Script.OpenPopUpWindow the client ids of the
            // validate button and the text box, plus a width and height. The supplier and customer
            // pop-ups also pass the hidden id field.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValSupplierClientLocation.ClientID, txtSupplierClientLocation.ClientID, hdnCustomerSupplierIdAux.ClientID, 670, 550), true);
            }
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
            {
                // The customer pop-up differs from the supplier one in its page, a width of 700
                // instead of 670, and "&Sale=True" appended to the button client id string it
                // passes.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", script.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchCustomers.aspx", btnValSupplierClientLocation.ClientID + "&Sale=True", txtSupplierClientLocation.ClientID, hdnCustomerSupplierIdAux.ClientID, 700, 550), true);
            }
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
            {
                // The destination and carrier pop-ups take no hidden id field, only the button and
                // text box ids, and both open at 900 by 550.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchDestinationLocation", script.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", btnValLocation.ClientID, txtLocation.ClientID, 900, 550), true);
            }
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrierLocation", script.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", btnValCarrier.ClientID, txtCarrier.ClientID, 900, 550), true);
            }

            // On the first request only, the apply button is enabled for role code "1643";
            // otherwise it keeps the Enabled value from the markup. The three dropdowns are filled
            // before LoadGrid because LoadGrid reads their SelectedValue as filters.
            if (!IsPostBack)
            {

                if (new SupplyTrack.BLL.SecurityBLL(getLoginInfo()).IsInRole("1643"))
                {
                    btnApply.Enabled=true;
                }

                // Each Fill_ method inserts a "(---)" item with value -1 and selects it, so
                // LoadGrid sees -1 for every dropdown on first load.
                Fill_Currencies();
                Fill_Incoterms();
                Fill_PaymentTerms();

                LoadGrid();
            }
            // Load fires before control event handlers, so clearing here drops a message left from
            // an earlier request. A message set by a handler later in the same request is kept for
            // the response.
            lblError.Text = string.Empty;
        }
        #endregion

        #region Botones

        /// <summary>
        /// Starts a fresh record: clearing hdnIdInvoiceTemplate makes the next btnApply_Click
        /// insert instead of update. The grid is bound to an empty list instead of reloaded, so no
        /// rows show until a search.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            ClearControls();
            txtTemplateName.Text = string.Empty;
            hdnIdInvoiceTemplate.Value = string.Empty;

            // clear grid...
            grdResults.DataSource = new List<InvoiceTemplate>();
            grdResults.DataBind();
        }

        /// <summary>
        /// Unlike btnNew_Click, this leaves txtTemplateName and hdnIdInvoiceTemplate as they are.
        /// The reloaded grid is still filtered by the current name and operation type, and a
        /// following apply still updates the selected record.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearControls();
            LoadGrid();
        }

        /// <summary>
        /// In supplier mode, the supplier id hidden field is first seeded with the logged-in
        /// company id; ValidateSupplier reads it as the owner id in its last fallback lookup.
        /// Customer mode goes straight to ValidateClient.
        /// </summary>
        protected void btnValSupplierClientLocation_Click(object sender, EventArgs e)
        {
            if (rdbOperationType.SelectedValue == "1")
            {
                hdnCustomerSupplierId.Value = getLoginInfo().IdCompany.ToString();
                ValidateSupplier();
            }
            else { ValidateClient(); }
        }

        protected void btnSearchSupplierClientLocation_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolves the destination location either from an id or from the typed number. The id
        /// comes from the post-back argument when a control, not the page, raised the handler and
        /// the argument is neither null nor "Details"; otherwise it comes from
        /// hdnDestinationLocationId. An empty id with an empty text box reports not-found. On
        /// success Show_Destination fills the labels and hidden fields. On a miss the text box
        /// reverts to the last accepted number kept in hdnDestinationLocationNumber.
        /// </summary>
        protected void btnValLocation_Click(object sender, EventArgs e)
        {
            string PostEvetTarget;

            try
            {
                // Example: a pop-up posting the argument " 42 " yields "42" after Trim, so the id
                // branch looks up location 42. Convert.ToInt32 below requires the argument to be
                // numeric.
                if (Request.Params[postEventArgumentID] != null && sender.Equals(this) == false && Request.Params[postEventArgumentID] != "Details")
                    PostEvetTarget = Request.Params[postEventArgumentID].Trim();
                else
                    PostEvetTarget = hdnDestinationLocationId.Value;

                // Proceeds when there is either an id or non-blank typed text; when both are
                // present, the id takes priority.
                if (PostEvetTarget != string.Empty || txtLocation.Text.Trim() != string.Empty)
                {
                    LoginInfo LoginInfo = getLoginInfo();
                    UbicacionBLL UbicacionBLL = new UbicacionBLL(LoginInfo);

                    if (PostEvetTarget != string.Empty)
                    {
                        UbicacionFinder finder = new UbicacionFinder();
                        finder.IdUbicacion = Convert.ToInt32(PostEvetTarget);
                        finder.Culture = Session["culture"].ToString();
                        IList<Ubicacion> Result = new List<Ubicacion>();

                        // A validation exception from the lookup only sets lblError and leaves
                        // Result as the empty list, so the not-found branch below then replaces
                        // that text with its own message.
                        try
                        {
                            Result = UbicacionBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (Result != null && Result.Count > 0)
                        {
                            if (Result.Count == 1)
                                Show_Destination(Result[0]);
                            else
                            {
                                // With several matches, the error text is suppressed when the
                                // query string carries NewFromProforma. In either case nothing is
                                // shown and the method returns before lblError is cleared.
                                if (Request.QueryString["NewFromProforma"] == null)
                                {
                                    lblError.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                }
                                return;
                            }
                        }
                        else
                        {
                            lblError.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtLocation.Text;
                            txtLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        UbicacionFinder finder = new UbicacionFinder();
                        finder.NumeroUbicacion = txtLocation.Text.Trim();
                        finder.Culture = Session["culture"].ToString();
                        // Lookup by number is limited to the company in Session["IdCompania"],
                        // which must hold an integer string; the id path above sets no company on
                        // its finder.
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        IList<Ubicacion> Result = new List<Ubicacion>();

                        try
                        {
                            Result = UbicacionBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // Only exactly one match is accepted; zero or several leave the hidden
                        // fields as they were. Example: a number matching two rows gives the
                        // duplicate message and returns.
                        if (Result != null && Result.Count > 0)
                        {
                            if (Result.Count == 1)
                                Show_Destination(Result[0]);
                            else
                            {
                                lblError.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblError.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtLocation.Text;
                            txtLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }

                    }

                    // Reached only after Show_Destination ran for a single match; it clears any
                    // message set earlier in this handler.
                    lblError.Text = string.Empty;
                }
                else
                {
                    lblError.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtLocation.Text;
                    txtLocation.Text = hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnSearchLocation_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same shape as btnValLocation_Click, but for carriers. The post-back argument is used
        /// whenever it is present and not "Details", without the sender check, and otherwise falls
        /// back to hdnCarrierLocationId. An id goes to TransportistaBLL.Select(int); a typed number
        /// goes to Select(EntidadFinder), scoped by Session["IdCompania"].
        /// </summary>
        protected void btnValCarrier_Click(object sender, EventArgs e)
        {
            string PostEvetTarget;

            try
            {
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != "Details")
                    PostEvetTarget = Request.Params[postEventArgumentID].Trim();
                else
                    PostEvetTarget = hdnCarrierLocationId.Value;

                if (PostEvetTarget != string.Empty || txtCarrier.Text.Trim() != string.Empty)
                {
                    LoginInfo LoginInfo = getLoginInfo();
                    TransportistaBLL Supplier = new TransportistaBLL(LoginInfo);

                    if (PostEvetTarget != string.Empty)
                    {
                        Transportista Result = null;

                        try
                        {
                            Result = Supplier.Select(Convert.ToInt32(PostEvetTarget));
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // A null result, including one left null by a caught validation exception,
                        // leads to the not-found message and the text box reverting to
                        // hdnCarrierLocationNumber.
                        if (Result != null)
                        {
                            Show_Carrier(Result);
                        }
                        else
                        {
                            lblError.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrier.Text;
                            txtCarrier.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        EntidadFinder finder = new EntidadFinder();

                        finder.NumeroEntidad = txtCarrier.Text.Trim();
                        finder.IdCompania = int.Parse(Session["IdCompania"].ToString());


                        IList<Transportista> Result = new List<Transportista>();

                        try
                        {
                            Result = Supplier.Select(finder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // One match is shown. More than one gives the duplicate message, and none
                        // gives not-found and reverts the text. Both failure cases return before
                        // lblError is cleared.
                        if (Result.Count == 1)
                            Show_Carrier(Result[0]);
                        else
                        {
                            if (Result.Count > 0)
                            {
                                lblError.Text = Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                return;
                            }
                            lblError.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrier.Text;
                            txtCarrier.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }

                    lblError.Text = string.Empty;
                }
                else
                {
                    lblError.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrier.Text;
                    txtCarrier.Text = hdnCarrierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnSearchCarrier_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the form. With an id in hdnIdInvoiceTemplate it updates that record; without one
        /// it inserts and stores the new id, so later applies update it. In both cases
        /// ExistsInvoiceTemplate blocks a second template with the same name and operation type in
        /// the company. Afterwards the grid is rebound with the submitted object as the filter,
        /// even when the save was refused.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {

            InvoiceTemplateBLL InvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            IList<InvoiceTemplate> listTemplate = new List<InvoiceTemplate>();
            InvoiceTemplate obj = new InvoiceTemplate();
            InvoiceTemplate objOldUpdate = new InvoiceTemplate();

            // Fill_ObjInvoiceTemplate reads every field from the controls. txtSequence and the
            // three dropdowns must hold integers, because Convert.ToInt32 throws FormatException
            // on empty or non-numeric text. The dropdown placeholder "-1" parses.
            obj = Fill_ObjInvoiceTemplate();

            int idInvoiceTemplate;

            #region INSERT/UPDATE INVOICE TEMPLATE

            if (!string.IsNullOrEmpty(hdnIdInvoiceTemplate.Value))
            {
                idInvoiceTemplate = Convert.ToInt32(hdnIdInvoiceTemplate.Value);
                int ExistsInvoiceTemplate = this.ExistsInvoiceTemplate();
                objOldUpdate = InvoiceTemplateBLL.Select(idInvoiceTemplate);

                // The update goes ahead when no template with that name exists, or when the one
                // found is this same record. Example: editing id 12 and renaming it "Export"
                // updates if the match has id 12. A match with id 7 instead shows TemplateExists
                // with "Export" in place of {0}.
                if (ExistsInvoiceTemplate == 0 || (ExistsInvoiceTemplate > 0 && ExistsInvoiceTemplate == idInvoiceTemplate))
                {
                    obj.IdInvoiceTemplate = idInvoiceTemplate;
                    InvoiceTemplateBLL.Update(obj);
                }
                else
                {
                    this.lblError.Text = Resources.SupplyTrack.TemplateExists.Replace("{0}", obj.TemplateName);
                }

            }
            else
            {
                // Insert Invoice Template Information.
                if (this.ExistsInvoiceTemplate() == 0)
                {
                    // Insert returns the new key; writing it to the hidden field turns the next
                    // apply on this form into an update.
                    idInvoiceTemplate = InvoiceTemplateBLL.Insert(obj);
                    hdnIdInvoiceTemplate.Value = idInvoiceTemplate.ToString();
                }
                else
                {
                    this.lblError.Text = Resources.SupplyTrack.TemplateExists.Replace("{0}", obj.TemplateName);
                }
            }

            #endregion

            #region FILL GRID

            // Reload Grid
            listTemplate = InvoiceTemplateBLL.Select(obj);
            // The rows shown are whatever InvoiceTemplateBLL.Select returns for the submitted
            // values, not only the record just saved.
            grdResults.DataSource = listTemplate;
            grdResults.DataBind();
            #endregion
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            LoadGrid();
        }
        #endregion

        #region GridView

        /// <summary>
        /// Deletes the template in the clicked row, with two guards. A template set as the
        /// company's purchase or sale default in Settings is not deleted and gets
        /// DefaultInvoiceToDelete. A template referenced by invoices is not deleted here either:
        /// its id is parked in hdnIdInvoiceTemplateDlg, the confirmation dialog opens, and
        /// btnContinue_Click finishes the delete. Only an unreferenced, non-default template is
        /// deleted at once. The grid is reloaded in every case.
        /// </summary>
        protected void grdResults_OnRowDeletingClick(object sender, GridViewDeleteEventArgs e)
        {
            // RowIndex counts rows on the current page, matching DataKeys, which holds only the
            // current page's keys. The grid's DataKeyNames must include IdInvoiceTemplate for the
            // cast to int to succeed.
            int pos = e.RowIndex;
            InvoiceTemplateBLL InvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());

            // Retrieve the key's value by retrieving 
            // the DataKey object at the RowIndex position.
            int keyField = (int)grdResults.DataKeys[pos].Values["IdInvoiceTemplate"];

            #region PARAMETRIZACION
            SettingsBLL blSettings = new SettingsBLL(getLoginInfo());
            Settings objSettings = new Settings();
            objSettings = blSettings.SelectInvoiceTemplates(getLoginInfo().IdCompany);


            #endregion


            #region VALIDA SI EL TEMPLATE ES USADO POR OTRO REGISTRO
            FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
            IList<Factura> lstFacturas = new List<Factura>();
            lstFacturas = blFactura.SelectInvoicesByIdInvoiceTemplate(keyField);

            #endregion

            #region SI EL TEMPLATE TIENE COMO DEFAULT, NO PERMITE BORRARLO.
            if (objSettings.IdDefaultInvoiceTemplatePurchase == keyField || objSettings.IdDefaultInvoiceTemplateSale == keyField)
            {
                lblError.Text = Resources.SupplyTrack.DefaultInvoiceToDelete;
            }
            else
            {
                // Any invoice still pointing at the template hands the decision to the dialog. The
                // delete then also needs those references cleared, which btnContinue_Click does.
                if (lstFacturas.Count > 0)
                {
                    this.hdnIdInvoiceTemplateDlg.Value = keyField.ToString();
                    dlgInvoiceTemplate.VisibleOnLoad = true;
                }
                else
                {
                    //Call the Delete method, passing the key value.
                    InvoiceTemplateBLL.PhysicalDelete(keyField);
                }
            }
            #endregion

            //Reload the Grid
            LoadGrid();
        }

        /// <summary>
        /// The new index must be set before LoadGrid rebinds, since binding renders the page at
        /// PageIndex.
        /// </summary>
        protected void grdResults_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdResults.PageIndex = e.NewPageIndex;
            LoadGrid();
        }

        /// <summary>
        /// Loads the selected template into the form and resolves, for display, the related
        /// supplier/customer location, destination location, carrier, shipper entity and deliver-to
        /// entity. Setting hdnIdInvoiceTemplate makes the next apply update this record. Each
        /// lookup runs only when its stored id is positive, so a zero or negative id leaves that
        /// section's labels as they were. The grid is reloaded at the end.
        /// </summary>
        protected void grdResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvoiceTemplateBLL InvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate IvoceTemplateObj = new InvoiceTemplate();

            int keyField = -1;
            int pos = grdResults.SelectedIndex;

            //Retrieve the key's value by retrieving the DataKey 
            //object at the RowIndex position.
            keyField = (int)grdResults.DataKeys[pos].Values["IdInvoiceTemplate"];

            IvoceTemplateObj = InvoiceTemplateBLL.Select(keyField);

            // Complete Data
            this.hdnIdInvoiceTemplate.Value = keyField.ToString();

            txtTemplateName.Text = IvoceTemplateObj.TemplateName;

            rdbOperationType.SelectedValue =  IvoceTemplateObj.Compra ? "1" : "2";
 
            txtSupplierClientLocation.Text = IvoceTemplateObj.SupplierClientLocation;
	            
            txtLocation.Text = IvoceTemplateObj.DestinationLocation;
	            
            // Negative stored values show as blank, while zero shows "0". Example: SequenceLength
            // -1 gives "" and 6 gives "6". StartNumber follows the same rule below.
            txtSequence.Text = IvoceTemplateObj.SequenceLength >= 0 ? IvoceTemplateObj.SequenceLength.ToString() : string.Empty;

            txtPrefix.Text = IvoceTemplateObj.PatternPrefix;

            txtInitialValue.Text = IvoceTemplateObj.StartNumber >= 0 ? IvoceTemplateObj.StartNumber.ToString() : string.Empty;

            // Ids of zero or less select the "-1" placeholder inserted by the Fill_ methods. A
            // positive id must exist among the dropdown items, since DropDownList throws
            // ArgumentOutOfRangeException for a SelectedValue that is not in its item list.
            ddlIncoterm.SelectedValue = IvoceTemplateObj.IdIncoterm > 0 ? IvoceTemplateObj.IdIncoterm.ToString() : "-1";

            ddlCurrency.SelectedValue = IvoceTemplateObj.IdMoneda > 0 ? IvoceTemplateObj.IdMoneda.ToString() : "-1";

            ddlPaymentTerms.SelectedValue = IvoceTemplateObj.IdPaymentTerms > 0 ? IvoceTemplateObj.IdPaymentTerms.ToString() : "-1";

            txtCarrier.Text = IvoceTemplateObj.Carrier;

            txtLegendEN.Text = IvoceTemplateObj.LeyendaAmericana;
	            
            txtLegendES.Text = IvoceTemplateObj.LeyendaMexicana;

            UbicacionBLL Supplier;
            Ubicacion Location;
            EntidadBLL entityBLL;
            EntidadFinder entityFinder;
            Entidad entity;

            // When the owning entity is found, the number set above from SupplierClientLocation is
            // replaced by the location's own number. The hidden ids and number are also restored,
            // so a later apply keeps this location.
            if (IvoceTemplateObj.IdUbicacionProveedorCliente > 0)
            {
                Supplier = new UbicacionBLL(getLoginInfo());

                Location = new Ubicacion();
                Location = Supplier.Select(IvoceTemplateObj.IdUbicacionProveedorCliente);

                entityBLL = new EntidadBLL(getLoginInfo());

                entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = Location.IdEntidad;

                if (entityBLL.Select(entityFinder).Count > 0)
                {
                    entity = entityBLL.Select(entityFinder)[0];
                    txtSupplierClientLocation.Text = Location.NumeroUbicacion;
                    lblInfoSupplierZipCode.Text = entity.CP;
                    lblInfoSupplierAdress.Text = entity.Dir1;
                    lblInfoSupplierCity.Text = entity.Ciudad;
                    lblInfoSupplierState.Text = entity.Estado;
                    lblInfoSupplierCountry.Text = entity.Pais;
                    lblInfoSupplierName.Text = entity.RazonSocial;
                    lblInfoSupplierEntityNumber.Text = entity.NumeroEntidad;
                    hdnSupplierLocationNumber.Value = txtSupplierClientLocation.Text;
                    hdnCustomerSupplierId.Value = entity.IdEntidad.ToString();
                    hdnCustomerSupplierLocationId.Value = Location.IdUbicacion.ToString();
                }


                
            }

            

            // Same resolution for the destination location, filling the destination labels and
            // text box from the location and its owning entity.
            if (IvoceTemplateObj.IdUbicacion > 0)
            {
                Supplier = new UbicacionBLL(getLoginInfo());

                Ubicacion objUbi = new Ubicacion();
                objUbi = Supplier.Select(IvoceTemplateObj.IdUbicacion);

                entityBLL = new EntidadBLL(getLoginInfo());

                entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = objUbi.IdEntidad;

                if (entityBLL.Select(entityFinder).Count > 0)
                {
                    entity = entityBLL.Select(entityFinder)[0];
                    lblInfoDestinationZipCode.Text = entity.CP;
                    lblInfoDestinationAdress.Text = entity.Dir1;
                    lblInfoDestinationCity.Text = entity.Ciudad;
                    lblInfoDestinationState.Text = entity.Estado;
                    lblInfoDestinationCountry.Text = entity.Pais;
                    txtLocation.Text = objUbi.NumeroUbicacion;
                    lblInfoDestinationName.Text = entity.RazonSocial;
                    lblInfoDestinationNumber.Text = entity.NumeroEntidad;
                }

                
            }

            // Carrier fields are copied straight from the carrier record, without the entity step
            // used for locations. The carrier's IdEntidad goes into hdnCarrierLocationId, the same
            // hidden field Show_Carrier fills and Fill_ObjInvoiceTemplate reads.
            if (IvoceTemplateObj.IdTransportista > 0)
            {
                TransportistaBLL carrierBLL;
                Transportista carrier;
                carrierBLL = new TransportistaBLL(getLoginInfo());


                carrier = new Transportista();
                carrier = carrierBLL.Select(IvoceTemplateObj.IdTransportista);

                    hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                    txtCarrier.Text = carrier.NumeroEntidad;
                    lblInfoCarrierName.Text = carrier.RazonSocial;
                    lblInfoCarrierAdress.Text = carrier.Dir1;
                    lblInfoCarrierCity.Text = carrier.Ciudad;
                    lblInfoCarrierZipCode.Text = carrier.CP;
                    lblInfoCarrierState.Text = carrier.Estado;
                    lblInfoCarrierCountry.Text = carrier.Pais;
            }

            

            // Shipper and deliver-to use SelectByIdUbicacion with the stored id as IdEntidad, and
            // only the first result is used. The autocomplete text is rebuilt as "number / name",
            // and the id goes to its hidden field; Fill_ObjInvoiceTemplate needs both to keep the
            // value. Example: number "C01" and name "Norte" give "C01 / Norte".
            if (IvoceTemplateObj.IdCompanyShipper > 0)
            {
                entityBLL = new EntidadBLL(getLoginInfo());

                entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = IvoceTemplateObj.IdCompanyShipper;

                IList<Entidad> Result = entityBLL.SelectByIdUbicacion(entityFinder);

                if (Result.Count > 0)
                {
                    this.txtAutoBehalfCompany.Text = Result[0].NumeroEntidad + " / " + Result[0].RazonSocial;
                    this.hdnIdCompanyShipper.Value = Result[0].IdEntidad.ToString();

                    inpInfoBehalfName.Value = Result[0].RazonSocial;
                    // Street, ExtNumber, IntNumber and Neighborhood are joined with single space
                    // characters, and a null part contributes nothing, leaving two spaces in a
                    // row. Ciudad and CP are joined the same way on the next line.
                    inpBehalfAddress.Value = Result[0].Street + ' ' + Result[0].ExtNumber + ' ' + Result[0].IntNumber + ' ' + Result[0].Neighborhood;
                    inpInfoBehalfCity.Value = Result[0].Ciudad + " " + Result[0].CP;
                    inpInfoBehalfState.Value = Result[0].Estado;
                    inpInfoBehalfCountry.Value = Result[0].Pais;                    
                }
            }

            if (IvoceTemplateObj.IdDeliverTo > 0)
            {
                entityBLL = new EntidadBLL(getLoginInfo());

                entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = IvoceTemplateObj.IdDeliverTo;

                IList<Entidad> Result = entityBLL.SelectByIdUbicacion(entityFinder);

                if (Result.Count > 0)
                {
                    this.txtAutoDeliverTo.Text = Result[0].NumeroEntidad + " / " + Result[0].RazonSocial;
                    this.hdnDeliverTo.Value = Result[0].IdEntidad.ToString();

                    inpDeliverToName.Value = Result[0].RazonSocial;
                    inpDeliverToAddress.Value = Result[0].Street + ' ' + Result[0].ExtNumber + ' ' + Result[0].IntNumber + ' ' + Result[0].Neighborhood;
                    inpDeliverToCity.Value = Result[0].Ciudad + " " + Result[0].CP;
                    inpDeliverToState.Value = Result[0].Estado;
                    inpDeliverToCountry.Value = Result[0].Pais;
                    
                }
            }



            // Reloads the grid with the values just loaded into the form as the filter.
            LoadGrid();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Copies a supplier/customer location and its owning entity into the supplier labels, the
        /// text box and the hidden fields hdnCustomerSupplierLocationId, hdnCustomerSupplierId and
        /// hdnSupplierLocationNumber. If the entity lookup finds nothing, only DisabledEntity is
        /// reported and the previous values stay. A null location clears the labels and
        /// hdnSupplierLocationNumber but keeps the two id fields and the text box.
        /// </summary>
        protected void Show_SupplierCustomer(Ubicacion supplier)
        {
            if (supplier != null)
            {
                EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = supplier.IdEntidad;
                if (entityBLL.Select(entityFinder).Count > 0)
                {
                    var temp = entityBLL.Select(entityFinder)[0];
                    this.txtSupplierClientLocation.Text = supplier.NumeroUbicacion;
                    this.lblInfoSupplierZipCode.Text = temp.CP;
                    this.lblInfoSupplierAdress.Text = temp.Dir1;
                    this.lblInfoSupplierCity.Text = temp.Ciudad;
                    this.lblInfoSupplierState.Text = temp.Estado;
                    this.lblInfoSupplierCountry.Text = temp.Pais;
                    this.lblInfoSupplierName.Text = temp.RazonSocial;
                    this.lblInfoSupplierEntityNumber.Text = temp.NumeroEntidad;
                    // Non-positive ids are stored as "", so LoadGrid and Fill_ObjInvoiceTemplate,
                    // which skip empty hidden fields, treat them as no selection.
                    this.hdnCustomerSupplierLocationId.Value = supplier.IdUbicacion > 0 ? supplier.IdUbicacion.ToString() : "";
                    this.hdnCustomerSupplierId.Value = temp.IdEntidad > 0 ? temp.IdEntidad.ToString() : "";
                    this.hdnSupplierLocationNumber.Value = this.txtSupplierClientLocation.Text;
                }
                else
                    lblError.Text = Resources.Errors.DisabledEntity;
            }
            else
            {
                this.lblInfoSupplierName.Text = string.Empty;
                this.lblInfoSupplierCity.Text = string.Empty;
                this.lblInfoSupplierState.Text = string.Empty;
                this.lblInfoSupplierAdress.Text = string.Empty;
                this.lblInfoSupplierCountry.Text = string.Empty;
                this.lblInfoSupplierZipCode.Text = string.Empty;
                this.hdnSupplierLocationNumber.Value = string.Empty;
                this.lblInfoSupplierEntityNumber.Text = string.Empty;
            }

        }

        /// <summary>
        /// Copies a carrier into the carrier labels, text box and hidden fields; null clears them.
        /// hdnCarrierLocationNumber remembers the accepted number so btnValCarrier_Click can put it
        /// back after a failed lookup.
        /// </summary>
        protected void Show_Carrier(Transportista carrier)
        {
            if (carrier != null)
            {
                this.hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                this.txtCarrier.Text = carrier.NumeroEntidad;
                this.lblInfoCarrierName.Text = carrier.RazonSocial;
                this.lblInfoCarrierAdress.Text = carrier.Dir1;
                this.lblInfoCarrierCity.Text = carrier.Ciudad;
                this.lblInfoCarrierZipCode.Text = carrier.CP;
                this.lblInfoCarrierState.Text = carrier.Estado;
                this.lblInfoCarrierCountry.Text = carrier.Pais;
                this.hdnCarrierLocationNumber.Value = this.txtCarrier.Text;
                // This second write to hdnCarrierLocationId replaces the first and turns a
                // non-positive IdEntidad into "", so Fill_ObjInvoiceTemplate leaves
                // IdTransportista unset.
                this.hdnCarrierLocationId.Value = carrier.IdEntidad > 0 ? carrier.IdEntidad.ToString() : "";
            }
            else
            {
                this.hdnCarrierLocationId.Value = string.Empty;
                this.txtCarrier.Text = string.Empty;
                this.lblInfoCarrierName.Text = string.Empty;
                this.lblInfoCarrierAdress.Text = string.Empty;
                this.lblInfoCarrierCity.Text = string.Empty;
                this.lblInfoCarrierState.Text = string.Empty;
                this.lblInfoCarrierCountry.Text = string.Empty;
                hdnCarrierLocationNumber.Value = string.Empty;
            }
        }

        /// <summary>
        /// Destination counterpart of Show_SupplierCustomer. It fills the destination labels and
        /// text box from the location and its entity, and stores the id and number in
        /// hdnDestinationLocationId and hdnDestinationLocationNumber. A null location clears only
        /// the labels, keeping the text box and hidden fields.
        /// </summary>
        protected void Show_Destination(Ubicacion destination)
        {
            if (destination != null)
            {
                EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = destination.IdEntidad;
                if (entityBLL.Select(entityFinder).Count > 0)
                {
                    var temp = entityBLL.Select(entityFinder)[0];
                    this.lblInfoDestinationZipCode.Text = temp.CP;
                    this.lblInfoDestinationAdress.Text = temp.Dir1;
                    this.lblInfoDestinationCity.Text = temp.Ciudad;
                    this.lblInfoDestinationState.Text = temp.Estado;
                    this.lblInfoDestinationCountry.Text = temp.Pais;
                    this.txtLocation.Text = destination.NumeroUbicacion;
                    this.lblInfoDestinationName.Text = temp.RazonSocial;
                    this.lblInfoDestinationNumber.Text = temp.NumeroEntidad;
                    this.hdnDestinationLocationId.Value = destination.IdUbicacion > 0 ? destination.IdUbicacion.ToString() : "";
                    this.hdnDestinationLocationNumber.Value = this.txtLocation.Text;
                }
                else
                    lblError.Text = Resources.Errors.DisabledEntity;
            }
            else
            {
                this.lblInfoDestinationName.Text = string.Empty;
                this.lblInfoDestinationCity.Text = string.Empty;
                this.lblInfoDestinationState.Text = string.Empty;
                this.lblInfoDestinationNumber.Text = string.Empty;
                this.lblInfoDestinationAdress.Text = string.Empty;
                this.lblInfoDestinationZipCode.Text = string.Empty;
                this.lblInfoDestinationCountry.Text = string.Empty;
            }
        }

        /// <summary>
        /// Resolves a customer location. The id is the first comma-separated value of the post-back
        /// argument or, without one, of hdnCustomerSupplierLocationId; an empty id means a search
        /// by the typed number. Login type "A" runs the broker query with the full finder. Other
        /// login types use Select, and with an id they switch to a fresh finder holding only the id
        /// and Activo false, dropping the company, login, culture and type filters. On a single
        /// match, the customer and location ids are copied to Session.
        /// </summary>
        private void ValidateClient()
        {
            string[] strIds = null;
            string idUbicacion;
            try
            {
                idUbicacion = string.Empty;

                // Example: the argument "17,3" splits to ["17","3"] and only "17" is used. An
                // empty hidden field splits to [""], so idUbicacion is "" and the number search
                // runs.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    strIds = Request.Params[postEventArgumentID].Trim().Split(',');
                else
                    strIds = hdnCustomerSupplierLocationId.Value.Split(',');

                idUbicacion = strIds[0];

                // tmpSalesIdCustomer is removed before the lookup, so a search that ends without a
                // single match leaves no earlier customer id under that key.
                if (Session["tmpSalesIdCustomer"] != null) Session.Remove("tmpSalesIdCustomer");

                UbicacionFinder finder = new UbicacionFinder();
                finder.TipoEntidad = "L";
                finder.IdEntidadPadre = int.Parse(Session["IdCompania"].ToString());

                finder.Login = Session["login"].ToString();
                finder.Culture = (string)Session["culture"];
                if (idUbicacion == string.Empty)
                    finder.NumeroUbicacion = txtSupplierClientLocation.Text;
                else
                {
                    finder.IdUbicacion = Convert.ToInt32(idUbicacion);
                }

                IList<Ubicacion> Result = new List<Ubicacion>();

                try
                {
                    // Session["Tipo"] must be set, and its value decides which query runs.
                    if (Session["Tipo"].ToString() == "A") // es un broker
                    {
                        finder.Activo = false;
                        finder.TipoEntidadLogin = Session["Tipo"].ToString();
                        Result = new UbicacionBLL(getLoginInfo()).SelectCustomerUbicationsForCustomBroker(finder);
                    }
                    else
                    {
                        if (idUbicacion != string.Empty)
                        {
                            finder = new UbicacionFinder();
                            finder.Activo = false;
                            finder.IdUbicacion = Convert.ToInt32(idUbicacion);
                        }
                        Result = new UbicacionBLL(getLoginInfo()).Select(finder);
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Zero results report the ClienteNoEncontrado text with the typed number, and
                // several report the duplicate message. Both return before Session is updated.
                if (Result != null && Result.Count > 0)
                {
                    if (Result.Count == 1)
                    {
                        lblError.Text = string.Empty;
                        Show_SupplierCustomer(Result[0]);
                    }
                    else
                    {
                        lblError.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                        return;
                    }
                }
                else
                {
                    lblError.Text = LocRM.GetString("ClienteNoEncontrado") + " " + txtSupplierClientLocation.Text;
                    return;
                }

                // TryParse skips the Session write on a blank or non-numeric hidden field, such as
                // the "" Show_SupplierCustomer stores for a non-positive id. Session.Add replaces
                // an existing entry with the same key.
                int idCustomer;
                if (int.TryParse(hdnCustomerSupplierId.Value.Trim(), out idCustomer))
                    Session.Add("tmpSalesIdCustomer", idCustomer);

                int idLocationCustomer;
                if (int.TryParse(hdnCustomerSupplierLocationId.Value.Trim(), out idLocationCustomer))
                    Session.Add("tmpSalesIdLocationCustomer", idLocationCustomer);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves a supplier location from, in priority order: the first id in the post-back
        /// argument, the id cached in Session["tmpIdLocationSupplier"], or the hidden field and
        /// typed text. In the last case the query depends on login type: "P" or "T" logins use
        /// SelectSupplierLocations, "A" logins the broker query by number, and others
        /// SelectSupplier with the owner id that btnValSupplierClientLocation_Click placed in
        /// hdnCustomerSupplierId. A single match is shown and its ids cached in Session; the cached
        /// location id then takes the second branch on the next call without a post-back argument.
        /// </summary>
        private void ValidateSupplier()
        {
            try
            {
                LoginInfo LoginInfo = getLoginInfo();

                if (Session["tmpIdSupplier"] != null) Session.Remove("tmpIdSupplier");

                UbicacionBLL UbiBLL = new UbicacionBLL(LoginInfo);

                UbicacionFinder Finder = new UbicacionFinder();
                IList<Ubicacion> Result = new List<Ubicacion>();

                string TipoEntidadLogin = Session["Tipo"].ToString();
                // Example: the argument "25,8" looks up location 25 with a finder holding only
                // that id.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                {
                    Finder.IdUbicacion = int.Parse(Request.Params[postEventArgumentID].Trim().Split(',')[0]);
                    Result = UbiBLL.Select(Finder);
                }
                else if (Session["tmpIdLocationSupplier"] != null)
                {
                    Finder.IdUbicacion = int.Parse(Session["tmpIdLocationSupplier"].ToString());
                    Result = UbiBLL.Select(Finder);
                }
                else
                {
                    string[] listIds = hdnCustomerSupplierLocationId.Value.Split(',');

                    FacturaCompraBLL siFactura = new FacturaCompraBLL(LoginInfo);

                    // Taken when hdnCustomerSupplierLocationId is non-blank and there is either no
                    // post-back argument or a single id in the hidden field. Typed text wins over
                    // the stored id: a non-blank number is searched with the broker query for type
                    // "P" within the company.
                    if (hdnCustomerSupplierLocationId.Value.Trim() != "" && (Request.Params[postEventArgumentID] == null || listIds.Length == 1)) //despues de seleccionar el proveedor del pop-up
                    {
                        if (txtSupplierClientLocation.Text.Trim() != "")
                        {
                            Finder.IdCompany = LoginInfo.IdCompany;
                            Finder.TipoEntidad = "P";
                            Finder.NumeroUbicacion = txtSupplierClientLocation.Text;
                            Result = UbiBLL.SelectSuppliersUbicationsForCustomBroker(Finder);
                        }
                        else
                        {
                            Finder.IdUbicacion = int.Parse(listIds[0]);
                            Result = UbiBLL.Select(Finder);
                        }
                    }
                    else
                    { //cuando es importación o exportacion nuevo o detail (nuevo)
                        // idTransportista stays -1 and is passed to SelectSupplier as its first
                        // argument.
                        int idTransportista = -1;

                        #region Filtra locaciones de proveedor para los RadioButton
                        if ((TipoEntidadLogin == "P") || (TipoEntidadLogin == "T"))
                        {
                            Finder.Login = LoginInfo.Login;
                            Finder.IdCompany = LoginInfo.IdCompany;
                            Finder.TipoEntidad = TipoEntidadLogin;
                            Result = siFactura.SelectSupplierLocations(Finder);
                        }
                        else if (Session["Tipo"].ToString() == "A") // es un broker
                        {
                            Finder.IdCompany = LoginInfo.IdCompany;
                            Finder.TipoEntidad = "P";
                            Finder.NumeroUbicacion = txtSupplierClientLocation.Text;
                            Result = UbiBLL.SelectSuppliersUbicationsForCustomBroker(Finder);
                        }
                        else
                            Result = siFactura.SelectSupplier(idTransportista, int.Parse(hdnCustomerSupplierId.Value),
                            txtSupplierClientLocation.Text.Trim(), false);
                        #endregion


                    }
                }
                // Result comes from whichever branch ran. A count of 1 shows the match and caches
                // its ids, and more than one reports duplicates. Zero clears the text box and
                // supplier labels but not the hidden ids.
                if (Result.Count == 1)
                {
                    lblError.Text = string.Empty;

                    this.Show_SupplierCustomer(Result[0]);

                    // Show_SupplierCustomer writes either a positive integer or "" into these
                    // hidden fields, so the non-blank check is enough for int.Parse to succeed on
                    // its values.
                    if (hdnCustomerSupplierId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdSupplier", int.Parse(hdnCustomerSupplierId.Value));

                    if (hdnCustomerSupplierLocationId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdLocationSupplier", int.Parse(hdnCustomerSupplierLocationId.Value));
                }
                else if (Result.Count > 0)
                {
                    lblError.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                }
                else
                {
                    lblError.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + txtSupplierClientLocation.Text;
                    txtSupplierClientLocation.Text = string.Empty;
                    lblInfoSupplierEntityNumber.Text = string.Empty;
                    lblInfoSupplierName.Text = string.Empty;
                    lblInfoSupplierAdress.Text = string.Empty;
                    lblInfoSupplierCity.Text = string.Empty;
                    lblInfoSupplierZipCode.Text = string.Empty;
                    lblInfoSupplierState.Text = string.Empty;
                    lblInfoSupplierCountry.Text = string.Empty;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets the form fields and info labels to empty or to the "-1" placeholder, and empties
        /// the supplier/customer, destination, shipper and deliver-to hidden ids. txtTemplateName,
        /// hdnIdInvoiceTemplate and rdbOperationType are not touched here, which is why callers
        /// that start a new record clear the name and id themselves.
        /// </summary>
        public void ClearControls()
        {
            txtPrefix.Text = string.Empty;
            txtLocation.Text = string.Empty;
            txtSequence.Text = string.Empty;
            txtCarrier.Text = string.Empty;
            txtLegendEN.Text = string.Empty;
            txtLegendES.Text = string.Empty;
            txtInitialValue.Text = string.Empty;
            txtSupplierClientLocation.Text = string.Empty;
            // Setting "-1" relies on the placeholder item inserted by the Fill_ methods being
            // present in each list.
            ddlCurrency.SelectedValue = "-1";
            ddlIncoterm.SelectedValue = "-1";
            ddlPaymentTerms.SelectedValue = "-1";
            lblError.Text = string.Empty;
            lblInfoCarrierCity.Text = string.Empty;
            lblInfoCarrierName.Text = string.Empty;
            lblInfoCarrierState.Text = string.Empty;
            lblInfoCarrierAdress.Text = string.Empty;
            lblInfoCarrierCountry.Text = string.Empty;
            lblInfoCarrierZipCode.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            lblInfoSupplierCity.Text = string.Empty;
            lblInfoSupplierState.Text = string.Empty;
            lblInfoSupplierAdress.Text = string.Empty;
            lblInfoSupplierZipCode.Text = string.Empty;
            lblInfoSupplierCountry.Text = string.Empty;
            lblInfoDestinationName.Text = string.Empty;
            lblInfoDestinationCity.Text = string.Empty;
            lblInfoDestinationState.Text = string.Empty;
            lblInfoDestinationNumber.Text = string.Empty;
            lblInfoDestinationAdress.Text = string.Empty;
            lblInfoDestinationCountry.Text = string.Empty;
            lblInfoDestinationZipCode.Text = string.Empty;
            lblInfoSupplierEntityNumber.Text = string.Empty;
            txtAutoBehalfCompany.Text = string.Empty; ;
            inpInfoBehalfName.Value = string.Empty;
            inpBehalfAddress.Value = string.Empty;
            inpInfoBehalfCity.Value = string.Empty;
            inpInfoBehalfState.Value = string.Empty;
            inpInfoBehalfCountry.Value = string.Empty;

            txtAutoDeliverTo.Text = string.Empty;
            inpDeliverToName.Value = string.Empty;
            inpDeliverToAddress.Value = string.Empty;
            inpDeliverToCity.Value = string.Empty;
            inpDeliverToState.Value = string.Empty;
            inpDeliverToCountry.Value = string.Empty;

            hdnDestinationLocationId.Value = string.Empty;
            hdnCustomerSupplierId.Value = string.Empty;
            hdnSupplierLocationNumber.Value = string.Empty;
            hdnCustomerSupplierLocationId.Value = string.Empty;
            hdnDeliverTo.Value = string.Empty;
            hdnIdCompanyShipper.Value = string.Empty;

        }

        /// <summary>
        /// Builds a filter InvoiceTemplate from the form and binds the grid to
        /// InvoiceTemplateBLL.Select for it. Company and Compra are always set; the name, both
        /// location ids, sequence length and start number only when their fields are non-blank. The
        /// prefix is always sent trimmed, possibly empty, and each dropdown sends its value, or -1
        /// when empty. Example: mode "2" with name " Std " and everything else blank gives
        /// TemplateName "Std", Compra false, PatternPrefix "" and -1 for the three catalog ids.
        /// </summary>
        public void LoadGrid()
        {
            InvoiceTemplateBLL InvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            IList<InvoiceTemplate> listTemplate = new List<InvoiceTemplate>();
            InvoiceTemplate obj = new InvoiceTemplate();

            obj.IdCompany = getLoginInfo().IdCompany;

            #region Filtros

            //Template Name
            if (!string.IsNullOrWhiteSpace(txtTemplateName.Text))
            {
                obj.TemplateName = txtTemplateName.Text.Trim();
            }
            //Flags Operation All-Compra-Venta
            if (rdbOperationType.SelectedValue == "1")
            {
                obj.Compra = true;
            }
            else
            {
                obj.Compra = false;
            }

            //Supplier Client Location
            if (!string.IsNullOrEmpty(hdnCustomerSupplierLocationId.Value))
            {
                obj.IdUbicacionProveedorCliente = Convert.ToInt32(hdnCustomerSupplierLocationId.Value);
            }

            //Location
            if (!string.IsNullOrEmpty(hdnDestinationLocationId.Value))
            {
                obj.IdUbicacion = Convert.ToInt32(hdnDestinationLocationId.Value);
            }

            //Prefix
            obj.PatternPrefix = txtPrefix.Text.Trim();

            //SequenceLength
            if (!string.IsNullOrWhiteSpace(txtSequence.Text))
            {
                // Convert.ToInt32 requires numeric text here; non-blank text such as "abc" throws
                // FormatException.
                obj.SequenceLength = Convert.ToInt32(txtSequence.Text);
            }

            //StartNumber
            if (!string.IsNullOrWhiteSpace(txtInitialValue.Text))
            {
                obj.StartNumber = Convert.ToInt32(txtInitialValue.Text);
            }

            //Currency
            obj.IdMoneda = ddlCurrency.SelectedValue != "" ? Convert.ToInt32(ddlCurrency.SelectedValue) : -1;

            //Incoterm
            obj.IdIncoterm = ddlIncoterm.SelectedValue != "" ? Convert.ToInt32(ddlIncoterm.SelectedValue) : -1;

            //Payment Terms
            obj.IdPaymentTerms = ddlPaymentTerms.SelectedValue != "" ? Convert.ToInt32(ddlPaymentTerms.SelectedValue) : -1;

            #endregion
            
            listTemplate = InvoiceTemplateBLL.Select(obj);

            grdResults.DataSource = listTemplate;
            grdResults.DataBind();

            // Column index 5 is shown only for role code "1644". This code never hides it, so
            // otherwise its visibility comes from the markup or preserved state.
            if (new SecurityBLL(getLoginInfo()).IsInRole("1644"))
            {
                grdResults.Columns[5].Visible = true;
            }
        }

        /// <summary>
        /// Binds the currency list with a "(---)" item of IdCatalog -1 inserted at index 0 and
        /// selected, giving LoadGrid and ClearControls the "-1" value they expect. Insert requires
        /// the list returned by CatCurrencyBLL.Select to allow additions.
        /// </summary>
        private void Fill_Currencies()
        {
            CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(getLoginInfo());
            CatalogFinder Finder = new CatalogFinder();
            Finder.Culture = Session["culture"].ToString();

            IList<CatCurrency> Result = new List<CatCurrency>();

            Result = CurrencyBLL.Select(Finder);
            CatCurrency item = new CatCurrency();
            item.Name = "(---)";
            item.IdCatalog = -1;
            Result.Insert(0, item);
            ddlCurrency.DataSource = Result;
            ddlCurrency.DataBind();
            ddlCurrency.SelectedValue = "-1";
        }

        /// <summary>
        /// Same placeholder pattern for incoterms from CatIncotermBLL.
        /// </summary>
        private void Fill_Incoterms()
        {
            CatIncotermBLL IncotermsBLL = new CatIncotermBLL(getLoginInfo());
            CatalogFinder Finder = new CatalogFinder();
            Finder.Culture = Session["culture"].ToString();
            IList<CatIncoterm> Result = new List<CatIncoterm>();

            Result = IncotermsBLL.Select(Finder);
            CatIncoterm ItemIncoterm = new CatIncoterm();
            ItemIncoterm.Name = "(---)";
            ItemIncoterm.IdCatalog = -1;
            Result.Insert(0, ItemIncoterm);
            this.ddlIncoterm.DataSource = Result;
            this.ddlIncoterm.DataBind();
            this.ddlIncoterm.DataTextField = "Name";
            this.ddlIncoterm.DataValueField = "IdCatalog";
            ddlIncoterm.SelectedValue = "-1";
        }
        /// <summary>
        /// Same placeholder pattern for payment conditions from CatPaymentConditionBLL, again
        /// selecting the -1 item.
        /// </summary>
        private void Fill_PaymentTerms()
        {
            CatPaymentConditionBLL PaymentTermsBLL = new CatPaymentConditionBLL(getLoginInfo());
            CatalogFinder Finder = new CatalogFinder();
            Finder.Culture = Session["culture"].ToString();
            IList<CatPaymentCondition> Result = new List<CatPaymentCondition>();

            Result = PaymentTermsBLL.Select(Finder);
            CatPaymentCondition ItemIncoterm = new CatPaymentCondition();
            ItemIncoterm.Name = "(---)";
            ItemIncoterm.IdCatalog = -1;
            Result.Insert(0, ItemIncoterm);
            this.ddlPaymentTerms.DataSource = Result;
            this.ddlPaymentTerms.DataBind();
            this.ddlPaymentTerms.DataTextField = "Name";
            this.ddlPaymentTerms.DataValueField = "IdCatalog";
            ddlPaymentTerms.SelectedValue = "-1";
        }

        /// <summary>
        /// Builds the object that btnApply_Click saves. Beyond LoadGrid's filter fields it adds the
        /// carrier id, both legends, ModifiedDate set to the server's local time, and ModifedUser
        /// set to the login. Unlike LoadGrid, it parses txtSequence and the dropdowns without a
        /// blank check, so those must hold integers. Location and carrier ids come from hidden
        /// fields set by the validate and row-select paths, not from the text boxes.
        /// </summary>
        private InvoiceTemplate Fill_ObjInvoiceTemplate()
        {
            InvoiceTemplate obj = new InvoiceTemplate();

            obj.IdCompany = getLoginInfo().IdCompany;

            obj.TemplateName = txtTemplateName.Text.Trim();

            if (rdbOperationType.SelectedValue == "1")
            {
                obj.Compra = true;
            }
            else
            {
                obj.Compra = false;
            }

            //Supplier Client Location
            if (!string.IsNullOrEmpty(hdnCustomerSupplierLocationId.Value))
            {
                obj.IdUbicacionProveedorCliente = Convert.ToInt32(hdnCustomerSupplierLocationId.Value);
            }

            //Location
            if (!string.IsNullOrEmpty(hdnDestinationLocationId.Value))
            {
                obj.IdUbicacion = Convert.ToInt32(hdnDestinationLocationId.Value);
            }

            //Carrier
            if (!string.IsNullOrEmpty(hdnCarrierLocationId.Value))
            {
                obj.IdTransportista = Convert.ToInt32(hdnCarrierLocationId.Value);
            }

            //Prefix
            obj.PatternPrefix = txtPrefix.Text.Trim();

            //SequenceLength
            obj.SequenceLength = Convert.ToInt32(txtSequence.Text);

            //StartNumber
            if (!string.IsNullOrWhiteSpace(txtInitialValue.Text))
            {
                obj.StartNumber = Convert.ToInt32(txtInitialValue.Text);
            }

            //Currency
            obj.IdMoneda = Convert.ToInt32(ddlCurrency.SelectedValue);

            //Incoterm
            obj.IdIncoterm = Convert.ToInt32(ddlIncoterm.SelectedValue);

            //Payment Terms
            obj.IdPaymentTerms = Convert.ToInt32(ddlPaymentTerms.SelectedValue);

            //Legend EN
            obj.LeyendaAmericana = txtLegendEN.Text.Trim();

            //Legend ES
            obj.LeyendaMexicana = txtLegendES.Text.Trim();

            //UpdateDate
            obj.ModifiedDate = DateTime.Now;

            //User Login
            obj.ModifedUser = getLoginInfo().Login;

            int idCompanyShipper;
            // Shipper is set only when the autocomplete text is non-empty and its hidden id parses
            // to a positive integer. Example: text "C01 / Norte" with hidden "15" sets 15, while
            // hidden "0" or cleared text leaves the property unset. Deliver-to follows the same
            // rule.
            if (!string.IsNullOrEmpty(txtAutoBehalfCompany.Text) && int.TryParse(hdnIdCompanyShipper.Value, out idCompanyShipper) && idCompanyShipper > 0)
            {
                obj.IdCompanyShipper = idCompanyShipper;
            }
            int idDeliverTo;
            if (!string.IsNullOrEmpty(txtAutoDeliverTo.Text) && int.TryParse(hdnDeliverTo.Value, out idDeliverTo) && idDeliverTo > 0)
            {
                obj.IdDeliverTo = idDeliverTo;
            }

            return obj;
        }
        #endregion

        /// <summary>
        /// Switching mode discards the form, the loaded template id and the name, then lists
        /// templates of the newly chosen mode.
        /// </summary>
        protected void rdbOperationType_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ClearControls();

            this.txtTemplateName.Text = string.Empty;

            this.hdnIdInvoiceTemplate.Value = string.Empty;

            this.LoadGrid();
        }

        /// <summary>
        /// Second half of the delete started in grdResults_OnRowDeletingClick. It clears the
        /// template reference on invoices through UpdateInvoiceTemplateToNULL, then physically
        /// deletes the template, in that order, and closes the dialog.
        /// </summary>
        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            // An empty hdnIdInvoiceTemplateDlg gives -1, which is then passed to both calls.
            int IdInvoiceTemplate = hdnIdInvoiceTemplateDlg.Value != "" ? Convert.ToInt32(hdnIdInvoiceTemplateDlg.Value) : -1;

            FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
            blFactura.UpdateInvoiceTemplateToNULL(IdInvoiceTemplate);

            InvoiceTemplateBLL InvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            //Call the Delete method, passing the key value.
            InvoiceTemplateBLL.PhysicalDelete(IdInvoiceTemplate);

            dlgInvoiceTemplate.VisibleOnLoad = false;
            LoadGrid();
        }

        /// <summary>
        /// Closing the dialog leaves the template and its invoices unchanged;
        /// hdnIdInvoiceTemplateDlg keeps the id until the next delete request overwrites it.
        /// </summary>
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            dlgInvoiceTemplate.VisibleOnLoad = false;
        }



        /// <summary>
        /// Static page method callable from client script; EnableSession lets the login lookup read
        /// session state in this static context. It returns the first entity SelectByIdUbicacion
        /// finds for the id, or null when there is none.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static  SupplyTrack.Objects.Entidad FillBehalfCompanyData(int IdEntity)
        {
            EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder entityFinder = new EntidadFinder() { IdEntidad = IdEntity};
            IList<Entidad> Result = entityBLL.SelectByIdUbicacion(entityFinder);

            if (Result.Count > 0)
            {
                return Result[0];
            }
            else
            {
                return null;
            }            
        }

        /// <summary>
        /// Same lookup as FillBehalfCompanyData under a separate method name, returning the first
        /// match or null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static SupplyTrack.Objects.Entidad FillDeliverToCompanyData(int IdEntity)
        {
            EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder entityFinder = new EntidadFinder() { IdEntidad = IdEntity };
            IList<Entidad> Result = entityBLL.SelectByIdUbicacion(entityFinder);

            if (Result.Count > 0)
            {
                return Result[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Valida que la plantilla no exista en la db
        /// </summary>
        /// <returns>el id del template encontrado en caso de existir o 0</returns>
        private int ExistsInvoiceTemplate()
        {
            // Matches on company, trimmed name and Compra only; the filter's other fields keep the
            // values a new InvoiceTemplate gives them. The first row's id is returned, so if
            // duplicates are already stored, the result follows the order Select returns them in.
            InvoiceTemplateBLL templateBLL = new InvoiceTemplateBLL(getLoginInfo());

            IList<InvoiceTemplate> listTemplate = new List<InvoiceTemplate>();
            InvoiceTemplate templateTofind = new InvoiceTemplate();

            int Result = 0;

            templateTofind.IdCompany = getLoginInfo().IdCompany;
            templateTofind.TemplateName = txtTemplateName.Text.Trim();

            //Flags Operation All-Compra-Venta
            if (rdbOperationType.SelectedValue == "1")
            {
                templateTofind.Compra = true;
            }
            else
            {
                templateTofind.Compra = false;
            }

            listTemplate = templateBLL.Select(templateTofind);

            if (listTemplate.Count > 0)
            {
                Result = listTemplate[0].IdInvoiceTemplate;
            }

            return Result;
        }
    }
}
