namespace SupplyTrack.WEB.Forms
{
    #region using Directives

#if false // a namespace no part or package provides; nothing in this file uses it
    using Configuration;
#endif
    using Exceptions;
    using Objects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Tools;
#if false // a namespace no part or package provides; nothing in this file uses it
    using WEB.Tools;
#endif
    using Resources;
    using BLL;
    using MELTEMEX.SupplyTrack.Clases;
    using System.Data.SqlClient;
#if false // a namespace no part or package provides; nothing in this file uses it
    using SupplyTrack.Tools.Validators;
#endif
    using SupplyTrack;
    using SupplyTrack.Events;
    #endregion

    public partial class Pag_PortEntry : SupplyTrackPage
    {
        #region Attributes
        private string OperationType
        {
            get
            {
                if (Request.QueryString["OperationType"] != null)
                {
                    switch (Request.QueryString["OperationType"].ToString())
                    {
                        case "I": return "1";
                        case "1": return "1";
                        case "2": return "2";
                        case "O": return "2";
                        default: return "1";
                    }

                }
                else { return null; }
            }
            set { OperationType = value; }
        }

        private int IdEntry
        {
            get
            {
                if (Request.QueryString["Id"] != null)
                {
                    return Int32.Parse(Request.QueryString["Id"].ToString());
                }
                else { return -1; }
            }
            set { IdEntry = value; }
        }

        private int TransportType
        {
            get
            {
                if (Request.QueryString["TransportType"] != null)
                {
                    return Int32.Parse(Request.QueryString["TransportType"].ToString());
                }
                else { return -1; }
            }
            set { TransportType = value; }
        }

        private int IdTrafico
        {
            get
            {
                if (Request.QueryString["IdTrafico"] != null)
                {
                    return Int32.Parse(Request.QueryString["IdTrafico"].ToString());
                }
                else { return -1; }
            }
            set { IdTrafico = value; }
        }

        private bool? Creacion
        {
            get
            {
                if (Request.QueryString["Nuevo"] != null)
                {
                    if (Int32.Parse(Request.QueryString["Nuevo"].ToString()) == 1)
                        return true;
                    else
                        return false;
                }
                else { return null; }
            }
            set { Creacion = value; }
        }

        public string URLWSTrafico
        {
            get
            {
                string s = new global::SupplyTrack.Tools.WebService().URLWS(global::SupplyTrack.Tools.WService.ShipmentWPE);
                return s;
            }
        }

        #endregion

        #region WebMethods
        #region ConsultarInfoEncabezadoDetalles
        [WebMethod(EnableSession = true)]
        public static string ConsultarInfoEncabezadoDetalles(string IdShipmentTrafico, string Culture)
        {
            
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL traficoBLL = new ShipmentTraficoBLL(login);
          
            DataSet ds = null;

            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
            parameters[1] = new SqlParameter("@Culture", SqlDbType.Text);

            parameters[0].Value = Int32.Parse(IdShipmentTrafico);
            parameters[1].Value = Culture;

            ds = traficoBLL.GetInformationMerchandiseAuxiliar(parameters);

            return ds.GetXml();
        }
        #endregion
        #region GenerarNuevaEntrada
        [WebMethod(EnableSession = true)]
        public static string GenerarNuevaEntrada(string IdShipmentTrafico)
        {
           
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL traficoBLL = new ShipmentTraficoBLL(login);
            ShipmentTrafico traficoObject= new ShipmentTrafico();
            PortEntryBLL entryBLL = new PortEntryBLL(login);
            PortEntry entryObject = new PortEntry();

            string response = "";

            int idEntrada = entryBLL.ExistsPortEntryByShipmentTrafico(Int32.Parse(IdShipmentTrafico));
            if (idEntrada > 0) {
                
                response = idEntrada.ToString();
            }
            else {
                traficoObject = traficoBLL.SelectShipmentByID(Int32.Parse(IdShipmentTrafico));

                entryObject.IdShipmentTrafico = traficoObject.IdShipmentTrafico;
                entryObject.Number = traficoObject.TrackingNumber;
                entryObject.IdCompany = login.IdCompany;
                entryObject.IdReceivedBy = login.Login;
                entryObject.ArrivalDate = null;
                entryObject.GeneralComments = null;
                entryObject.MaterialDescription = null;
                entryObject.MaterialQtyDiscr = new SettingsBLL(login).SelectDiscrepancia(login.IdCompany);
                entryObject.CreationDate = DateTime.Now;
                entryObject.ModifiedDate = DateTime.Now;

                response = entryBLL.Insert(entryObject).ToString();
                PortEntryCreated TraffEvent = new PortEntryCreated() { idPortEntry = Int32.Parse(response) };
                using (TraffEvent)
                {
                }

                ShipmentTraficoBLL.AsignarEstatusTrafico(Int32.Parse(IdShipmentTrafico));
                
            }
            return response;
        }
        #endregion
        #endregion      

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
               
