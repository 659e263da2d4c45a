using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using System.Collections.Generic;
#if false // namespaces no part or package provides; nothing in this file uses them (BP: alias of a class no part holds)
using DrameTec.grid;
#endif
using Math = System.Math;
using System.Text;
using ExcelOperations;

using SupplyTrack.Exceptions;

using SupplyTrack.BLL;
#if false
using BP = SupplyTrack.BLL.BranchProductBLL;
#endif
using SupplyTrack.Objects;
using Resources;
using IBatisNet.DataMapper;
using TalmeRo.eHub.Common;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
#if false // declared by the designer fragment src/WEB/Forms/Pag_AddPurchaseInvoice.aspx.cs and by src/Forms/Pag_AddPurchaseInvoice.aspx.cs
        static int outLimit=0;
        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.WebControls.HiddenField hdnBoolSCM;
        protected System.Web.UI.WebControls.Button btnSameInvoiceNew;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCreateOrder;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCarrierDocumentNew;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCarrierDocumentExist;
        protected System.Web.UI.WebControls.Label lblExceptions;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelInvoiceState;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelInvoiceState2;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnPendingSerialNumbers;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divAuthorized;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divReject;
        protected System.Web.UI.WebControls.HiddenField hdnInvoiceId;
        protected System.Web.UI.WebControls.CheckBox chkCity;
        protected System.Web.UI.WebControls.CheckBox chkState;
        protected System.Web.UI.WebControls.Button btnAply;
        protected System.Web.UI.WebControls.Button btnAddNewItem;
        protected System.Web.UI.WebControls.Button btnAddDetailsFromOrderDetails;
        protected System.Web.UI.WebControls.Button btnDeleteSelectedItems;
        protected System.Web.UI.WebControls.Button btnDeleteAllDetails;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAuthorizeReject;
        protected System.Web.UI.WebControls.Button btnSendNotification;
        protected System.Web.UI.WebControls.Button btnOpenInvoice;
        protected System.Web.UI.WebControls.Button ButtonCancelInvoice;
        protected System.Web.UI.WebControls.Button btnRebilling;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBarCodeLabel;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnInvoiceDetailsCC;
        protected System.Web.UI.WebControls.Button btnMainx30;
        protected DrameTec.Flyout2.Flyout flyCreateOrder;
        protected DrameTec.Window.Dialog DlgConfirmClose;
        protected System.Web.UI.WebControls.HiddenField hdnReinvoiceType;
        protected DrameTec.Window.Dialog dlgCloseInvoiceWithoutUMT;
        protected System.Web.UI.WebControls.Panel Temp;

        protected int IdInvoice { get; set; }
        protected bool SCM { get; set; }
        protected bool SCMExtraCharges
        {
            get
            {
                return (ViewState["SCMExtraCharges"] != null && (Boolean)ViewState["SCMExtraCharges"]);
            }
        }

        protected string QueryString
        {
            get
            {
                return string.Format("?IdInvoice={0}&{1}", hdnInvoiceId.Value, (SCM ? "SCM=5000" : ""));
            }
        }

        protected InvoiceStatusIndicator StatusIndicator { get; set; }
