using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Utils;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Microsoft.Practices.ObjectBuilder;
using Brimelor.Shared;
using Resources;
#if false // alias of a type no part or package provides; nothing in this file uses it
using dyn = System.Linq.Dynamic.DynamicQueryable;
#endif

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region -- Event's Handling --

        /// <summary>
        /// Execute when Contract's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateContract_Click(object sender, EventArgs e)
        {
            String selectParam;
            LoginInfo login;
            ContratoBLL contractBLL;
            ContratoFinder contractFinder;
            IList<Contrato> contracts;
            SupplyTrackValidationException ste;

            String buyerLogin;
            Int32 x;
            Boolean flag;
            IList<User> users;
            UserFinder finder;
            UserBLL userBLL;

            try
            {
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(String.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectParam = Request.Params[postEventArgumentID].Trim();
                else
                    selectParam = txtContract.Text;

                if (selectParam != string.Empty)
                {
                    login = getLoginInfo();
                    contractBLL = new ContratoBLL(login);
                    contractFinder = new ContratoFinder();
                    if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(String.Empty) && Request.Params[postEventArgumentID] != "Details")
                        contractFinder.IdContrato = Int32.Parse(selectParam);
                    else
                        contractFinder.Numero = selectParam;

                    //search according to the typed data
                    contracts = new List<Contrato>();
                    try
                    {
                        contracts = contractBLL.Select(contractFinder);
                    }
                    catch (SupplyTrackValidationException supplyTrackException)
                    {
                        ste = supplyTrackException;
                        this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                    }

                    //in case it founds a unique matching, assign its values
                    if (contracts.Count == 1)
                    {
                        txtContract.Text = contracts[0].Numero;

                        //Buyer
                        buyerLogin = (contracts[0].Comprador ?? string.Empty).ToUpper();
                        x = 0;
                        flag = false;
                        flag = Int32.TryParse(buyerLogin, out x);
                        if (flag) buyerLogin = x.ToString();

                        users = new List<User>();
                        finder = new UserFinder();
                        userBLL = new UserBLL(login);

                        if (String.IsNullOrEmpty(contracts[0].Comprador))
                        {
                            this.lblHeaderMessages.Text += (this.lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PurchaserNotFound");
                            this.txtAutoCompBuyer.Clear();
                        }
                        else
                        {
                            finder.Login = contracts[0].Comprador;
                            users = userBLL.SelectByLogin(finder);
                            if (users.Count > 0)
                            {
                                this.txtAutoCompBuyer.valueID = users[0].Login;
                                this.txtAutoCompBuyer.Text = users[0].Name;
                            }
                        }

                        //Incoterm
                        if (this.cmbIncoterm.Items.FindByValue(contracts[0].IdIncoterm.ToString()) != null)
                        {
                            this.cmbIncoterm.SelectedValue = contracts[0].IdIncoterm.ToString();
                        }
                        else
                        {
                            this.lblHeaderMessages.Text += (this.lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("IncotermNotFound");
                            this.cmbIncoterm.SelectedValue = "-1";
                        }

                        //Currency
                        if (this.cmbCurrency.Items.FindByValue(contracts[0].IdMoneda.ToString()) != null)
                        {
                            this.cmbCurrency.SelectedValue = contracts[0].IdMoneda.ToString();
                        }
                        else
                        {
                            this.lblHeaderMessages.Text += (this.lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("CurrencyNotFound");
                            this.cmbCurrency.SelectedValue = "-1";
                        }

                        //Payment Terms
                        if (this.cmbPaymentTerms.Items.FindByValue(contracts[0].IdFormaPago.ToString()) != null)
                        {
                            this.cmbPaymentTerms.SelectedValue = contracts[0].IdFormaPago.ToString();
                        }
                        else
                        {
                            this.lblHeaderMessages.Text += (this.lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PaymentTermsNotFound");
                            this.cmbPaymentTerms.SelectedValue = "-1";
                        }

                        this.hdnIdContract.Value = contracts[0].IdContrato.ToString();
                    }
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                ste = supplyTrackException;
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
            }
        }

        /// <summary>
        /// Execute when Order's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateOrder_Click(object sender, EventArgs e)
        {
            String selectParam;
            LoginInfo login;
            OrdenCompra order;
            OrdenCompraBLL orderBLL;
            SupplyTrackValidationException ste;
            FacturaCompraBLL invoiceBLL;


            String buyerLogin;
            Int32 x;
            Boolean flag;
            IList<User> users;
            UserFinder finder;
            UserBLL userBLL;


            try
            {
                //reset
                lblExceptions.Text = lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = selectParam = string.Empty;

                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(String.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectParam = Request.Params[postEventArgumentID].Trim();

                login = getLoginInfo();

                //search order
                order = null;
                if (selectParam != string.Empty)
                {
                    orderBLL = new OrdenCompraBLL(login);
                    try
                    {
                        order = orderBLL.Select(Int32.Parse(selectParam));
                    }
                    catch (SupplyTrackValidationException supplyTrackException)
                    {
                        ste = supplyTrackException;
                        this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                    }
                }
                //search order by customer and order number
                else if (!txtOrder.Text.Equals(string.Empty))
                {
                    invoiceBLL = new FacturaCompraBLL(login);
                    try
                    {
                        order = !hdnSupplierId.Value.Equals(string.Empty) ?
                            invoiceBLL.SelectOrder(Int32.Parse(hdnSupplierId.Value), txtOrder.Text) :
                            invoiceBLL.SelectOrder(txtOrder.Text);
                    }
                    catch (SupplyTrackValidationException supplyTrackException)
                    {
                        ste = supplyTrackException;
                        this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                    }
                }

                if (order != null)
                {
                    //Supplier
                    hdnSupplierLocationId.Value = order.IdUbicacionProveedor.ToString();
                    btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());

                    //Customer
                    hdnCustomerLocationId.Value = order.IdUbicacionCompania.ToString();
                    btnValidateCustomerLocation_Click1(this, new EventArgs());

                    //Incoterm
                    if (cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null)
                        cmbIncoterm.SelectedValue = order.IdIncoterm.ToString();
                    else
                        cmbIncoterm.SelectedValue = "-1";

                    //Payment Terms
                    if (this.cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else
                        cmbPaymentTerms.SelectedValue = "-1";


                    //Currency
                    if (this.cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = order.IdMoneda.ToString();
                    else
                        cmbCurrency.SelectedValue = "-1";

                    //Destination
                    this.hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    this.txtOrder.Text = order.NumeroOrden;
                    if (!ckbSameAsCustomer.Checked) btnValidateDestination_Click1(this, new EventArgs());
                    cmbCurrency_SelectedIndexChanged(this, new EventArgs());

                    //Buyer
                    buyerLogin = (order.Login ?? string.Empty).ToUpper();
                    x = 0;
                    flag = false;
                    flag = Int32.TryParse(buyerLogin, out x);
                    if (flag) buyerLogin = x.ToString();

                    users = new List<User>();
                    finder = new UserFinder();
                    userBLL = new UserBLL(login);

                    if (String.IsNullOrEmpty(order.Login))
                    {
                        this.lblExceptions.Text = this.lblHeaderMessages.Text = LocRM.GetString("PurchaserNotFound");
                        this.txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        finder.Login = order.Login;
                        users = userBLL.SelectByLogin(finder);
                        if (users.Count > 0)
                        {
                            this.txtAutoCompBuyer.valueID = users[0].Login;
                            this.txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }
                    //Order Number
                    Session["tmpOpenOrders"] = Int32.Parse(this.hdnOrderId.Value = order.IdOrden.ToString());
                }
                else
                {
                    this.lblHeaderMessagesInvoiceData.Text = this.lblHeaderMessages.Text = LocRM.GetString("OrderNotFound");
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                ste = supplyTrackException;
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
            }
        }

        /// <summary>
        /// Execute when Supplier's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateSupplierLocation_Click(object sender, EventArgs e)
        {
            LoginInfo login;
            UbicacionBLL locationBLL;
            UbicacionFinder locationFinder;
            IList<Ubicacion> locations;
            FacturaCompraBLL invoiceBLL;

            String type;
            Int32 findId;
            String[] supplierLocationIds;
            EntidadBLL entityBLL;
            FacturaBLL facturaBLL;
            EntidadFinder entityFinder;
            Entidad entity = null;
            Factura invoice = null;

            FacturaBLL BLL;
            Boolean showInvoiceNumber;

            try
            {
                login = getLoginInfo();

                if (Session["tmpIdSupplier"] != null)
                {
                    Session.Remove("tmpIdSupplier");
                }

                locationBLL = new UbicacionBLL(login);
                locationFinder = new UbicacionFinder();
                locations = new List<Ubicacion>();

                type = Session["Tipo"].ToString();

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && Request.Params[postEventArgumentID] != "Details" && Request.Params[postEventSourceID] != "ctl00$ContentPlaceHolder1$btnValidateOrder")//Entrando por enter con el foco en el formulario
                {
                    locationFinder.IdUbicacion = Int32.Parse(Request.Params[postEventArgumentID].Trim().Split(',')[0]);
                    locations = locationBLL.Select(locationFinder);
                }
                else
                {
                    findId = Int32.Parse(hdnInvoiceId.Value == string.Empty ? "-1" : hdnInvoiceId.Value);
                    supplierLocationIds = hdnSupplierLocationId.Value.Split(',');
                    invoiceBLL = new FacturaCompraBLL(login);

                    if (this.hdnSupplierLocationId.Value.Trim() != "" && (Request.Params[postEventArgumentID] == null || supplierLocationIds.Length == 1))
                    {
                        if (txtSupplierLocation.Text.Trim() != "")
                        {
                            locationFinder.IdCompany = login.IdCompany;
                            locationFinder.TipoEntidad = "P";
                            locationFinder.NumeroUbicacion = txtSupplierLocation.Text;
                            locations = locationBLL.SelectSuppliersUbicationsForCustomBroker(locationFinder);
                        }
                        else
                        {
                            locationFinder.IdUbicacion = Int32.Parse(supplierLocationIds[0]);
                            locations = locationBLL.Select(locationFinder);
                        }
                    }
                    else
                    {
                        if ((!SCM && type == "P") || (SCM && type == "T"))// si estoy con el cliente para ingresar la proforma
                        {
                            locationFinder.Login = login.Login;
                            locationFinder.IdCompany = login.IdCompany;
                            locationFinder.TipoEntidad = type;
                            locations = invoiceBLL.SelectSupplierLocations(locationFinder);
                        }
                        else if (type == "A")
                        {
                            locationFinder.IdCompany = login.IdCompany;
                            locationFinder.TipoEntidad = "P";
                            locationFinder.NumeroUbicacion = txtSupplierLocation.Text;
                            locations = locationBLL.SelectSuppliersUbicationsForCustomBroker(locationFinder);
                        }
                        else // Si estoy en el pedido de la proforma y actualizo el proveedor por el botón 
                        {
                            locations = invoiceBLL.SelectSupplier(findId, Int32.Parse(hdnCustomerId.Value), txtSupplierLocation.Text.Trim(), SCM);
                        }
                    }
                }

                if (locations.Count == 1)
                {
                    this.lblExceptions.Text = string.Empty;
                    // SI ESTOY ACTUALIZANDO

                    if (IdInvoice > 0 && (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID] == "Details")) //No se ha realizado el 'onbeforeunload'
                    {
                        entityBLL = new EntidadBLL(login);
                        facturaBLL = new FacturaBLL(login);
                        //clear
                        entityFinder = new EntidadFinder();
                        entityFinder.IdEntidad = locations[0].IdEntidad;
                        entity = new Entidad();
                        invoice = new Factura();

                        if (entityBLL.Select(entityFinder).Count > 0)
                        {
                            entity = entityBLL.Select(entityFinder)[0];
                            invoice = facturaBLL.SelectfacturaById(IdInvoice);
                            Show_Supplier(invoice, entity, locations[0]);
                            udpGeneral.Update();
                        }
                    }
                    else // SI SE AGREGA O SE REALIZA EL 'ONBEFOREUNLOAD' SE EJECUTARÁ SIN ENTITY E INVOICE
                    {
                        Show_Supplier(locations[0]);
                    }

                    if (hdnSupplierId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdSupplier", Int32.Parse(hdnSupplierId.Value));

                    if (hdnSupplierLocationId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdLocationSupplier", Int32.Parse(hdnSupplierLocationId.Value));

                    lblMessages.Text = string.Empty;
                }
                else if (locations.Count > 0)
                {
                    //compruebo el supplier por numero de localidad pero hay muchos con ese numero
                    lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                }
                else
                {               
                    lblMessages.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + HttpUtility.HtmlEncode(this.txtSupplierLocation.Text);
                }

                if (locations.Count > 0)
                {
                    BLL = new FacturaBLL(getLoginInfo());
                    showInvoiceNumber = BLL.ValidNumberInvoice(locations[0].IdPais);
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(supplyTrackException.Message);
            }
        }



        /// <summary>
        /// Execute when Customer's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateCustomerLocation_Click1(object sender, EventArgs e)
        {
            Boolean onlyClient;
            LoginInfo login;
            FacturaCompraBLL invoiceBLL;
            Ubicacion customerDefault = null;
            SupplyTrackValidationException ste;
            String location;
            UbicacionBLL locationBLL;
            UbicacionFinder locationFinder;
            IList<Ubicacion> locations;
            int idSupplier;

            EntidadBLL entityBLL;
            FacturaBLL facturaBLL;
            EntidadFinder entityFinder;
            Entidad entity = null;
            Factura invoice = null;


            try
            {
                onlyClient = false;
                login = getLoginInfo();
                invoiceBLL = new FacturaCompraBLL(login);

                customerDefault = null;
                try
                {
                    customerDefault = invoiceBLL.SelectCustomerDefault();
                }
                catch (SupplyTrackValidationException supplyTrackException)
                {
                    ste = supplyTrackException;
                    this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                }

                if (this.SCM)
                {
                    onlyClient = true;
                }

                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && Request.Params[postEventArgumentID] != "Details")
                    location = Request.Params[postEventArgumentID].Trim();
                else
                    location = hdnCustomerLocationId.Value;

                if (Session["tmpIdCustomer"] != null)
                {
                    Session.Remove("tmpIdCustomer");
                }

                if (location != string.Empty || txtCustomerLocation.Text.Trim() != string.Empty) //block was modified
                {
                    locationBLL = new UbicacionBLL(login);

                    if (location != string.Empty)
                    {
                        locationFinder = new UbicacionFinder();
                        locationFinder.IdUbicacion = Convert.ToInt32(location);

                        locations = new List<Ubicacion>();
                        try
                        {
                            locations = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }

                        if (locations != null && locations.Count > 0)
                        {
                            if (locations.Count == 1)
                            {
                                this.lblExceptions.Text = string.Empty;

                                entityBLL = new EntidadBLL(login);
                                facturaBLL = new FacturaBLL(login);
                                entityFinder = new EntidadFinder();
                                //clean
                                entityFinder.IdEntidad = locations[0].IdEntidad;
                                entity = new Entidad();
                                invoice = new Factura();

                                if (entityBLL.Select(entityFinder).Count > 0)
                                {
                                    entity = entityBLL.Select(entityFinder)[0];
                                    invoice = facturaBLL.SelectfacturaById(IdInvoice);

                                    Show_Customer(invoice, entity, locations[0]);
                                    udpGeneral.Update();
                                }
                            }
                            else
                            {
                                this.lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                            this.txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        invoiceBLL = new FacturaCompraBLL(login);

                        locations = new List<Ubicacion>();
                        idSupplier = !hdnSupplierId.Value.Equals(String.Empty) ?
                            Int32.Parse(hdnSupplierId.Value) : -1;
                        try
                        {
                            locations = invoiceBLL.SelectCustomer(idSupplier, txtCustomerLocation.Text, onlyClient);
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }

                        if (locations.Count == 1)
                            Show_Customer(locations[0]);
                        else if (locations.Count > 0)
                        {
                            this.lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            return;
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                            this.txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                            return;
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    this.lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                    this.txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                }

                //featching supplier's data
                if (!hdnCustomerLocationId.Value.Equals(string.Empty) && !hdnCustomerId.Value.Equals(string.Empty))
                {
                    this.txtSupplierLocation.Enabled = this.btnValidateSupplierLocation.Enabled = true;
                }

                if (!hdnCustomerId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdCustomer", Int32.Parse(hdnCustomerId.Value));

                if (!hdnCustomerLocationId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdLocationCustomer", Int32.Parse(hdnCustomerLocationId.Value));

                //featching destinations data
                if (ckbSameAsCustomer.Checked)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(ckbSameAsCustomer, e);
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                ste = supplyTrackException;
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
            }
        }

        /// <summary>
        /// Execute when Carrier's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            String location;
            LoginInfo login;
            TransportistaBLL transportistaBLL;
            Transportista transportista;
            SupplyTrackValidationException ste;

            FacturaBLL facturaBLL;
            Factura factura;

            EntidadFinder finder;
            FacturaBLL BLL;
            IList<Transportista> transportistas;


            try
            {
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != "Details")
                    location = Request.Params[postEventArgumentID].Trim();
                else
                    location = this.hdnCarrierLocationId.Value;

                if (location != string.Empty || txtCarrierLocation.Text.Trim() != string.Empty)
                {
                    login = getLoginInfo();
                    transportistaBLL = new TransportistaBLL(login);

                    if (location != string.Empty)
                    {
                        transportista = null;
                        try
                        {
                            transportista = transportistaBLL.Select(Convert.ToInt32(location));
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }
                        if (transportista != null)
                        {
                            if (IdInvoice > 0 && (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID] == "Details")) //No se ha realizado el 'onbeforeunload'
                            {
                                facturaBLL = new FacturaBLL(getLoginInfo());
                                factura = new Factura();
                                factura = facturaBLL.SelectfacturaById(IdInvoice);
                                Show_Carrier(factura, transportista);
                            }
                            else // SI SE AGREGA O SE REALIZA EL 'ONBEFOREUNLOAD' SE EJECUTARÁ SIN ENTITY E INVOICE
                                Show_Carrier(transportista);
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(this.txtCarrierLocation.Text);
                            this.txtCarrierLocation.Text = this.hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        finder = new EntidadFinder();
                        finder.NumeroEntidad = this.txtCarrierLocation.Text.Trim();
                        finder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());

                        if (Request.QueryString["IdPedMultilocation"] != null)
                        {
                            BLL = new FacturaBLL(getLoginInfo());
                            finder.IdCompania = BLL.GetMultiLocationEntityIdCompany(Int32.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
                        }

                        transportistas = new List<Transportista>();
                        try
                        {
                            transportistas = transportistaBLL.Select(finder);
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }

                        if (transportistas.Count == 1)
                            Show_Carrier(transportistas[0]);
                        else if (transportistas.Count > 0)
                        {
                            this.lblMessages.Text = Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                            return;
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(this.txtCarrierLocation.Text);
                            this.txtCarrierLocation.Text = this.hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCarrierLocation.Text);
                    this.txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                ste = supplyTrackException;
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
            }
        }

        /// <summary>
        /// Execute when "Same as customer address" checkbox is (un)checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int locationId;
                if (this.ckbSameAsCustomer.Checked && int.TryParse(hdnCustomerLocationId.Value, out locationId) && locationId > 0)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(sender, e);
                }

                txtDestinationLocation.Enabled = !ckbSameAsCustomer.Checked;
                btnValidateDestination.Enabled = !ckbSameAsCustomer.Checked;
                btnSearchDestinationLocation.Disabled = ckbSameAsCustomer.Checked;
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(supplyTrackException.Message);
            }
        }

        /// <summary>
        /// Execute when Destination's Validate button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateDestination_Click1(object sender, EventArgs e)
        {
            String location;
            LoginInfo login;

            UbicacionBLL locationBLL;
            UbicacionFinder locationFinder;
            IList<Ubicacion> locations;

            FacturaBLL facturaBLL;
            IList<Ubicacion> locationsByNumber;

            SupplyTrackValidationException ste;

            try
            {
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && sender != ckbSameAsCustomer && Request.Params[postEventArgumentID] != "Details")
                    location = Request.Params[postEventArgumentID].Trim();
                else
                    location = hdnDestinationLocationId.Value;

                if (location != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty)
                {
                    login = getLoginInfo();
                    locationBLL = new UbicacionBLL(login);

                    if (location != string.Empty)
                    {
                        locationFinder = new UbicacionFinder();
                        locationFinder.IdUbicacion = Convert.ToInt32(location);
                        locationFinder.Culture = Session["culture"].ToString();

                        locations = new List<Ubicacion>();
                        try
                        {
                            locations = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }

                        if (locations != null && locations.Count > 0)
                        {
                            if (locations.Count == 1)
                                Show_Destination(locations[0]);
                            else
                            {
                                // ignoro los mensajes en este caso porque al cambiar la compañía, se ejecuta este código simulando que se cambia normalmente la dirección
                                if (Request.QueryString["NewFromProforma"] == null)
                                {
                                    lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                }
                                return;
                            }
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtDestinationLocation.Text);
                            this.txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        locationFinder = new UbicacionFinder();
                        locationFinder.NumeroUbicacion = this.txtDestinationLocation.Text.Trim();
                        locationFinder.Culture = Session["culture"].ToString();
                        locationFinder.IdCompany = Int32.Parse(Session["IdCompania"].ToString());

                        if (Request.QueryString["IdPedMultilocation"] != null)
                        {
                            facturaBLL = new FacturaBLL(getLoginInfo());
                            locationFinder.IdCompany = facturaBLL.GetMultiLocationEntityIdCompany(Int32.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
                        }

                        locationsByNumber = new List<Ubicacion>();
                        try
                        {
                            locationsByNumber = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException supplyTrackException)
                        {
                            ste = supplyTrackException;
                            this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
                        }

                        if (locationsByNumber != null && locationsByNumber.Count > 0)
                        {
                            if (locationsByNumber.Count == 1)
                                Show_Destination(locationsByNumber[0]);
                            else
                            {
                                this.lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            this.lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(this.txtDestinationLocation.Text);
                            this.txtDestinationLocation.Text = this.hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtDestinationLocation.Text);
                    this.txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                ste = supplyTrackException;
                this.lblExceptions.Text = this.ExceptionMessage = getSupplyTrackErrorMessage(ste.Message);
            }
        }

        #endregion
    }
}