                LoginInfo lggInfo = LoginInfo.CurrentLoginInfo;
                SecurityBLL wSecurityBLL = new SecurityBLL(lggInfo);
                if (!wSecurityBLL.IsInRole("1727"))
                {
                    Response.Redirect("~/Formas/noacceso.aspx");
                }

                if (!Page.IsPostBack)
                {

                    

                    if (!string.IsNullOrEmpty(OperationType) && OperationType == "1")
                    {
                        lblTitulo.Text = Resources.SupplyTrack.PortEntry2 + " - " + Resources.SupplyTrack.Inbound;
                    }
                    else if (!string.IsNullOrEmpty(OperationType) && OperationType == "2")
                    {
                        lblTitulo.Text = Resources.SupplyTrack.PortEntry2 + " - " + Resources.SupplyTrack.Outbound;
                    }

                    if (Creacion.HasValue && Creacion.Value)
                    {
                        EntradaFull.Visible = false;
                        SearchTrafico.Visible = true;
                    }
                    else
                    {
                        EntradaFull.Visible = true;
                        SearchTrafico.Visible = false;
                    }
                    //MasterType
                    if (Request.QueryString["MasterType"] != null && Request.QueryString["MasterType"] == "pop")
                    {
                        hdnIsPop.Value = "1";
                    }
                    if (IdEntry > 0)
                    {
                        hdnIdPOE.Value = IdEntry.ToString();
                        btnApplyCabecera.Visible = true;
                        btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=POE&Id=" + hdnIdPOE.Value + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    
                        btnEtiquetas.Visible = true;
                        string btnEtiquetasUrl = "../../Formas/ImpresionDocumentos.aspx?Tipo=POET&Format=1&Id=" + hdnIdPOE.Value;
                        btnEtiquetas.Attributes.Add("onclick", "window.open('" + btnEtiquetasUrl + "', 'Etiquetas Entrada a Puerto', 'width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                    else
                    {
                        btnImagen.Visible = false;
                        btnImprimir.Visible = false;
                    }

                    CargarEntradaAlmacen(IdEntry);

                    if (IdTrafico > 0)
                    {
                        hdnIdTrafico.Value = IdTrafico.ToString();
                        STM.IdShipmentTrafico = IdTrafico;
                        STM.Ventana = "PortEntry";
                        STM.IdPortEntry = IdEntry;
                        STM.MasterType = Request.QueryString["MasterType"] != null ? Request.QueryString["MasterType"] : "";
                        STM.IdLocation = new ShipmentTraficoBLL(lggInfo).SelectShipmentByID(IdTrafico).IdOfficeLocation;
                        if (!string.IsNullOrEmpty(txtFecha.Text))
                        {
                            string[] txtFechaArreglo;
                            txtFechaArreglo = txtFecha.Text.Split(Convert.ToChar("/"));
                            string dia = string.Empty;
                            string mes = string.Empty;
                            string anio = string.Empty;

                            if (txtFechaArreglo[0].Length == 1)
                            {
                                dia = "0" + txtFechaArreglo[0];
                            }
                            else
                            {
                                dia = txtFechaArreglo[0];
                            }

                            if (txtFechaArreglo[1].Length == 1)
                            {
                                mes = "0" + txtFechaArreglo[1];
                            }
                            else
                            {
                                mes = txtFechaArreglo[1];
                            }

                            anio = txtFechaArreglo[2];
                            STM.FechaLlegadaMercancia = dia + "/" + mes + "/" + anio; ;
                        }
                        else
                        {
                            STM.FechaLlegadaMercancia = string.Empty;
                        }
                        STM.Discrepancia = rblMaterialQtyDiscr.SelectedValue;
                        STM.DescripcionMaterial = txaDescripcionMercancia.InnerText;
                        STM.Referencia = txtReferencia.Text;
                        STM.ComentariosGenerales = txaComentariosGenerales.InnerText;
                        STM.CreatedBy = txtAutoRecibidoPor.Text;

                        STM.LlenarGridEntrada();
                        STM.OcultaBotonGestion();
                        STM.CargarDDLMerchandise();
                        DesplegarOficina(STM.IdLocation);
                        LoadInfoPEPO(IdTrafico);
                        LoadSupplierCustumerDefault();
                        if (OperationType == "1")
                            LoadSupplier(IdTrafico);
                        else
                            LoadCustomer(IdTrafico);
                    }
                    txtDesplegarDetalles.Value = "0";
                }
                else
                {
                    string eventTarget = Request.Params[postEventSourceID];
                    switch (eventTarget) {
                        case "UpdateHeaderInfo":
                            if ( IdEntry > 0 && IdTrafico > 0)
                            {
                                CargarEntradaAlmacen(IdEntry);
                                STM.IdShipmentTrafico = IdTrafico;
                                STM.Ventana = "PortEntry";
                                STM.IdPortEntry = IdEntry;
                                STM.MasterType = Request.QueryString["MasterType"] != null ? Request.QueryString["MasterType"] : "";
                                STM.IdLocation = new ShipmentTraficoBLL(lggInfo).SelectShipmentByID(IdTrafico).IdOfficeLocation;
                                if (!string.IsNullOrEmpty(txtFecha.Text))
                                {
                                    string[] txtFechaArreglo;
                                    txtFechaArreglo = txtFecha.Text.Split(Convert.ToChar("/"));
                                    string dia = string.Empty;
                                    string mes = string.Empty;
                                    string anio = string.Empty;

                                    if (txtFechaArreglo[0].Length == 1)
                                    {
                                        dia = "0" + txtFechaArreglo[0];
                                    }
                                    else
                                    {
                                        dia = txtFechaArreglo[0];
                                    }

                                    if (txtFechaArreglo[1].Length == 1)
                                    {
                                        mes = "0" + txtFechaArreglo[1];
                                    }
                                    else
                                    {
                                        mes = txtFechaArreglo[1];
                                    }

                                    anio = txtFechaArreglo[2];
                                    STM.FechaLlegadaMercancia = dia + "/" + mes + "/" + anio; ;
                                }
                                else
                                {
                                    STM.FechaLlegadaMercancia = string.Empty;
                                }
                                STM.Discrepancia = rblMaterialQtyDiscr.SelectedValue;
                                STM.DescripcionMaterial = txaDescripcionMercancia.InnerText;
                                STM.Referencia = txtReferencia.Text;
                                STM.ComentariosGenerales = txaComentariosGenerales.InnerText;
                                STM.CreatedBy = txtAutoRecibidoPor.Text;

                                STM.LlenarGridEntrada();
                                STM.OcultaBotonGestion();
                                STM.CargarDDLMerchandise();
                                if (OperationType == "1")
                                    LoadSupplier(IdTrafico);
                                else
                                    LoadCustomer(IdTrafico);

                                STM.NumDetalles = (new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdTrafico)).ToString();
                            }
                            break;
                    }
                }
                ObtenerIdFilter();
            }
            catch (Exception ex)
            {
                lblErrorWE.Text = ex.Message;
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&Nuevo=1");
            else
                Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=2&Nuevo=1");
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtFecha.Text = string.Empty;
            lblErrorWE.Text = string.Empty;
            txtReferencia.Text = string.Empty;
            txaComentariosGenerales.InnerHtml = string.Empty;
            txaDescripcionMercancia.InnerHtml = string.Empty;
        }
        
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            string btnPrintUrl = "../../Formas/ImpresionDocumentos.aspx?Tipo=POE&Format=1&Id=" + hdnIdPOE.Value;
            string popupScript = "window.open('" + btnPrintUrl + "', 'Entradas de Almacén en Frontera', 'width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
            ClientScript.RegisterStartupScript(this.GetType(), "script", popupScript, true);
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_SearchPortEntry.aspx?OperationType=1");
            else
                Response.Redirect("~/WEB/Forms/Pag_SearchPortEntry.aspx?OperationType=2");
        }