#endif

        public bool isAutorized { get; set; }

        public bool isInvoiceClose { get; set; }


        private string ExceptionMessage = null;

		protected void ButtonLastInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo LogInfo = getLoginInfo();

                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(LogInfo);
                FacturaCompra invoice = new FacturaCompra();

                try
                {
                    if (!SCM)
                        invoice = facturaCompraBLL.SelectLastInvoice(Session["Login"].ToString(), 'C');
                    else
                        invoice = facturaCompraBLL.SelectLastInvoice(Session["Login"].ToString(), 'S');
                }
                catch (SupplyTrackValidationException Exception)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                }

                //Busca la localidad destinatario

                UbicacionBLL ubicacionBLL = new UbicacionBLL(LogInfo);
                UbicacionFinder ubicacionfinder = new UbicacionFinder();
                ubicacionfinder.IdUbicacion = invoice.IdUbicacion;
                ubicacionfinder.Culture = Session["Culture"].ToString();
                try
                {
                    IList<Ubicacion> ubicaciones = ubicacionBLL.Select(ubicacionfinder);
                    if (ubicaciones.Count == 1)
                        Show_Destination(ubicaciones[0]);

                    ubicacionfinder.IdUbicacion = invoice.IdUbicacionProveedor;
                    ubicacionfinder.Culture = Session["Culture"].ToString();

                    IList<Ubicacion> ubicacionesProveedor = ubicacionBLL.Select(ubicacionfinder);
                    if (ubicacionesProveedor.Count == 1)
                        Show_Supplier(ubicacionesProveedor[0]);
                }
                catch (SupplyTrackValidationException Exception)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                }

                if (!SCM)
                {
                    TransportistaBLL transportistaBLL = new TransportistaBLL(LogInfo);
                    try
                    {
                        Transportista transportista = transportistaBLL.Select(invoice.IdTransportista);
                        if (transportista != null)
                            Show_Carrier(transportista);
                    }
                    catch (SupplyTrackValidationException Exception)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                    }
                }
                btnSendNotification.Visible = false;
                btnAddNewItem.Visible = false;
                btnAddDetailsFromOrderDetails.Visible = false;
                btnSameInvoiceNew.Visible = false;
                btnCarrierDocumentNew.Visible = false;
                btnCarrierDocumentExist.Visible = false;
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
        }

        /// <summary>
        /// Get status State by idInvoice
        /// </summary>
        /// <param name="idInvoice">Invoice Id</param>
        /// <returns>Status</returns>
        [System.Web.Services.WebMethod]
        public static string checkStatusIndicator(string idInvoice)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = System.Web.HttpContext.Current.Session["culture"].ToString();
                loginInfo.Login = System.Web.HttpContext.Current.Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(System.Web.HttpContext.Current.Session["IdCompania"].ToString());
                FacturaCompraBLL bll = new FacturaCompraBLL(loginInfo);                

                FacturaCompra invoice = bll.Select(Convert.ToInt32(idInvoice));
                if (invoice != null)
                    return invoice.IndicadorEstado;
                else
                    return "";
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            
        }

        [System.Web.Services.WebMethod]
        public static string checkProformasInvoice(string idInvoice)
        {
            try
            {
                IList<FacturaCompra> consulta = new List<FacturaCompra>();
                SupplyTrack.DAL.FacturaCompraDAL dalInv = new SupplyTrack.DAL.FacturaCompraDAL();

                consulta = dalInv.SelectProformasInvoicesFromInvoice(Convert.ToInt32(idInvoice));
                if (consulta.Count > 0)
                {
                    return "true";
                }

                return "false";
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            lblMessages.Text = string.Empty;

            LoginInfo LogInfo = getLoginInfo();

            FacturaCompraBLL bllFactura = new FacturaCompraBLL(LogInfo);

            int idInvoce = int.Parse(hdnInvoiceId.Value);
            IList<FacturaDetalleCompra> series = bllFactura.ValidSerialNumber(idInvoce);

            if (series.Count > 0)
            {
                lblMessages.Text = Resources.Errors.CantCloseInvoicePendingSerialNumbers;
                btnPendingSerialNumbers.Visible = true;
                return;
            }
            if (outLimit == 3)
            {
                lblMessages.Text = Resources.SupplyTrack.CantSaveInvoiceFromLastYear;
                return;
            }
            FacturaCompra invoice = GetCurrentInvoice();
            if (!bllFactura.ValidateAgainstPO(invoice, SCM))
            {
                DlgConfirmClose.VisibleOnLoad = true;
                return;
            }
            SettingsBLL configBLL = new SettingsBLL(getLoginInfo());
            Settings configCompany = new Settings();
            configCompany = configBLL.SelectCompany(getLoginInfo().IdCompany);
            for (int i = 0; i < invoice.Detalles.Count; i++)
            {
                if (invoice.Detalles[i].PrecioUnitario == 0 && !configCompany.AllowZeroUnitaryPrice)
                {
                    lblMessages.Text = Resources.SupplyTrack.MessageProformaUnitPrice;
                    return;
                }
            }
            if (bllFactura.CheckUMTNull(idInvoce))
            {
                dlgCloseInvoiceWithoutUMT.VisibleOnLoad = true;
            }
            else
            {
                CloseInvoice(idInvoce);
            }
            btnDeleteSelectedItems.Visible = false;
            btnDeleteAllDetails.Visible = false;

        }

        protected FacturaCompra GetCurrentInvoice()
        {
            FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());
            int idFactura = -1;
            if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
            {
                idFactura = int.Parse(hdnInvoiceId.Value);
            }
            else
            {
                lblMessages.Text = LocRM.GetString("MustSelectInvoice");
                return null;
            }
            FacturaCompra factura = bllFactura.Select(idFactura);
            return factura;
        }

        protected void SendNotification(FacturaCompra invoice)
        {
            FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());
            if (!bllFactura.ValidateAgainstPO(invoice, SCM))
            {
                return;
            }
            SendNotification();
        }

        
        /// <summary>
        /// Cierra la factura
        /// </summary>
        /// <param name="IdFactura">Id factura</param>
        protected void CloseInvoice(int IdFactura)
        {
            LoginInfo LogInfo = getLoginInfo();
            try
            {
                FacturaCompra invoice = GetCurrentInvoice();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(LogInfo);

                bool validproformas = facturaCompraBLL.validPrepackingList(IdFactura);
                
                if (validproformas)
                {
                    ShowPopDifferencePrePacking();
                    return;
                }

                if (invoice != null && invoice.IndicadorEstado == "O")
                {
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    labelInvoiceState2.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    StatusIndicator = InvoiceStatusIndicator.Closed;

                    if (invoice.EstatusEmbarque == (int)ShipmentStatus.PreApproved || invoice.EstatusEmbarque == (int)ShipmentStatus.Authorized)
                    {
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1347")) btnCarrierDocumentExist.Visible = true;
                        else btnCarrierDocumentExist.Visible = false;

                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1346")) btnCarrierDocumentNew.Visible = true;
                        else btnCarrierDocumentNew.Visible = false;
                    }

                    btnSendNotification.Text = LocRM.GetString("SendNotification");
                    btnAuthorizeReject.Disabled = false;
                    btnAuthorizeReject.Visible = true;

                    if (!SCM)
                    {
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1351")) btnBarCodeLabel.Visible = true;
                        else btnBarCodeLabel.Visible = false;

                        btnInvoiceDetailsCC.Visible = true;
                    }

                    try
                    {
                        facturaCompraBLL.Close(IdFactura);
                        btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "visible");
                        btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "inline-block");
                        flyCreateOrder.AttachTo = "btnCreateOrder";
                        //Packing List
                        if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreatePackingListOnInvoice").BoolResult && invoice.IdCrossDock <= 0)
                        {
                            if (facturaCompraBLL.AllInvoiceDetailsHasOrderRelated(IdFactura))
                            {
                                PackingListBLL bllpackinglist = new PackingListBLL(getLoginInfo());
                                bllpackinglist.CreatePackingList(IdFactura);
                            }
                        }
                    }
                    catch (SupplyTrackValidationException Exception)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                    }
                    //Seguros Globales
                    try
                    {
                        facturaCompraBLL.GlobalInsuranceToRelate(IdFactura);
                    }
                    catch (SupplyTrackValidationException Exception)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                    }

                    if (!SCMExtraCharges)
                    {
                        int scmValue = 0;
                        if (SCM)
                        {
                            object scmState = ViewState["SCM"];
                            if (scmState == null)
                            {
                                scmState = int.Parse(Request.QueryString["SCM"] ?? "0");
                            }
                            scmValue = (int)scmState;
                            hdnBoolSCM.Value = "true";
                        }
                        FacturaCompraBLL approvalBLL = new FacturaCompraBLL((LoginInfo)Session["objLoginInfo"], scmValue);
                        if (approvalBLL.CanApprove())
                        {
                            btnAuthorizeReject.Style.Add("display", "inline");
                        }
                        divAuthorized.Visible = false;
                        divReject.Visible = false;
                    } else
                        btnAuthorizeReject.Style.Add("display","inline");
                    
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1349"))
                        btnRebilling.Visible = true;
                    else
                        btnRebilling.Visible = false;

                    if (invoice != null)
                    {
                        SendNotification(invoice);
                    }

                    FacturaCompra factura = GetCurrentInvoice();
                    FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());

                    if (factura.IndicadorEstado == "F" && facturaBLL.TieneCOVE(IdInvoice) == null)
                    {
                        btnOpenInvoice.Visible = true;
                        btnSendNotification.Visible = false;
                        btnAddNewItem.Enabled = false;
                        btnAddDetailsFromOrderDetails.Enabled = false;
                        btnAply.Enabled = false;
                        chkState.Enabled = false;
                        chkCity.Enabled = false;
                    }

                }
                else // if it was already closed
                {
                    if (invoice != null && invoice.IndicadorEstado == "F")
                    {
                        SendNotification(invoice);
                    }
                }

                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1400"))
                {
                    btnMainx30.Visible = true;
                }
                else
                {
                    btnMainx30.Visible = false;
                }

                ButtonCancelInvoice.Enabled = false;

                isInvoiceClose = true;
                isAutorized = true;
                facturaCompraBLL.UpdatePurchaseOrderFromInvoice(IdFactura);
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
        }

        private FacturaCompra SendNotification()
        {
            try
            {
                FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());

                int idFactura = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                {
                    idFactura = int.Parse(hdnInvoiceId.Value);
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("MustSelectInvoice");
                    return null;
                }

                bool isSCM = false;
                if (SCM)
                    isSCM = true;
                

                FacturaCompra factura = bllFactura.Select(idFactura);
                //Localizacion de la plantilla del xml
                string templatePath = Server.MapPath(@"~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

                //Ruta de los reportes
                string[] reportPath = { Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_en.rpt") };


                string[] pdfPath = { Server.MapPath(@"../../Reportes/Temp/FC" + factura.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf") };
                //Si la factura es temporal la ruta del PDF solo agrega un (T) al final, para evitar conflicto con otro PDF 
                if (factura.Temporary)
                {
                    pdfPath = new string[] { Server.MapPath(@"../../Reportes/Temp/FC" + factura.NumeroFactura.Replace('\\', '_').Replace('/', '_') + "(T).pdf") };
                }

                if (isSCM)
                {
                    pdfPath[0] = Server.MapPath(@"../../Reportes/Temp/FS" + factura.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf");
                }


                try
                {
                    if (bllFactura.SendNotification(idFactura, templatePath, pdfPath, reportPath, isSCM))
                    {
                        if (bllFactura.MessageExeption == String.Empty)
                            ScriptManager.RegisterStartupScript(btnSendNotification, GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                        else
                        {
                            if (bllFactura.CorreosExeption == String.Empty)
                                lblMessages.Text = bllFactura.MessageExeption;
                            else
                                lblMessages.Text = bllFactura.MessageExeption + bllFactura.CorreosExeption;
                        }
                    }
                }
                catch (SupplyTrackValidationException Exception)
                {
                    string error = getSupplyTrackErrorMessage(Exception.Message);
                    if (Exception.InnerException != null)
                        error = error + " " + Exception.InnerException.Message;

                    lblExceptions.Text = error;
                }

                return factura;
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
            return null;
        }

        private FacturaCompra SendNotificationCancelRebill(string action)
        {
            try
            {
                FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());

                int idFactura = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                {
                    idFactura = int.Parse(hdnInvoiceId.Value);
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("MustSelectInvoice");
                    return null;
                }

                bool isSCM = false;
                if (SCM)
                    isSCM = true;

                FacturaCompra factura = bllFactura.Select(idFactura);
                //Localizacion de la plantilla del xml
                string templatePath = Server.MapPath(@"~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

                //Ruta de los reportes
                string[] reportPath = { Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_en.rpt") };


                string[] pdfPath = { Server.MapPath(@"../../Reportes/Temp/FC" + factura.NumeroFactura + ".pdf") };

                if (isSCM)
                {
                    pdfPath[0] = Server.MapPath(@"../../Reportes/Temp/FS" + factura.NumeroFactura + ".pdf");
                }
                

                bllFactura.SendNotification(idFactura, templatePath, pdfPath, reportPath, isSCM, action);
                
                return factura;
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
            return null;
        }

        private FacturaCompra SendNotification(string action)
        {
            try
            {
                FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());

                int idFactura = -1;
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                {
                    idFactura = int.Parse(hdnInvoiceId.Value);
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("MustSelectInvoice");
                    return null;
                }

                bool isSCM = false;
                if (SCM)
                    isSCM = true;

                FacturaCompra factura = bllFactura.Select(idFactura);
                //Localizacion de la plantilla del xml
                string templatePath = Server.MapPath(@"~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

                //Ruta de los reportes
                string[] reportPath = { Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath(@"~/Reportes/Facturas/FacturaDefault_en.rpt") };


                string[] pdfPath = { Server.MapPath(@"../../Reportes/Temp/FC" + factura.NumeroFactura + ".pdf") };

                if (isSCM)
                {
                    pdfPath[0] = Server.MapPath(@"../../Reportes/Temp/FS" + factura.NumeroFactura + ".pdf");
                }


                if (bllFactura.SendNotification(idFactura, templatePath, pdfPath, reportPath, isSCM, action))
                {
                    if (bllFactura.MessageExeption != String.Empty)
                    {
                        if (bllFactura.CorreosExeption == String.Empty)
                            lblMessages.Text = bllFactura.MessageExeption;
                        else
                            lblMessages.Text = bllFactura.MessageExeption + bllFactura.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(btnSendNotification, GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }
                return factura;
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
            return null;
        }

        protected void ButtonCancelInvoice_Click(object sender, EventArgs e)
        {
            LoginInfo LogInfo = getLoginInfo();
            FacturaBLL facturaBLL = new FacturaBLL(LogInfo);
            ISqlMapper Mapper = facturaBLL.Mapper;
            try
            {
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(LogInfo);
                //Selecciona los pedimentos relacionados
                if (facturaCompraBLL.ConsultarPedimentoRelacionadoAFactura(Convert.ToInt32(Session["tmpIdPurchaseInvoice"])))
                {
                    string numPedimentos = facturaCompraBLL.ImportExportFormRelated(Convert.ToInt32(Session["tmpIdPurchaseInvoice"])).NumeroPedimento;

                    lblExceptions.Text = (Resources.SupplyTrack.InvoiceRelatedImpExpForm).Replace("#PedimentoNumbers#", numPedimentos);
                    return;
                }
                else
                {
                    if (!Mapper.IsSessionStarted)
                    {
                        Mapper.BeginTransaction();
                    }

                    facturaBLL.ChangeStatusIndicator(Convert.ToInt32(Session["tmpIdPurchaseInvoice"]), "C", false);
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    labelInvoiceState2.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    StatusIndicator = InvoiceStatusIndicator.Canceled;
                    SendNotification("Cancelar");

                    if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                    {
                        facturaCompraBLL.CancelCargoReleaseInvoice(int.Parse(hdnInvoiceId.Value));
                        ScriptManager.RegisterStartupScript(
                            this.Page,
                            this.GetType(),
                            "CargoReleaseInvoiceRefresh",
                            "RefreshCargoReleaseInvoices(" + hdnInvoiceId.Value + ");",
                            true);
                    }

                    Mapper.CommitTransaction();

                    if (!SCM)
                    {
                        Response.Redirect("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + hdnInvoiceId.Value + (!string.IsNullOrWhiteSpace(ExceptionMessage) ? "&Exception=" + ExceptionMessage : string.Empty), true);
                    }
                    else
                    {
                        Response.Redirect("Pag_AddPurchaseInvoice.aspx?SCM=" + Request.QueryString["SCM"].ToString() + "&IdInvoice=" + hdnInvoiceId.Value + (!string.IsNullOrWhiteSpace(ExceptionMessage) ? "&Exception=" + ExceptionMessage : string.Empty), true);
                    }
                }
            }
            catch (SupplyTrackValidationException Exception)
            {                
                if (Exception.Message.Contains("BLL238"))
                {
                    string mensaje_id = Exception.Message.Split(',')[1];
                    string Numero_Doc_Transporte = Exception.Message.Split(',')[2];
                    string confirmar_cancelado = "<script language='javascript' type='text/javascript'>" +
                                                 "javascript:Respuesta=confirm('" + Resources.SupplyTrack.DeleteTransportDocumentConfirm.Replace("#", mensaje_id) + "');" +
                                                 "if (Respuesta==true)" +
                                                 "__doPostBack('ConfirmDelete','" + Numero_Doc_Transporte.ToString() + "');" +
                                                 ";</script>";
                    ScriptManager.RegisterStartupScript(this, GetType(), "ConfirmDelete", confirmar_cancelado, false);
                }
                else
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
                }
            }
            catch (Exception e1)
            {
                if (Mapper.IsSessionStarted)
                {
                    Mapper.RollBackTransaction();
                }

                throw e1;
            }
        }

        private void cancelInvoiceByRebill()
        {
            try
            {
                LoginInfo LogInfo = getLoginInfo();
                FacturaBLL facturaBLL = new FacturaBLL(LogInfo);
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(LogInfo);

                facturaBLL.ChangeStatusIndicator(Convert.ToInt32(Session["tmpIdPurchaseInvoice"]), "C", false);
                labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                labelInvoiceState2.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                StatusIndicator = InvoiceStatusIndicator.Canceled;

                SendNotificationCancelRebill("Cancelar");
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
        }
        
        protected void applyReinvoice()
        {
            if (hdnReinvoiceType.Value == "") return;

            if (hdnReinvoiceType.Value == Resources.SupplyTrack.RebillingSubsidiaryType)   // re-facturacion subsidiaria
            {
                ExceptionSubsidiary();
            }
            else if (hdnReinvoiceType.Value == Resources.SupplyTrack.RebillingReverseType) // re-facturacion reversa
            {
                ExceptionReverse();
            }
            else // re-facturacion normal
            {
                cancelInvoiceByRebill();
                ExceptionRebilling();               
            }
        }

        private void ExceptionSubsidiary()
        {
            try{
                
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(new LoginInfo());
                FacturaFinder facturaFinder = new FacturaFinder();
                FacturaCompra facturaAct = new FacturaCompra();
                FacturaCompra facturaActPrec = new FacturaCompra();


                int idFacturaRebilling = int.MinValue;
                int idCompany = int.MinValue;
                int idUbication = int.MinValue;

                String scriptString = string.Empty;
                
                 if(hdnInvoiceId.Value == "")
                    return;
        
                //busco la factrura y la compania para la subsidiaria
                facturaAct = facturaCompraBLL.Select(Int32.Parse(hdnInvoiceId.Value));
                facturaFinder.IdCompania = facturaAct.IdCompania;
                facturaAct = (FacturaCompra)facturaCompraBLL.SelectCompanySubsidiary(facturaFinder);

                if (facturaAct == null)
                {
                    scriptString = "alert('" + LocRM.GetString("NoSubsidiaryCompany") + "');";
                    ScriptManager.RegisterStartupScript(this, GetType(), "", scriptString, true);
                }
                else
                {
                    idCompany = facturaAct.IdCompanySubsidiary;
                    idUbication = facturaAct.IdLocationSubsidiary;

                    idFacturaRebilling = facturaCompraBLL.InsertPurchaseInvoiceRebilling(Int32.Parse(hdnInvoiceId.Value));

                    //modifico relacions a la orden y freight order
                    facturaAct = new FacturaCompra();
                    facturaAct.IdFactura = idFacturaRebilling;
                    facturaCompraBLL.UpdatePurchaseInvoiceRelations(facturaAct);

                    facturaAct = facturaCompraBLL.Select(idFacturaRebilling);
                    facturaAct.IdProveedor = idCompany;
                    facturaAct.IdUbicacionProveedor = idUbication;
                    facturaAct.NumeroFactura = facturaAct.NumeroFactura + Resources.SupplyTrack.RebillingSubsidiaryString;

                    facturaCompraBLL.Update(facturaAct);

                    facturaActPrec = facturaCompraBLL.Select(Int32.Parse(hdnInvoiceId.Value));
                    facturaActPrec.RebillingType = Resources.SupplyTrack.RebillingSubsidiaryType;
                    facturaCompraBLL.Update(facturaActPrec);

         
                    scriptString = "alert('" + LocRM.GetString("RebillingDone") + "');";
                    ScriptManager.RegisterStartupScript(this, GetType(), "RebillingDone", scriptString, true);
                }

                Response.Redirect("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + idFacturaRebilling.ToString(), true);
                
            }
            catch (SupplyTrackValidationException Exception)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(Exception.Message);
            }
        }
    }
}
