/*
 * Lets a user attach invoices to a traffic shipment, list them in grdFacturas, edit the purchase
 * order numbers and dates tied to each attached invoice, and detach them. The shipment id and
 * operation type are kept in ViewState and copied into hidden fields on every load.
 * LoadInvoicesControl rebinds the grid from them and is called after each add, delete, edit and
 * cancel; add, delete and update also call updInvoice.Update() to refresh the partial-page panel.
 * Adding an invoice inserts a link row, copies the invoice's purchase orders into order links and
 * raises LlenarDDLInvoices; deleting removes the dependent rows before the link. The add, delete,
 * edit and update handlers first check pAplicar, the role test that also disables the buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects.Common;
using SupplyTrack.WEB;
using SupplyTrack.WEB.Master;
using SupplyTrack.Web_Services;
using SupplyTrack.Globalization;
using SupplyTrack.WEB.Util;
using SupplyTrack.Tools;
using SupplyTrack.Events;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoInvoices : System.Web.UI.UserControl
    {
        #region Eventos
        /// <summary>
        /// Evento de llenar ddl de prefactura
        /// </summary>
        public event EventHandler LlenarDDLInvoices;
        #endregion

        #region Atributos
        /// <summary>
        /// Id del embarque de trafico
        /// </summary>
        public int IdShipmentTrafico
        {
            // Returns -1 until a value has been set. With no value, LoadInvoicesControl binds
            // nothing and Page_Load disables btnSelectInvoice.
            get
            {
                if (ViewState["IdShipmentTrafico"] != null)
                    return (int)ViewState["IdShipmentTrafico"];
                else
                    return -1;
            }

            set { ViewState["IdShipmentTrafico"] = value; }
        }
        /// <summary>
        /// Tipo de operación (ingreso - egreso)
        /// </summary>
        public string OperationType
        {
            // Compared against "I" in Page_Load and LoadInvoicesControl; any other value, null
            // included, is sent as "0".
            get { return (string)ViewState["OperationType"]; }
            set { ViewState["OperationType"] = value; }
        }
        /// <summary>
        /// URL de web service para obtener todas las facturas
        /// </summary>
        public string URLWSFacturasTrafico
        {
            // Built on every read by asking WebService for the URL of the
            // GetInvoicesAutocompleteTrafico method; nothing is cached.
            get
            {
                WebService svc = new WebService();
                string getInvoicesMethod = svc.URLWS(WService.GetInvoicesAutocompleteTrafico);

                return getInvoicesMethod;
            }
        }

        /// <summary>
        /// True when the current login holds role "1788". It gates adding, editing, updating and
        /// deleting invoices, and the related buttons are disabled when it is false.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                // A new SecurityBLL is built on each read, so every call rechecks the role for the
                // login of the current request.
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                return new SecurityBLL(loginInfo).IsInRole("1788");
            }
        }
        #endregion

        #region Eventos de página

        /// <summary>
        /// Carga de página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Rewritten on every request, postbacks included, so the hidden fields always match
            // the ViewState values as "1"/"0" and the shipment id.
            hdnOperationType.Value = (this.OperationType == "I") ? "1" : "0";
            hdnIDShipmentTrafico.Value = IdShipmentTrafico.ToString();

            // IdShipmentTrafico is -1 when unset, so a shipment without an id cannot receive
            // invoices.
            if (!(IdShipmentTrafico > 0))
            {
                btnSelectInvoice.Enabled = false;
            }

            if (!pAplicar)
            {
                btnSelectInvoice.Enabled = false;
                
            }
        }
        #endregion

        #region Eventos de controles web

        /// <summary>
        /// Evento al seleccionar en autocomplete (btnAddInvoice) facturas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAddInvoice_OnClick(object sender, EventArgs e)
        {
            // The handler checks the role itself and silently returns for users without it,
            // independent of the button's Enabled state.
            if (!pAplicar)
            {
                return;
            }
            
            try
            {
                //Validar que no se agregue información en blanco
                if (!string.IsNullOrEmpty(hdfIdFacturaAutoComplete.Value.ToString()))
                {
                    // limpiar label de mensajes
                    lblMessagesInvoiceData.Text = string.Empty;

                    //instanciar objetos
                    LoginInfo LogExport = LoginInfo.CurrentLoginInfo;

                    // Receives the id returned by Insert for the new link row; the order links and
                    // the raised events use it.
                    int result = 0;

                    InvoiceXShipmentTraficoBLL _invoiceXShipmentTraficoBLL = new InvoiceXShipmentTraficoBLL(LogExport);
                    InvoiceXShipmentTrafico _invoiceXShipmentTrafico = new InvoiceXShipmentTrafico();

                    FacturaBLL _facturaBLL = new FacturaBLL(LogExport);
                    Factura _factura = new Factura();
                    _invoiceXShipmentTrafico.IdShipmentTrafico = this.IdShipmentTrafico;
                    // int.Parse throws on a non-numeric hidden value; the catch below then shows
                    // the exception message in lblMessagesInvoiceData.
                    _invoiceXShipmentTrafico.IdInvoice = int.Parse(hdfIdFacturaAutoComplete.Value);
                    _invoiceXShipmentTrafico.CreationDate = DateTime.Now;
                    _invoiceXShipmentTrafico.ModifiedDate = DateTime.Now;
                    _invoiceXShipmentTrafico.ModifiedUser = LogExport.Login;

                    // An empty grid means this is the shipment's first invoice. It is inserted
                    // without comparison, and its customer, supplier and purchase flag are stored
                    // in hidden fields for later checks.
                    if (grdFacturas.Rows.Count == 0)
                    {
                        _factura = _facturaBLL.SelectfacturaById(int.Parse(hdfIdFacturaAutoComplete.Value));

                        if (_factura != null)
                        {
                            hdnCliente.Value = _factura.IdCliente.ToString();
                            hdnProveedor.Value = _factura.IdProveedor.ToString();
                            hdnTipoOperacion.Value = _factura.Compra.ToString();
                        }

                        // The link is inserted before the orders because each order link needs the
                        // returned id.
                        result = _invoiceXShipmentTraficoBLL.Insert(_invoiceXShipmentTrafico);
                        
                        #region AGREGAR LOS "ORDER SHIPMENT"
                        OrdenCompraBLL orders = new OrdenCompraBLL(LogExport);
                        IList<OrdenCompra> listorders = new List<OrdenCompra>();
                        // Every purchase order tied to this invoice is copied as an order link for
                        // the new row. For example, an invoice with orders A and B gives two
                        // InsertOrderXInvoiceXTrafico calls with the same
                        // IdInvoiceXShipmentTrafico.
                        listorders = orders.GetPurchaseOrdersByPurchaseInvoice(_factura.IdFactura);
                        if (listorders.Count > 0)
                        {
                            // One oxixt instance is reused and inserted once per order; OrderDate
                            // is assigned only when FechaCreacion has a value.
                            OrderXInvoiceXTrafico oxixt = new OrderXInvoiceXTrafico();
                            OrderXInvoiceXTraficoBLL MBFT = new OrderXInvoiceXTraficoBLL(LogExport);
                            foreach (OrdenCompra o in listorders)
                            {
                                oxixt.IdInvoiceXShipmentTrafico = result;
                                oxixt.IdOrder = o.IdOrdenCompra;
                                oxixt.CreationDate = DateTime.Now;
                                oxixt.ModifiedDate = DateTime.Now;
                                oxixt.ModifiedUser = LogExport.Login;
                                oxixt.OrderNumber = o.NumeroOrden;
                                if(o.FechaCreacion.HasValue)
                                {
                                    oxixt.OrderDate = o.FechaCreacion.ToString();
                                }
                                MBFT.InsertOrderXInvoiceXTrafico(oxixt);
                            }
                        } 
                        #endregion

                        
                        
                        //Lanzar evento de la invoice agregada
                        using (var vevent = new InvoiceAddedToShipment()
                        {
                            IdShipmentTrafico = IdShipmentTrafico,
                            idInvoiceMerchandiseTrafico = result,
                        })
                        { };

                        // Both event objects are created with the shipment id, the first one also
                        // with the new link id, and are disposed by their using blocks straight
                        // away; no other member is called on them.
                        using (var vevent = new ShipmentCreatedHeader()
                        {
                            IdShipmentTrafico = IdShipmentTrafico
                        })
                        { };
                            
                        // Rebinding clears the autocomplete fields and shows the new row;
                        // updInvoice.Update() then sends the refreshed grid back in the async
                        // postback.
                        this.LoadInvoicesControl();
                        updInvoice.Update();
                    }
                    else
                    {
                        int _idinvoicefromgrid = 0;
                        // DataKeys[0] holds the link id of the first grid row; that row's invoice
                        // is the reference for the customer check.
                        _idinvoicefromgrid = int.Parse(grdFacturas.DataKeys[0].Value.ToString());

                        if (_idinvoicefromgrid > 0)
                        {
                            InvoiceXShipmentTrafico _invoicesxshipment = new InvoiceXShipmentTrafico();
                            _invoicesxshipment = _invoiceXShipmentTraficoBLL.SelectInvoiceXShipmentTraficoById(_idinvoicefromgrid);

                            if (_invoicesxshipment != null)
                            {
                                // The hidden fields are refreshed from the reference invoice on
                                // every add, so the check does not depend on values kept from an
                                // earlier request.
                                _factura = _facturaBLL.SelectfacturaById(_invoicesxshipment.IdInvoice);
                                if (_factura != null)
                                {
                                    hdnCliente.Value = _factura.IdCliente.ToString();
                                    hdnProveedor.Value = _factura.IdProveedor.ToString();
                                    hdnTipoOperacion.Value = _factura.Compra.ToString();
                                }

                                // _factura is reused here for the invoice being added.
                                _factura = _facturaBLL.SelectfacturaById(int.Parse(hdfIdFacturaAutoComplete.Value));

                                if (_factura != null)
                                {
                                    // If any hidden field is still empty, for example because the
                                    // reference link or its invoice was not found, nothing is
                                    // inserted and no message is shown.
                                    if (!string.IsNullOrEmpty(hdnCliente.Value) && !string.IsNullOrEmpty(hdnProveedor.Value) && !string.IsNullOrEmpty(hdnTipoOperacion.Value))
                                    {

                                        // Purchase invoices (Compra true) are attached regardless
                                        // of customer.
                                        if (_factura.Compra)
                                        {
                                            result = _invoiceXShipmentTraficoBLL.Insert(_invoiceXShipmentTrafico);
                                            #region AGREGAR LOS "ORDER SHIPMENT"
                                            OrdenCompraBLL orders = new OrdenCompraBLL(LogExport);
                                            IList<OrdenCompra> listorders = new List<OrdenCompra>();
                                            listorders = orders.GetPurchaseOrdersByPurchaseInvoice(_factura.IdFactura);
                                            if (listorders.Count > 0)
                                            {
                                                OrderXInvoiceXTrafico oxixt = new OrderXInvoiceXTrafico();
                                                OrderXInvoiceXTraficoBLL MBFT = new OrderXInvoiceXTraficoBLL(LogExport);
                                                foreach (OrdenCompra o in listorders)
                                                {
                                                    oxixt.IdInvoiceXShipmentTrafico = result;
                                                    oxixt.IdOrder = o.IdOrdenCompra;
                                                    oxixt.CreationDate = DateTime.Now;
                                                    oxixt.ModifiedDate = DateTime.Now;
                                                    oxixt.ModifiedUser = LogExport.Login;
                                                    oxixt.OrderNumber = o.NumeroOrden; 
                                                    if(o.FechaCreacion.HasValue)
                                                    {
                                                        oxixt.OrderDate = o.FechaCreacion.ToString();
                                                    }
                                                    MBFT.InsertOrderXInvoiceXTrafico(oxixt);
                                                }
                                            } 
                                            #endregion

                                            //Lanzar evento de la invoice agregada
                                            using (var vevent = new InvoiceAddedToShipment()
                                            {
                                                IdShipmentTrafico = IdShipmentTrafico,
                                                idInvoiceMerchandiseTrafico = result,
                                            })
                                            { };

                                            using (var vevent = new ShipmentCreatedHeader()
                                            {
                                                IdShipmentTrafico = IdShipmentTrafico
                                            })
                                            { };
                                            this.LoadInvoicesControl();
                                            updInvoice.Update();
                                        }
                                        else
                                        {
                                            // Other invoices must have the reference invoice's
                                            // customer. With a reference customer of 15, a new
                                            // invoice for 15 is inserted, while one for 22 only
                                            // sets the InvoicesDifferentCustomer message.
                                            if (_factura.IdCliente == int.Parse(hdnCliente.Value))
                                            {
                                                result = _invoiceXShipmentTraficoBLL.Insert(_invoiceXShipmentTrafico);

                                                #region AGREGAR LOS "ORDER SHIPMENT"
                                                OrdenCompraBLL orders = new OrdenCompraBLL(LogExport);
                                                IList<OrdenCompra> listorders = new List<OrdenCompra>();
                                                listorders = orders.GetPurchaseOrdersByPurchaseInvoice(_factura.IdFactura);
                                                if (listorders.Count > 0)
                                                {
                                                    OrderXInvoiceXTrafico oxixt = new OrderXInvoiceXTrafico();
                                                    OrderXInvoiceXTraficoBLL MBFT = new OrderXInvoiceXTraficoBLL(LogExport);
                                                    foreach (OrdenCompra o in listorders)
                                                    {
                                                        oxixt.IdInvoiceXShipmentTrafico = result;
                                                        oxixt.IdOrder = o.IdOrdenCompra;
                                                        oxixt.CreationDate = DateTime.Now;
                                                        oxixt.ModifiedDate = DateTime.Now;
                                                        oxixt.ModifiedUser = LogExport.Login;
                                                        if (o.FechaCreacion.HasValue)
                                                        {
                                                            oxixt.OrderDate = o.FechaCreacion.ToString();
                                                        }
                                                        MBFT.InsertOrderXInvoiceXTrafico(oxixt);
                                                    }
                                                } 
                                                #endregion

                                                //Lanzar evento de la invoice agregada
                                                using (var vevent = new InvoiceAddedToShipment()
                                                {
                                                    IdShipmentTrafico = IdShipmentTrafico,
                                                    idInvoiceMerchandiseTrafico = result,
                                                })
                                                { };

                                                using (var vevent = new ShipmentCreatedHeader()
                                                {
                                                    IdShipmentTrafico = IdShipmentTrafico
                                                })
                                                { };
                                                this.LoadInvoicesControl();
                                                updInvoice.Update();
                                            }
                                            else
                                            {
                                                lblMessagesInvoiceData.Text = Resources.LogMessages.InvoicesDifferentCustomer;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    // Raised after every non-blank selection, whether or not a row was inserted,
                    // so the host can refill its invoice dropdown.
                    LlenarDDLInvoices(this, new EventArgs());

                }
                else
                {
                    // Reached when no invoice was picked from the autocomplete, because the hidden
                    // id is empty.
                    lblMessagesInvoiceData.Text = Resources.LogMessages.NotInvoiceSelected;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including parse errors and BLL exceptions, ends as the exception
                // message in the label; rows inserted before the failure stay.
                lblMessagesInvoiceData.Text = ex.Message;
            }
        }
        #endregion

        #region Métodos de clase

        /// <summary>
        /// Metodo que carga información sobre facturas en el control de usuario
        /// </summary>
        public void LoadInvoicesControl()
        {
            // With no shipment id the grid is left as it was; nothing is cleared or bound.
            if (IdShipmentTrafico > 0)
            {
                //Limpiar los campos de autocompelete
                txtSearchInvoicesAutoComplete.Text = string.Empty;
                // Clearing the hidden id means a later click without a new selection gets the
                // NotInvoiceSelected message.
                hdfIdFacturaAutoComplete.Value = string.Empty;

                //instanciar objetos
                LoginInfo LogExport = LoginInfo.CurrentLoginInfo;

                InvoiceXShipmentTraficoBLL _invoiceXShipmentTraficoBLL = new InvoiceXShipmentTraficoBLL(LogExport);
                DataSet _ds = null;

                // The array has ten slots, but only indexes 0 to 2 are assigned; it is passed to
                // GetInvoiceXShipmentTraficoXId as built.
                SqlParameter[] _parameters = new SqlParameter[10];
                _parameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
                _parameters[1] = new SqlParameter("@Culture", SqlDbType.Text);
                _parameters[2] = new SqlParameter("@OperationType", SqlDbType.Text);

                // Inside the guard the id is always positive, so the -1 branch is not taken here.
                _parameters[0].Value = IdShipmentTrafico > 0 ? IdShipmentTrafico : -1;
                _parameters[1].Value = LogExport.Culture;
                // Same mapping as hdnOperationType: "I" gives "1", and anything else gives "0".
                _parameters[2].Value = (this.OperationType == "I") ? "1" : "0";

                //Cargar el grid
                _ds = _invoiceXShipmentTraficoBLL.GetInvoiceXShipmentTraficoXId(_parameters);

                // The DataSet is bound directly; its keys become grdFacturas.DataKeys, which
                // btnAddInvoice and the row handlers parse as link ids.
                grdFacturas.DataSource = _ds;
                grdFacturas.DataBind();
            }
           
        }
        #endregion
        #region Eventos de Grid

        protected void grdFacturas_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
        }

        protected void grdFacturas_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Users without the role get no deletion and no message.
            if (!pAplicar)
            {
                return;
            }

            lblMessagesInvoiceData.Text = string.Empty;
            LoginInfo LogExport = LoginInfo.CurrentLoginInfo;

            InvoiceXShipmentTraficoBLL productsFamiliesBLL = new InvoiceXShipmentTraficoBLL(LogExport);
            // The link id comes from the grid's data key for the clicked row and is read before
            // the try block.
            int idInvoiceXShipment = int.Parse(grdFacturas.DataKeys[e.RowIndex].Value.ToString());

            try
            {
                // limpiar label de mensajes
                lblMessagesInvoiceData.Text = string.Empty;

                InvoiceMerchandiseTraficoBLL invoicemerchandiseTraficoBLL = new InvoiceMerchandiseTraficoBLL(LogExport);
                InvoiceMerchandiseTrafico invoicemerchandiseTrafico = new InvoiceMerchandiseTrafico();

                invoicemerchandiseTrafico.IdInvoiceXShipmentTrafico = idInvoiceXShipment;
                // The shipment id is taken from the hidden field written in Page_Load, not from
                // ViewState.
                invoicemerchandiseTrafico.IdShipmentTrafico = int.Parse(hdnIDShipmentTrafico.Value);

                // A positive result blocks the delete because the invoice still has merchandise;
                // only InvoiceRelatedMerchandise is shown and nothing is removed.
                if (invoicemerchandiseTraficoBLL.ExistsInvoiceInMerchandise(invoicemerchandiseTrafico) > 0)
                {
                    lblMessagesInvoiceData.Text = Resources.LogMessages.InvoiceRelatedMerchandise;
                }
                else
                {
                    // The return value is used as the id of the invoice-merchandise record; 0 or
                    // less means none exists, and that cleanup is skipped.
                    int existsInvoiceMerchandiseTrafico = invoicemerchandiseTraficoBLL.ExistsInvoiceMerchandiseTrafico(invoicemerchandiseTrafico);

                    if (existsInvoiceMerchandiseTrafico > 0)
                    {
                        InvoiceSubdivisionTraficoBLL _invoicesubdivisiontraficoBLL = new InvoiceSubdivisionTraficoBLL(LogExport);
                        // Subdivisions are deleted before their merchandise record, and both go
                        // before the link row, so children are removed before their parent.
                        _invoicesubdivisiontraficoBLL.DeleteSubdivisionByIdInvoiceMerchandiseT(existsInvoiceMerchandiseTrafico);
                        invoicemerchandiseTraficoBLL.DeleteInvoiceMerchandiseTrafico(existsInvoiceMerchandiseTrafico);
                    }
                    #region ELIMINAR LAS ORDENES DE COMPRA
                    OrderXInvoiceXTraficoBLL OBLL = new OrderXInvoiceXTraficoBLL(LogExport);
                    // Order links for this invoice link are removed before the link itself.
                    OBLL.DeleteOXIXTByIdInvoiceXShipmentTrafico(idInvoiceXShipment);
                    #endregion

                    productsFamiliesBLL.DeleteInvoiceXShipmentTrafico(idInvoiceXShipment);
                }
                // The dropdown event and the rebind run even when the delete was blocked, so the
                // grid shows the current data either way.
                LlenarDDLInvoices(this, new EventArgs());


                this.LoadInvoicesControl();
                updInvoice.Update();

            }
            catch (Exception ex)
            {
                lblMessagesInvoiceData.Text = ex.Message;
            }
        }

        protected void grdFacturas_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Entering edit mode is also denied to users without the role.
            if (!pAplicar)
            {
                return;
            }
            
            // seleccionar fila en edición y recargar datos
            grdFacturas.EditIndex = e.NewEditIndex;
            // The rebind is what makes the grid render the row at EditIndex with its edit
            // template.
            LoadInvoicesControl();

            lblMessagesInvoiceData.Text = string.Empty;
        }

        protected void grdFacturas_RowCCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // cancelar edición y recargar datos
            e.Cancel = true;
            // e.Cancel stops the grid's own cancel handling; setting -1 and rebinding is what
            // leaves edit mode.
            grdFacturas.EditIndex = -1;
            LoadInvoicesControl();
        }

        protected void grdFacturas_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            if (!pAplicar)
            {
                return;
            }
            
            LoginInfo LogExport = LoginInfo.CurrentLoginInfo;

            OrderXInvoiceXTraficoBLL OrderXInvoiceXTraficoBLL = new OrderXInvoiceXTraficoBLL(LogExport);
            // Row and key are taken by e.RowIndex before the try block; the edit template supplies
            // txtOrderNumberEdit and txtOrderDateEdit.
            GridViewRow row = grdFacturas.Rows[e.RowIndex];

            int idInvoiceXShipmentTrafico = int.Parse(grdFacturas.DataKeys[e.RowIndex].Value.ToString());

            try
            {

                TextBox txtOrderNumber = (TextBox)row.FindControl("txtOrderNumberEdit");
                TextBox txtOrderDate = (TextBox)row.FindControl("txtOrderDateEdit");
                OrderXInvoiceXTrafico OXIXT = new OrderXInvoiceXTrafico();

                OrderXInvoiceXTraficoBLL OBLL = new OrderXInvoiceXTraficoBLL(LogExport);

                OrdenCompraFinder ordenR = new OrdenCompraFinder();
                OrdenCompra ordenT = new OrdenCompra();

                OrdenCompraBLL ordenb = new OrdenCompraBLL(LogExport);
               

                #region Validaciones
                // Numbers and dates are comma-separated lists matched by position. Only the whole
                // text is trimmed, so "01/02/2020, 03/04/2020" leaves a leading space on the
                // second date, and ValidarFechas rejects it.
                string[] ArOrderNumber = txtOrderNumber.Text.Trim().Split(',');
                string[] ArOrderDate = txtOrderDate.Text.Trim().Split(',');

                // Blank text still splits into one empty entry, so empty number and date boxes
                // count 1 and 1.
                int qtyOrderNumber = ArOrderNumber.Count();
                int qtyOrderDate = ArOrderDate.Count();

                string isValid = string.Empty;

                // Dates are checked before counts; either failure leaves the existing order links
                // untouched and only sets a message.
                if (ValidarFechas(ArOrderDate))
                {
                    if (qtyOrderNumber == qtyOrderDate)
                    {
                        // All existing order links for the row are deleted and rebuilt from the
                        // lists, so an edit replaces them rather than merging. Example: "A1,A2"
                        // with "01/02/2020," inserts A1 dated 01/02/2020 and A2 with a null date.
                        OBLL.DeleteOXIXTByIdInvoiceXShipmentTrafico(idInvoiceXShipmentTrafico);
                        for (int i = 0; i < qtyOrderNumber; i++)
                        {
                            ordenR.NumeroOrden = ArOrderNumber[i];
                            // The lookup sends the row's link id in IdFactura together with the
                            // order number.
                            ordenR.IdFactura = idInvoiceXShipmentTrafico;
                            //Si la orden de compra existe en la db
                            ordenT = ordenb.SelectOrderByNumberAndIdInvoice(ordenR);

                            // When the lookup finds the number, the purchase order id is stored.
                            // Otherwise the link is still saved with IdOrder -1, so typed numbers
                            // without a match are kept.
                            if (ordenT != null)
                            {
                                OXIXT.OrderNumber = ArOrderNumber[i];
                                OXIXT.IdOrder = ordenT.IdOrdenCompra;
                                OXIXT.ModifiedDate = DateTime.Now;
                                OXIXT.ModifiedUser = LogExport.Login;
                                OXIXT.CreationDate = DateTime.Now;
                                OXIXT.IdInvoiceXShipmentTrafico = idInvoiceXShipmentTrafico;

                                if (!string.IsNullOrEmpty(ArOrderDate[i]))
                                    OXIXT.OrderDate = ArOrderDate[i];
                                else
                                    OXIXT.OrderDate = null;

                                OrderXInvoiceXTraficoBLL.InsertOrderXInvoiceXTrafico(OXIXT);
                            }
                            else
                            {
                                OXIXT.OrderNumber = ArOrderNumber[i];
                                OXIXT.IdOrder = -1;
                                OXIXT.ModifiedDate = DateTime.Now;
                                OXIXT.ModifiedUser = LogExport.Login;
                                OXIXT.CreationDate = DateTime.Now;
                                OXIXT.IdInvoiceXShipmentTrafico = idInvoiceXShipmentTrafico;

                                if (!string.IsNullOrEmpty(ArOrderDate[i]))
                                    OXIXT.OrderDate = ArOrderDate[i];
                                else
                                    OXIXT.OrderDate = null;

                                OrderXInvoiceXTraficoBLL.InsertOrderXInvoiceXTrafico(OXIXT);
                            }
                        }
                    }
                    else
                    {
                        lblMessagesInvoiceData.Text = Resources.LogMessages.OrdersQtyNotDatesQty;
                    }
                }
                else
                {
                    lblMessagesInvoiceData.Text = Resources.SupplyTrack.IncorrectDateFormat;
                }
                #endregion  

                // Edit mode is left and the grid rebound on every path that reaches here, failed
                // validation included.
                grdFacturas.EditIndex = -1;

                LoadInvoicesControl();

                updInvoice.Update();

            }
            catch (Exception ex)
            {
                lblMessagesInvoiceData.Text = ex.Message;
            }


        }
        /// <summary>
        /// Metodo que valida que la fecha cumpla con el formato en un array de cadenas de texto
        /// </summary>
        /// <param name="ArrFechas"></param>
        /// <returns></returns>
        public bool ValidarFechas(string[] ArrFechas)
        {
            // Starts false, so a zero-length array returns false, while a null array returns true.
            bool isValid = false;
            if (ArrFechas != null)
            {
                for (int i = 0; i < ArrFechas.Count(); i++)
                {
                    if (!string.IsNullOrEmpty(ArrFechas[i]))
                    {
                        // Requires dd/MM/yyyy with day 01–31, month 01–12 and a year from 1900 to
                        // 9999. The day is not checked against the month, so "31/02/2020" passes,
                        // while "15/13/2020" and "01/01/1899" fail.
                        if (Regex.IsMatch(ArrFechas[i], "^(0[1-9]|[12][0-9]|3[01])[/](0[1-9]|1[012])[/](19|[2-9][0-9])[0-9][0-9]$"))
                        {
                            isValid = true;
                        }
                        else
                        {
                            // The first malformed entry stops the loop and rejects the whole list.
                            return false;
                        }
                    }
                    else
                    {
                        // Empty entries count as valid, which lets an order have no date.
                        isValid = true;
                    }
                }
            }
            else
            {
                isValid = true;
            }
            return isValid;
        }

        #endregion

        protected void grdFacturas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Only data rows carry these template controls; header and footer rows are skipped.
            if (row.RowType == DataControlRowType.DataRow)
            {
                TextBox txtOrderNumber = row.FindControl("txtOrderNumber") as TextBox;
                Button btngridlink = row.FindControl("grid_link") as Button;
                Button grid_link = row.FindControl("btnOrderNumber") as Button;
                TextBox txtOrderDate = row.FindControl("txtOrderDate") as TextBox;
                Button grid_link1 = row.FindControl("btnOrderDate") as Button;
                string[] conjorder;
                string[] conjdate;
                if(txtOrderNumber != null)
                {
                    if(!string.IsNullOrEmpty(txtOrderNumber.Text))
                    {
                        // A single value stays in the textbox. Two or more, for example "A1,A2",
                        // hide the textbox and show btnOrderNumber instead.
                        conjorder = txtOrderNumber.Text.Split(',');
                        if(conjorder.Length == 1)
                        {
                            grid_link.Visible = false;
                        }
                        else
                        {
                            txtOrderNumber.Visible = false;
                            grid_link.Visible = true;
                        }
                    }
                    else
                    {
                        // An empty order number hides the button and keeps the empty textbox.
                        grid_link.Visible = false;
                    }
                }
                
                if(txtOrderDate != null)
                {
                   if(!string.IsNullOrEmpty(txtOrderDate.Text))
                   {
                        // Dates follow the same rule with txtOrderDate and btnOrderDate.
                        conjdate = txtOrderDate.Text.Split(',');
                        if(conjdate.Length == 1)
                        {
                            grid_link1.Visible = false; 
                        }
                        else
                        {
                            txtOrderDate.Visible = false;
                            grid_link1.Visible = true;
                        }
                   }
                   else
                   {
                       grid_link1.Visible = false;
                   }
                }

                // For users without the role, rows render with edit and delete disabled, matching
                // the checks in the handlers.
                if (!pAplicar)
                {
                    Button BtnEdit = (Button)e.Row.FindControl("btnEdit");
                    Button BtnDeleteInvoice = (Button)e.Row.FindControl("btnDelete");

                    BtnEdit.Enabled = false;
                    BtnDeleteInvoice.Enabled = false;

                }

            }
        }
    }
}