        private PortEntry LlenarObjetoEncabezado()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            PortEntry wEntry = new PortEntry();

            wEntry.MaterialQtyDiscr = rblMaterialQtyDiscr.SelectedValue;
            wEntry.Reference = string.IsNullOrEmpty(txtReferencia.Text) ? null : txtReferencia.Text;

            if (calStartDate.SelectedDate != DateTime.MinValue)
                wEntry.ArrivalDate = calStartDate.SelectedDate;

            wEntry.GeneralComments = !string.IsNullOrEmpty(txaComentariosGenerales.Value) ? txaComentariosGenerales.Value.Replace("\r", "") : null;
            wEntry.MaterialDescription = !string.IsNullOrEmpty(txaDescripcionMercancia.Value) ? txaDescripcionMercancia.Value.Replace("\r", "") : null;
            return wEntry;
        }

        private void LoadInfoPEPO(int idST)
        {
            LoginInfo login = getLoginInfo();
            ShipmentTraficoPEPOBLL pepoBLL = new ShipmentTraficoPEPOBLL(login);
            ShipmentTraficoPEPO pepoObject = new ShipmentTraficoPEPO();
            pepoObject = pepoBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(idST);
            if (pepoObject != null)
            {
                string imagentransporte = "";
                if (pepoObject.IdCarrier.HasValue)
                {
                    EntidadBLL entidadBLL = new EntidadBLL(login);
                    lblTransportistaV.Text = entidadBLL.Select(pepoObject.IdCarrier.Value).RazonSocial;
                }
                else
                {
                    lblTransportistaV.Text = pepoObject.CarrierName;
                }
                lblGuiaHouseV.Text = pepoObject.BLHouseGuide;
                lblGuiaMasterV.Text = pepoObject.BLMasterGuide;

                if (pepoObject.IdShipmentTransportType.HasValue)
                {
                    ShipmentTransportTypeBLL transportTypeBLL = new ShipmentTransportTypeBLL(login);
                    imagentransporte = transportTypeBLL.SelectImageByIdShipmentTransportType(pepoObject.IdShipmentTransportType.Value);
                    imagentransporte = imagentransporte.Replace("border=1", "");
                }
                if (!string.IsNullOrEmpty(imagentransporte))
                    lblTransportTypeIcon.InnerHtml = imagentransporte.Replace("..", "../..");
            }
            else
            {
                if (!string.IsNullOrEmpty(lblErrorWE.Text))
                {
                    lblErrorWE.Text += Resources.Errors.ShipmentTraficoNoPEPO + ". <br/>";
                }
                else
                    lblErrorWE.Text = Resources.Errors.ShipmentTraficoNoPEPO + ".<br/>";
            }
        }

        private void CargarEntradaAlmacen(int IdEntradaAlmacen)
        {
            LoginInfo login = getLoginInfo();
            PortEntryBLL entryBLL = new PortEntryBLL(login);
            ShipmentTraficoBLL traficoBLL = new ShipmentTraficoBLL(login);
            PortEntry PortEntryObj = new PortEntry();

            if (IdTrafico > 0)
            {
                ShipmentTrafico traffic = traficoBLL.SelectShipmentByID(IdTrafico);

                //Entradas Almacén
                if (IdEntradaAlmacen > 0)
                {
                    PortEntryObj = entryBLL.SelectPortEntryById(IdEntradaAlmacen);
                    lblNumeroTraficoV.Text = traffic.TrackingNumber;
                    lblNumeroEntradaV.Text = PortEntryObj.Number;
                    lblDFehaCreacion.Text = PortEntryObj.CreationDate.ToShortDateString() + PortEntryObj.CreationDate.ToShortTimeString();

                    if (!string.IsNullOrEmpty(PortEntryObj.IdReceivedBy))
                    {
                        UserBLL lUserBLL = new UserBLL(login);
                        UserFinder lUserFinder = new UserFinder();
                        lUserFinder.Login = PortEntryObj.IdReceivedBy;
                        IList<User> lObjUser = lUserBLL.SelectByLogin(lUserFinder);

                        if (lObjUser.Count > 0)
                        {
                            txtAutoRecibidoPor.valueID = lObjUser[0].Login;
                            txtAutoRecibidoPor.Text = lObjUser[0].Name;
                        }
                        else
                        {
                            txtAutoRecibidoPor.Text = login.Login;
                            txtAutoRecibidoPor.valueID = login.Login;
                        }
                    }

                    txtFecha.Text = PortEntryObj.ArrivalDate.HasValue ? PortEntryObj.ArrivalDate.Value.ToShortDateString() : null;
                    txtReferencia.Text = PortEntryObj.Reference;
                    txaComentariosGenerales.InnerHtml = PortEntryObj.GeneralComments;
                    txaDescripcionMercancia.InnerHtml = PortEntryObj.MaterialDescription;
                    rblMaterialQtyDiscr.SelectedValue = PortEntryObj.MaterialQtyDiscr;
                }
                else
                {
                    lblNumeroEntradaV.Text = lblNumeroTraficoV.Text = traffic.TrackingNumber;
                    UserBLL lUserBLL = new UserBLL(login);
                    UserFinder lUserFinder = new UserFinder();
                    lUserFinder.Login = login.Login;
                    IList<User> lObjUser = lUserBLL.SelectByLogin(lUserFinder);

                    if (lObjUser.Count > 0)
                    {
                        txtAutoRecibidoPor.valueID = lObjUser[0].Login;
                        txtAutoRecibidoPor.Text = lObjUser[0].Name;
                    }
                    else
                    {
                        txtAutoRecibidoPor.Text = login.Login;
                        txtAutoRecibidoPor.valueID = login.Login;
                    }
                    rblMaterialQtyDiscr.SelectedValue = new SettingsBLL(login).SelectDiscrepancia(login.IdCompany);
                }
            }
        }

        private void DesplegarOficina(int IdOffice)
        {
            string cnStr = ApplicationSettings.ConnectionString;
            DataTable dtUbicacion = clsUbicacion.BuscarUbicaciones(cnStr, LoginInfo.CurrentLoginInfo.IdCompany, IdOffice, "", int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];

            if (dtUbicacion.Rows.Count > 0)
            {
                lblDRazonSocialOficina.Text = dtUbicacion.Rows[0]["RazonSocial"].ToString();
                lblDRFCOficina.Text = dtUbicacion.Rows[0]["RFC"].ToString();
                lblDDomicilioOficina.Text = dtUbicacion.Rows[0]["Domicilio"].ToString();
                lblDCiudadOficina.Text = dtUbicacion.Rows[0]["Ciudad"].ToString();
                lblDEstadoOficina.Text = dtUbicacion.Rows[0]["Estado"].ToString();
                lblDPaisOficina.Text = dtUbicacion.Rows[0]["Pais"].ToString();
                lblOficinaV.Text = dtUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            }
        }
        public void LoadSupplierCustumerDefault()
        {
            EntidadFinder myEntidadFinder = new EntidadFinder();
            myEntidadFinder.IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany;
            global::SupplyTrack.BLL.FacturasLiteBLL myFacturasLiteBLL = new global::SupplyTrack.BLL.FacturasLiteBLL();
            Ubicacion myUbicacion = myFacturasLiteBLL.SelectDefaultLocation(myEntidadFinder);
            if (myUbicacion != null)
            {
                if (OperationType == "1")
                {
                    lblClienteV.Text = myUbicacion.NumeroUbicacion;
                    lblDRazonSocialCliente.Text = myUbicacion.RazonSocial;
                    lblDRFCCliente.Text = myUbicacion.RFC;
                    lblDDireccionCliente.Text = myUbicacion.Domicilio;
                    lblDCiudadCliente.Text = myUbicacion.Ciudad + " / " + myUbicacion.CP;
                    lblDEstadoCliente.Text = myUbicacion.Estado;
                    lblDPaisCliente.Text = myUbicacion.Pais;
                }
                else
                {
                    lblProveedorV.Text = myUbicacion.NumeroUbicacion;
                    lblDRazonSocialProveedor.Text = myUbicacion.RazonSocial;
                    lblDRFCProveedor.Text = myUbicacion.RFC;
                    lblDDireccionProveedor.Text = myUbicacion.Domicilio;
                    lblDCiudadProveedor.Text = myUbicacion.Ciudad + " / " + myUbicacion.CP;
                    lblDEstadoProveedor.Text = myUbicacion.Estado;
                    lblDPaisProveedor.Text = myUbicacion.Pais;
                }
            }
        }
        private void LoadCustomer(int idST)
        {
            LoginInfo login = getLoginInfo();
            InvoiceXShipmentTraficoBLL invoicexshipmentBLL = new InvoiceXShipmentTraficoBLL(login);
            IList<InvoiceXShipmentTrafico> listInvoices = invoicexshipmentBLL.SelectInvoiceXShipmentTraficoByShipmentTrafico(idST);
            FacturaBLL facturaBLL = new FacturaBLL(login);
            Factura factura = new Factura();

            if (listInvoices.Count > 0)
            {
                string cnStr = ApplicationSettings.ConnectionString;

                factura = facturaBLL.SelectfacturaById(listInvoices[0].IdInvoice);
                DataTable dtUbicacion = clsUbicacion.BuscarUbicaciones(cnStr, LoginInfo.CurrentLoginInfo.IdCompany, factura.IdUbicacionCliente, "", factura.IdCliente, LoginInfo.CurrentLoginInfo.Culture).Tables[0];

                if (dtUbicacion.Rows.Count > 0)
                {
                    lblDRazonSocialCliente.Text = dtUbicacion.Rows[0]["RazonSocial"].ToString();
                    lblDRFCCliente.Text = dtUbicacion.Rows[0]["RFC"].ToString();
                    lblDDireccionCliente.Text = dtUbicacion.Rows[0]["Domicilio"].ToString();
                    lblDCiudadCliente.Text = dtUbicacion.Rows[0]["Ciudad"].ToString();
                    lblDEstadoCliente.Text = dtUbicacion.Rows[0]["Estado"].ToString();
                    lblDPaisCliente.Text = dtUbicacion.Rows[0]["Pais"].ToString();
                    lblClienteV.Text = dtUbicacion.Rows[0]["NumeroUbicacion"].ToString();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(lblErrorWE.Text))
                {
                    lblErrorWE.Text += Resources.Errors.ShipmentTraficoNoInvoiceCustomer + ". <br/>";
                }
                else
                {
                    lblErrorWE.Text = Resources.Errors.ShipmentTraficoNoInvoiceCustomer + ". <br/>";
                }
            }
        }
        private void LoadSupplier(int idST)
        {
            LoginInfo login = getLoginInfo();
            InvoiceXShipmentTraficoBLL invoicexshipmentBLL = new InvoiceXShipmentTraficoBLL(login);
            IList<InvoiceXShipmentTrafico> listInvoices = invoicexshipmentBLL.SelectInvoiceXShipmentTraficoByShipmentTrafico(idST);
            FacturaBLL facturaBLL = new FacturaBLL(login);
            Factura factura = new Factura();

            if (listInvoices.Count > 0)
            {

                string cnStr = ApplicationSettings.ConnectionString;
                factura = facturaBLL.SelectfacturaById(listInvoices[0].IdInvoice);
                DataTable dtUbicacion = clsUbicacion.BuscarUbicaciones(cnStr, LoginInfo.CurrentLoginInfo.IdCompany, factura.IdUbicacionProveedor, "", factura.IdProveedor, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                bool varios = STM.verificaprovedor();
                if (varios)
                {
                    lblProveedorV.Text = Resources.SupplyTrack.Various;
                    lblDRazonSocialProveedor.Visible = false;
                    lblDRFCProveedor.Visible = false;
                    lblDDireccionProveedor.Visible = false;
                    lblDCiudadProveedor.Visible = false;
                    lblDEstadoProveedor.Visible = false;
                    lblDPaisProveedor.Visible = false;

                    lblRazonSocialProveedor.Visible = false;
                    lblRFCProveedor.Visible = false;
                    lblDireccionProveedor.Visible = false;
                    lblCiudadProveedor.Visible = false;
                    lblEstadoProveedor.Visible = false;
                    lblPaisProveedor.Visible = false;
                }
                else
                {
                    if (dtUbicacion.Rows.Count > 0)
                    {
                        int PUID = STM.encuentraprovedor();
                        int IDINVOICE = 0;
                        for (int i = 0; i < listInvoices.Count; i++)
                        {
                            if (listInvoices[i].IdInvoice == PUID)
                            {
                                IDINVOICE = i;
                                break;
                            }
                        }
                        factura = facturaBLL.SelectfacturaById(listInvoices[IDINVOICE].IdInvoice);

                        dtUbicacion = clsUbicacion.BuscarUbicaciones(cnStr, LoginInfo.CurrentLoginInfo.IdCompany, factura.IdUbicacionProveedor, "", factura.IdProveedor, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                        lblDRazonSocialProveedor.Text = dtUbicacion.Rows[0]["RazonSocial"].ToString();
                        lblDRFCProveedor.Text = dtUbicacion.Rows[0]["RFC"].ToString();
                        lblDDireccionProveedor.Text = dtUbicacion.Rows[0]["Domicilio"].ToString();
                        lblDCiudadProveedor.Text = dtUbicacion.Rows[0]["Ciudad"].ToString();
                        lblDEstadoProveedor.Text = dtUbicacion.Rows[0]["Estado"].ToString();
                        lblDPaisProveedor.Text = dtUbicacion.Rows[0]["Pais"].ToString();
                        lblProveedorV.Text = dtUbicacion.Rows[0]["NumeroUbicacion"].ToString();

                        lblDRazonSocialProveedor.Visible = true;
                        lblDRFCProveedor.Visible = true;
                        lblDDireccionProveedor.Visible = true;
                        lblDCiudadProveedor.Visible = true;
                        lblDEstadoProveedor.Visible = true;
                        lblDPaisProveedor.Visible = true;

                        lblRazonSocialProveedor.Visible = true;
                        lblRFCProveedor.Visible = true;
                        lblDireccionProveedor.Visible = true;
                        lblCiudadProveedor.Visible = true;
                        lblEstadoProveedor.Visible = true;
                        lblPaisProveedor.Visible = true;
                    }
                }
            }
            else
            {
                STM.emptyInvoices = true;
                if (!string.IsNullOrEmpty(lblErrorWE.Text))
                {
                    lblErrorWE.Text += Resources.Errors.ShipmentTraficoNoInvoiceSupplier + ".<br/>";
                }
                else
                    lblErrorWE.Text = Resources.Errors.ShipmentTraficoNoInvoiceSupplier + ". <br/>";
            }
        }
        public void ObtenerIdFilter()
        {
            var Filtertxt = new Dictionary<string, string>();
            Filtertxt.Add("OperationType", OperationType);
            Filtertxt.Add("IdCompany", getLoginInfo().IdCompany.ToString());
            txtNumeroBusqueda.KeysValues = Filtertxt;
        }
        protected void btnContinueCreation_Click(object sender, EventArgs e)
        {
            try
            {
                int idShipmentTrafico = Int32.Parse(txtNumeroBusqueda.valueID);
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoBLL traficoBLL = new ShipmentTraficoBLL(login);
                ShipmentTrafico traficoObject = new ShipmentTrafico();
                PortEntryBLL entryBLL = new PortEntryBLL(login);
                PortEntry entryObject = new PortEntry();
                if (idShipmentTrafico > 0)
                {
                    int idEntrada = entryBLL.ExistsPortEntryByShipmentTrafico(idShipmentTrafico);
                    if (idEntrada > 0)
                    {
                        if (OperationType == "1")
                            Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=" + idShipmentTrafico + "&Id=" + idEntrada);
                        else
                            Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=2&IdTrafico=" + idShipmentTrafico + "&Id=" + idEntrada);
                    }
                    else
                    {
                        if (OperationType == "1")
                            Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=" + idShipmentTrafico.ToString());
                        else
                            Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=2&IdTrafico=" + idShipmentTrafico.ToString());
                    }
                }
                else
                {
                    lblErrorCreation.Text = Resources.SupplyTrack.ErrorSeleccionTrafico;
                }
            }
            catch
            {
                lblErrorCreation.Text = Resources.SupplyTrack.ErrorSeleccionTrafico;
            }
        }

        protected void btnApplyCabecera_Click(object sender, EventArgs e)
        {
            ///Update de Port Entry
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            PortEntryBLL entryBLL = new PortEntryBLL(login);
            PortEntry entryObejct = new PortEntry();

            entryObejct.IdPortEntry = IdEntry;
            entryObejct.IdReceivedBy = txtAutoRecibidoPor.valueID;
            entryObejct.Number = lblNumeroTraficoV.Text;
            entryObejct.Reference = txtReferencia.Text;
            entryObejct.MaterialQtyDiscr = rblMaterialQtyDiscr.SelectedValue;
            entryObejct.ArrivalDate = string.IsNullOrEmpty(txtFecha.Text) ? (DateTime?)null : DateTime.Parse(txtFecha.Text);
            entryObejct.MaterialDescription = txaDescripcionMercancia.Value;
            entryObejct.GeneralComments = txaComentariosGenerales.Value;
            entryObejct.ModifiedDate = DateTime.Now;

            entryBLL.Update(entryObejct);

            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                string[] txtFechaArreglo;
                txtFechaArreglo = txtFecha.Text.Split(Convert.ToChar("/"));
                string dia = string.Empty;
                string mes = string.Empty;
                string anio = string.Empty;

                if (txtFechaArreglo[0].Length == 1)
                {
                    dia = "0" + txtFechaArreglo[0];
                }
                else
                {
                    dia = txtFechaArreglo[0];
                }

                if (txtFechaArreglo[1].Length == 1)
                {
                    mes = "0" + txtFechaArreglo[1];
                }
                else
                {
                    mes = txtFechaArreglo[1];
                }

                anio = txtFechaArreglo[2];
                STM.FechaLlegadaMercancia = dia + "/" + mes + "/" + anio; ;
            }
            else
            {
                STM.FechaLlegadaMercancia = string.Empty;
            }
            STM.Discrepancia = rblMaterialQtyDiscr.SelectedValue;
            STM.DescripcionMaterial = txaDescripcionMercancia.InnerText;
            STM.Referencia = txtReferencia.Text;
            STM.ComentariosGenerales = txaComentariosGenerales.InnerText;
            STM.CreatedBy = txtAutoRecibidoPor.Text;
             PortEntryModified TraffEvent = new PortEntryModified() { idPortEntry = entryObejct.IdPortEntry };
             using (TraffEvent)
             {
             }
           
            ShipmentTraficoBLL.AsignarEstatusTrafico(IdTrafico);
        }
        #endregion


    }
}
