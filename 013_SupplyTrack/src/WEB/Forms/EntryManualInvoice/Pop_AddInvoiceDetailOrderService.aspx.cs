using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Net;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using Resources;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{

    public partial class Pop_AddInvoiceDetailOrderService : SupplyTrackPage
    {
        #region PLATAFORMA DE CONTROLES
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected Label lblErrorMessage;
        protected HtmlInputButton btnClose;
        protected UpdatePanel upOrders;
        protected Obout.Grid.Grid grdOrders;
        protected GridView grdDetails;
        protected HiddenField hdnInvoiceDate;
        protected HiddenField hdnIdSupplier;
        protected Button btnContract;
        protected HiddenField hdnRowDetailClientName;
        protected Button btnAddService;
        protected DrameTec.Window.Dialog dlgForumCreate;
        protected DropDownList ddlCausa;
        protected CompareValidator cmvCausa;
        protected DropDownList DropDownCauseFactor;
        protected CompareValidator CmvCauseFactor;
        protected TextBox txtObservations;
        protected Button btnApplyEx;
        protected Label lblMessageCritical;
        #endregion
        #region Controles de la Forma 

        protected ResourceManager LocRM;
        protected bool bLoadGridDetails = false;

        #endregion
        #region Eventos de la Forma
        /// <summary>
        /// Evento Page_Load
        /// </summary>
        /// <param name="sender">Objeto que invoca el evento</param>
        /// <param name="e">Parametros del evento</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                if (Session["tmpIdSupplier"] != null)
                {
                    //Se parsea a entero el Id Proveedor.
                    int idSupplier = int.Parse(Session["tmpIdSupplier"].ToString());
                    if (!IsPostBack)
                    {
                        SupplyTrack.WEB.Scripts.Script script = new Scripts.Script();

                        hdnIdSupplier.Value = Session["tmpIdSupplier"].ToString();

                        SupplyTrack.BLL.FacturaBLL bl = new SupplyTrack.BLL.FacturaBLL(new LoginInfo());
                        SupplyTrack.Objects.Factura f = new SupplyTrack.Objects.Factura();
                        f = bl.Select(Int32.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                        hdnInvoiceDate.Value = f.FechaFactura == null ? DateTime.MinValue.ToShortDateString() : f.FechaFactura.ToString();
                        grdOrders.Columns.GetColumnByDataField("OrderNumber").HeaderText = LocRM.GetString("NoOrden");
                        grdOrders.Columns.GetColumnByDataField("DateCreated").HeaderText = LocRM.GetString("FechaOrden");
                        grdOrders.Columns.GetColumnByDataField("Supplier").HeaderText = LocRM.GetString("Proveedor");

                        grdDetails.Columns[8].HeaderText = LocRM.GetString("NoOrden");
                        grdDetails.Columns[9].HeaderText = LocRM.GetString("Concepto");
                        grdDetails.Columns[10].HeaderText = LocRM.GetString("Descripcion");
                        grdDetails.Columns[11].HeaderText = LocRM.GetString("FechaOrden");
                        grdDetails.Columns[12].HeaderText = LocRM.GetString("Importe");

                        loadGrdOrders();
                        IList<SupplyTrack.Objects.FacturaOrdenServicio> listaOrdendServicio = null;
                        grdDetails.DataSource = listaOrdendServicio;
                        grdDetails.DataBind();
                    }
                }
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }
        /// <summary>
        /// Metodo que se encarga de cargar la informacion al grid de Ordenes
        /// </summary>
        protected void loadGrdOrders()
        {
            #region Creando el objeto de LoginInfo
            LoginInfo loginInfo = getLoginInfo();
            #endregion

            try
            {
                #region instanciando objetos y bl 
                //Se crea el bl
                FacturaOrdenServicioBLL bl = new FacturaOrdenServicioBLL(loginInfo);
                //Se crea el objeto.
                IList<FacturaOrdenServicio> listaOrdenServicio = null;
                #endregion

                //Se obtiene el id supplier de la sesion.
                int IdSupplier = int.Parse(Session["tmpIdSupplier"].ToString());
                //Se obtienen las ordenes de servicio del proveedor.
                listaOrdenServicio = bl.selectServicesOrder(IdSupplier);

                #region llenando grid
                FillObjects.FillOboutGrid(grdOrders, listaOrdenServicio, Session["culture"].ToString());
                #endregion
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }

        /// <summary>
        /// Evento que se produce cuando se hace click en el record del Grid
        /// </summary>
        /// <param name="sender">Objeto que invoca el evento</param>
        /// <param name="e">Parametros del evento</param>
        protected void grdOrders_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                //Crear un objeto de la clase Hashtable.
                Hashtable valuesCollection = (Hashtable)e.RecordsCollection[0];
                //Obtine el id Order del record Seleccionado.
                int idOrder = Int32.Parse(valuesCollection["IdOrder"].ToString());
                //Llamar a la funcion que se encarga de cargar el detalle de la Orden
                loadGrdDetails(idOrder);
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }

        /// <summary>
        /// Metodo que se encarga de Cargar la informacion del grid del detalle de la orden.
        /// </summary>
        /// <param name="idOrder">Id de la orden</param>
        protected void loadGrdDetails(int idOrder)
        {
            #region Creando el objeto de LoginInfo
            LoginInfo loginInfo = getLoginInfo();
            #endregion

            try
            {

                #region instanciando objetos y bl 
                FacturaOrdenServicioBLL bl = new FacturaOrdenServicioBLL(loginInfo);
                IList<FacturaOrdenServicio> listaOrdendServicio = null;
                #endregion
                Label idordeD = new Label();
                Button causeButton = new Button();
                //Se obtiene todos los detalles de la Orden dependiendo del id.
                listaOrdendServicio = bl.selectOrderDetail(idOrder);
                if (listaOrdendServicio.Count != 0)
                {
                    grdDetails.DataSource = listaOrdendServicio;
                    grdDetails.DataBind();
                }
                listaOrdendServicio = bl.selectOrderDetailPremium(idOrder);
                //If grd contains IdOrderDetail then Button Cause is Visible
                for (int i = 0; i < listaOrdendServicio.Count; i++)
                {
                    foreach(GridViewRow grdInvoice in grdDetails.Rows)
                    {
                        idordeD = (Label)(grdInvoice.FindControl("lblIdOrderDetail"));
                        if (Convert.ToInt32(idordeD.Text) == listaOrdendServicio[i].IdOrderDetail)
                        {
                            causeButton = (Button)(grdInvoice.FindControl("btnCause"));
                            causeButton.Visible = true;
                        }
                    }
                }
                bLoadGridDetails = true;
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }
        /// <summary>
        /// Evento que se produce cuando se hace click en el boton de btnAddService
        /// </summary>
        /// <param name="sender">Objeto que invoca el evento</param>
        /// <param name="e">Parametros del evento</param>
        protected void btnAddService_Click(object sender, EventArgs e)
        {

            #region Creando el objeto de LoginInfo
            LoginInfo loginInfo = getLoginInfo();
            #endregion 

            FacturaOrdenServicioBLL bl = new FacturaOrdenServicioBLL(loginInfo);
            FacturaOrdenServicio service = new FacturaOrdenServicio();            
            try
            {
                //Se busca el checkbox que este marcado.
                foreach (GridViewRow gr in grdDetails.Rows)
                {
                    CheckBox cbService = (CheckBox)gr.Cells[0].FindControl("cbSelect");
                    //Cuando el check box este seleccionado
                    if (cbService.Checked)
                    {
                        #region seteo del objeto
                        service.IdInvoice = Int32.Parse(Session["tmpIdPurchaseInvoice"].ToString());
                        service.Item = Int32.Parse(((Label)gr.Cells[9].FindControl("lblItem") as Label).Text);
                        service.IdPart = Int32.Parse(((Label)gr.Cells[1].FindControl("lblIdPart") as Label).Text);
                        service.Quantity = decimal.Parse(((Label)gr.Cells[7].FindControl("lblQuantity") as Label).Text);
                        service.Amount = decimal.Parse(((Label)gr.Cells[12].FindControl("lblAmount") as Label).Text);
                        service.Total = service.Amount + service.Tax;
                        service.TotalServCurrency = service.Total;
                        service.IdService = Int32.Parse(((Label)gr.Cells[3].FindControl("lblIdService") as Label).Text);
                        service.IdAnexo = Int32.Parse(((Label)gr.Cells[2].FindControl("lblIdAnexo") as Label).Text);
                        service.IdCurrency = Int32.Parse(((Label)gr.Cells[4].FindControl("lblIdCurrency") as Label).Text);
                        service.IdOrderDetail = Int32.Parse(((Label)gr.Cells[5].FindControl("lblIdOrderDetail") as Label).Text);
                        service.Date = DateTime.Parse(((Label)gr.Cells[6].FindControl("lblDate") as Label).Text);
                        service.IdContract = Int32.Parse(((TextBox)gr.Cells[14].FindControl("txtIdContract") as TextBox).Text);
                        #endregion

                        //Se invoca el insert.
                        bl.insertInvOrderDetailService(service);
                        new FacturaCompraBLL(loginInfo).CalculateInvoice(new FacturaCompraBLL(loginInfo).Select(service.IdInvoice));
                    }
                }

                //Se realiza un script para hacer el postback al controlador.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "myscript",
                    "opener.location.reload(); window.close();", true);
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }      
        /// <summary>
        /// Metodo que se encarga de Validar que la factura tenga contratos si tiene proveedores o clientes internacionales
        /// </summary>
        /// <param name="idInvoice">Contiene el ID de la factura actual</param>
        /// <returns>Regresa el valor true si los servicios seleccionados tienen contrato o no se requieren, de lo contrario regresa false</returns>
        private bool validateContractsForForeigners(int idInvoice)
        {
            bool isValid = true;
            try
            {
                FacturaBLL businessLogic = new FacturaBLL(new LoginInfo());
                FacturaFinder facturaFinder = new FacturaFinder();
                int idContrato = int.MinValue;

                facturaFinder.IdFactura = idInvoice;

                //Si el cliente y el proveedor estan en el mismo país entonces no se le asignan contratos
                if (!businessLogic.AreSupplierAndCustomerInSameCountry(facturaFinder))
                {
                    foreach (GridViewRow record in grdDetails.Rows)
                    {
                        CheckBox cbService = (CheckBox)record.Cells[0].FindControl("cbSelect");
                        //Cuando el check box este seleccionado
                        if (cbService.Checked)
                        {
                            idContrato = Int32.Parse(((TextBox)record.Cells[14].FindControl("txtIdContract") as TextBox).Text);
                            if (idContrato < 1)
                            {
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
            return isValid;
        }
        /// <summary>
        /// Sets the Dialog Window visibility to true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCause_Click(object sender, EventArgs e)
        {
            dlgForumCreate.VisibleOnLoad = true;
            loadCauses();
            loadCauseFactor();
        }
        /// <summary>
        /// Applies the exception to the Detail in the selected invoice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApplyEx_Click(object sender, EventArgs e)
        {
            #region Creando el objeto de LoginInfo
            LoginInfo loginInfo = getLoginInfo();
            #endregion
            Label lbl = new Label();
            Button causeButton = new Button();
            Label lblItem = new Label();
            CheckBox cbService = new CheckBox();
            ExceptionTrack exceptionT = new ExceptionTrack();
            ExceptionTrackBLL exceptionBL = new ExceptionTrackBLL(loginInfo);
            //Se busca el checkbox que este marcado.
            foreach (GridViewRow gr in grdDetails.Rows)
            {
                cbService = (CheckBox)gr.FindControl("cbSelect");
                //Cuando el check box este seleccionado
                if (cbService.Checked)
                {
                    #region seteo del objeto
                    lbl = (Label)gr.FindControl("lblIdOrderDetail");
                    causeButton = (Button)gr.FindControl("btnCause");
                    #endregion

                    if (causeButton.Visible)
                    {
                        lblItem = (Label)gr.FindControl("lblItem");
                        FacturaDetalle invDetail = new FacturaDetalle();
                        invDetail.IdFactura = Int32.Parse(Session["tmpIdPurchaseInvoice"].ToString());
                        invDetail.Item = Convert.ToInt32(lblItem.Text);
                        FacturaDetalleBLL invDetailBL = new FacturaDetalleBLL(loginInfo);
                        invDetail = invDetailBL.SelectIdDetailInvoice(invDetail);

                        //Obtened data to the new Exception
                        exceptionT.IdDetalleFactura = invDetail.IdDetalleFactura;
                        exceptionT.Compania = Convert.ToInt32(Session["IdCompania"]);
                        exceptionT.IdCausa = Convert.ToInt32(ddlCausa.SelectedValue);
                        exceptionT.Login = Convert.ToString(Session["Login"]);
                        exceptionT.Fecha = DateTime.Now;
                        exceptionT.IdFactorActor = Convert.ToInt32(DropDownCauseFactor.SelectedValue);
                        exceptionT.Observaciones = txtObservations.Text;
                        exceptionT.TipoDocumento = "Invoice";

                        string causeError = ddlCausa.SelectedItem.ToString();//Almacena la causa para la notificacion.
                        string causativeOfError = DropDownCauseFactor.SelectedItem.ToString();//Almacena el causativo del error para la notificacion.
                        string comentarios = txtObservations.Text;
                        //Se invoca el insert.
                        exceptionBL.InsertException(exceptionT);

                        sendNotification(Int32.Parse(Session["tmpIdPurchaseInvoice"].ToString()), causeError, causativeOfError, comentarios);
                    }
                }
            }
        }
        /// <summary>
        /// Obtiene datos para enviar el correo electronico de la notificacion de la excepcion
        /// </summary>
        private void sendNotification(int idFactura, string cause, string causative, string comments)
        {
            #region Variables
            SupplyTrack.Objects.LoginInfo logiG = new SupplyTrack.Objects.LoginInfo();

            SupplyTrack.BLL.FacturaBLL logicaFactura = new SupplyTrack.BLL.FacturaBLL(logiG);

            SupplyTrack.Objects.Factura objFactura = logicaFactura.SelectfacturaById(idFactura);

            string numeroFactura = objFactura.NumeroFactura;
            string conexionBD = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            string xsltPlantilla = Server.MapPath("../../Recursos/Plantillas/NotificacionPremiumInvoice.xslt");
            string client = ConfigurationSettings.AppSettings["Culture"].ToString();

            //busqueda de la cuenta que relaciono la factura para obtener el email y la persona
            SupplyTrack.Objects.UserFinder finder = new SupplyTrack.Objects.UserFinder();
            finder.Login = objFactura.Login;
            SupplyTrack.BLL.UserBLL userLogica = new SupplyTrack.BLL.UserBLL(logiG);
            IList<SupplyTrack.Objects.User> userInvoce = userLogica.SelectByLogin(finder);
            string email = userInvoce[0].Email;
            #endregion

            SendMailNotification(email, "Generate debit note to the next Invoice", client,
                                               string.Empty, xsltPlantilla, numeroFactura, objFactura.IdFactura, cause, causative, comments);
        }
        /// <summary>
        /// Sends the mail notification
        /// </summary>
        /// <param name="recipientEmail"></param>
        /// <param name="subject"></param>
        /// <param name="language"></param>
        /// <param name="AttachedFile"></param>
        /// <param name="XSLT"></param>
        /// <param name="numero"></param>
        /// <param name="idInvoice"></param>
        /// <param name="cause"></param>
        /// <param name="causative"></param>
        /// <param name="comments"></param>
        public void SendMailNotification(string recipientEmail, string subject, string language, string AttachedFile, string XSLT, string numero, int idInvoice, string cause, string causative, string comments)
        {
            if (language.Equals("es") || language.Equals("Es"))
                language += "-MX";
            if (language.Equals("en") || language.Equals("En"))
                language += "-US";

            #region aqui se pone en la plantilla el idioma seleccionado
            CultureInfo ci = new CultureInfo(language);
            Thread.CurrentThread.CurrentCulture = ci;
            #endregion

            #region Definicion de la plantilla

            XmlDataDocument xmlRootDocument = new XmlDataDocument();
            XmlElement root = xmlRootDocument.CreateElement("NewDataSet");
            XmlElement bodyElement = xmlRootDocument.CreateElement("Table");
            XmlElement siteElement = xmlRootDocument.CreateElement("URLSitio");
            siteElement.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement styleElement = xmlRootDocument.CreateElement("URLSitioEstilo");
            styleElement.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            bodyElement.AppendChild(siteElement);
            bodyElement.AppendChild(styleElement);
            root.AppendChild(bodyElement);
            xmlRootDocument.AppendChild(root);

            XsltArgumentList argumentos = new XsltArgumentList();
            DateTime dt = DateTime.Today;
            argumentos.AddParam("Site", string.Empty, ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", @"\"));
            argumentos.AddParam("SiteStyle", string.Empty, ConfigurationSettings.AppSettings["DirSitio"].ToString());
            argumentos.AddParam("Number", string.Empty, numero);
            argumentos.AddParam("IdInvoice", string.Empty, idInvoice.ToString());
            argumentos.AddParam("Cause", string.Empty, cause);
            argumentos.AddParam("Causative", string.Empty, causative);
            argumentos.AddParam("Comments", string.Empty, comments);
            #endregion

            #region Envio de mensaje
            string cuerpo = EnviarNotificacion(ConfigurationSettings.AppSettings["NotificationsEMail"], recipientEmail, subject,
                 xmlRootDocument, XSLT, language, ConfigurationSettings.AppSettings["SMTPServer"], false, new string[] { AttachedFile }, argumentos);
            #endregion
        }
        /// <summary>
        /// Envia un mensaje(notificacion) al E-mail propocionado
        /// </summary>
        /// <param name="destinatarios">dirección de correo electrónico al que se manda el mensaje</param>
        /// <param name="plantilla">ruta a la plantilla que se desea cargar.</param>
        /// <param name="culture">Idioma con el que se selecciona la plantilla del mensaje</param>
        /// <returns>El cuerpo del mensaje</returns>
        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje,
                                            string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, XsltArgumentList xsltArgumentList)
        {
            try
            {
                XslTransform xlsmReporte = new XslTransform();
                xlsmReporte.Load(plantilla);

                //Creando el documento a partir del Xml
                XPathNavigator navi = xmlMensaje.CreateNavigator();

                //Se construye el cuerpo del mensaje						
                StringBuilder strDesignedXml = new StringBuilder();
                StringWriter sw = new StringWriter(strDesignedXml);
                XmlTextWriter xtw = new XmlTextWriter(sw);

                //mandando a imprimir la plantilla del xslt en pantalla
                xlsmReporte.Transform(navi, xsltArgumentList, xtw, null);
                XmlDocument xmlBody = new XmlDocument();
                xmlBody.LoadXml(strDesignedXml.ToString());
                string selectMail = String.Empty;

                //aqui se debe de conocer el idioma para mandar a llamar el nodo correcto
                culture = culture.Substring(0, 2);
                switch (culture)
                {
                    case "es":
                        selectMail = @"//PlantillaEs";
                        break;
                    case "en":
                        selectMail = @"//PlantillaEn";
                        break;
                    case "Es":
                        selectMail = @"//PlantillaEs";
                        break;
                    case "En":
                        selectMail = @"//PlantillaEn";
                        break;
                }

                XmlNode mensaje = xmlBody.SelectSingleNode(selectMail);
                #region parametros mail
                string mailFrom = ConfigurationSettings.AppSettings["MailFrom"];
                string mailUser = ConfigurationSettings.AppSettings["MailUser"];
                string mailPassword = ConfigurationSettings.AppSettings["MailPassword"];
                string SMTPServer = ConfigurationSettings.AppSettings["SMTPServer"];
                int mailPort = int.Parse(ConfigurationSettings.AppSettings["MailPort"]);
                int mailAuthentication = int.Parse(ConfigurationSettings.AppSettings["MailAuthentication"]);

                #endregion

                //Se arma el mensaje
                MailMessage msgCorreo = new MailMessage(mailFrom, destinatarios, asunto, mensaje.InnerXml);
                msgCorreo.IsBodyHtml = true;

                SmtpClient serverSmtp = new SmtpClient(SMTPServer, mailPort);
                //Si el servidor SMTP necesita autenticarse
                if (mailAuthentication == 1)
                {
                    serverSmtp.Credentials = new NetworkCredential(mailUser, mailPassword);
                }

                //Se solicita confirmacion de lectura
                if (confirmacionLectura)
                {
                    msgCorreo.Headers.Add("Disposition-Notification-To", mailFrom);
                    msgCorreo.Headers.Add("Return-Receipt-To", mailFrom);
                }

                //se anexan archivos (documentos)
                for (int i = 0; i < archivosAdjuntos.Length; i++)
                {
                    if (File.Exists(archivosAdjuntos[i]))
                        msgCorreo.Attachments.Add(new Attachment(archivosAdjuntos[i]));
                }

                //Enviando mail
                try
                {
                    serverSmtp.Send(msgCorreo);
                    msgCorreo.Dispose();
                }
                catch
                {
                    throw new SupplyTrackValidationException("No se completo el proceso de notificaciones, puede ser ya que una de las direcciones no existe o esta saturada.");
                }

                return mensaje.InnerXml;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// Loads the causes and set them into a ddl
        /// </summary>
        private void loadCauses()
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                CausaBLL logica = new CausaBLL(loginInfo);
                Causa objCausa = new Causa();

                logica.Culture = loginInfo.Culture;

                string idioma = getLoginInfo().Culture;

                if (idioma.StartsWith("es"))
                {
                    idioma = idioma + "-MX";
                    objCausa.Culture = "es-MX";
                }
                else
                    objCausa.Culture = "en-US";
                objCausa.IdModule = "FC";
                IList<Causa> data = logica.GetAllCausasLng(objCausa);
                ddlCausa.DataSource = data;
                ddlCausa.DataTextField = "description";
                ddlCausa.DataValueField = "IdCausa";
                ddlCausa.DataBind();
                ddlCausa.Items.Add(new ListItem(global::Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlCausa.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        /// <summary>
        /// Loads the causes factor and set them into a ddl
        /// </summary>
        private void loadCauseFactor()
        {
            #region Comentarios Iniciales

            /**************************** COMENTARIOS *******************************/

            //Este Metodo Se encarga de llenar el dropdownlist con el Causativo

            /******************Dependencias **********************/

            /* 1.-Es llamado dentro de una funcion.                
                 */
            #endregion
            //Se crea la instacia de la lista a cargar.

            IList<CauseFactor> listaCausaFactor = new List<CauseFactor>();//Se crea la instacia del datos
            CauseFactorDAL dal = new CauseFactorDAL(); //Se crea la instacia del acceso a datos
            CauseFactor objCausaFactor = new CauseFactor(); //Se crea una instacia del  objeto a enviar.
            objCausaFactor.Culture = Session["Culture"].ToString();
            objCausaFactor.IdModule = "FC";//Equivale a IdMudule de Factura de venta no escapar las comillas.
            //Se manda parametro a la consulta
            listaCausaFactor = dal.Select(objCausaFactor);
            //Se pobla el dropdownlist
            DropDownCauseFactor.DataSource = listaCausaFactor;
            DropDownCauseFactor.DataSource = listaCausaFactor;
            DropDownCauseFactor.DataTextField = "description";
            DropDownCauseFactor.DataValueField = "IdCauseFactor";
            DropDownCauseFactor.DataBind();
            DropDownCauseFactor.Items.Add(new ListItem(global::Resources.SupplyTrack.AllItemsCmb, "-1"));
            DropDownCauseFactor.SelectedValue = "-1";
        }
        /// <summary>
        /// Evento que se produce cuando se hace click en el boton btnContract
        /// </summary>
        /// <param name="sender">Objeto que invoca el evento</param>
        /// <param name="e">Parametros del evento</param>
        protected void btnContract_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadGridDetails)
                { 
                    int idContract = Int32.Parse(Request.Params[postEventArgumentID].Trim());
                    int rowClientOrder;
                    ContratoBLL bl = new ContratoBLL(new LoginInfo());
                    Contrato cont = new Contrato();
                    cont = bl.Select(idContract);
                    rowClientOrder = int.Parse(hdnRowDetailClientName.Value.ToString());
                    ((TextBox)grdDetails.Rows[rowClientOrder - 1].FindControl("txtAddContract")).Text = cont.Numero.ToString();
                    ((TextBox)grdDetails.Rows[rowClientOrder - 1].FindControl("txtIdContract")).Text = cont.IdContrato.ToString();
                }
                else
                {
                    bLoadGridDetails = false;
                }
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }
        /// <summary>
        /// Evento que se produce cuando se renderea el GridViewCommand
        /// </summary>
        /// <param name="sender">Objeto que invoca el evento</param>
        /// <param name="e">Parametros del evento</param>
        protected void grdDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                //Declarando Variables
                int idOrdenDetalle = int.MinValue;
                //Capturando el LoginInfo
                LoginInfo loginInfo = getLoginInfo();
                //Declarando Bl de la tabla Detalle
                OrdenDetalleBLL bl_OD = new OrdenDetalleBLL(loginInfo);
                OrdenDetalle ordenDetalle = new OrdenDetalle();
                //Declarando Variables
                int idOrden = int.MinValue;
                //Declarando Bl de la tabla Orden
                OrdenCompraBLL bl_OC = new OrdenCompraBLL(loginInfo);
                OrdenCompra ordenCompra = new OrdenCompra();
                //Declarando Variables
                int idContrato = int.MinValue;
                //Declarando Bl de la tabla Contrato
                ContratoBLL bl_CT = new ContratoBLL(loginInfo);
                Contrato contrato = new Contrato();
                //Validando que se trate de una fila dentro del GridView
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    //Se busca la columna que contenga el Id_Orden_Detalle
                    Label lblIdOrdenDetalle = e.Row.FindControl("lblIdOrderDetail") as Label;
                    //Se intenta parsear a Entero la cadena de texto
                    if (int.TryParse(lblIdOrdenDetalle.Text, out idOrdenDetalle))
                    {
                        //Loading Data
                        ordenDetalle = bl_OD.Select(idOrdenDetalle);
                        if (ordenDetalle != null)
                        {
                            //Obteniendo Id de la tabla Orden (Orden de Compra)
                            idOrden = ordenDetalle.IdOrden;
                            //Loading Data
                            ordenCompra = bl_OC.Select(idOrden);
                            //Si la valor del nullable es null no hay que hacer nada
                            if (ordenCompra.IdContrato.HasValue)
                            {
                                idContrato = ordenCompra.IdContrato.Value;
                            }
                            //Loading Data
                            contrato = bl_CT.Select(idContrato);
                            if (contrato != null)
                            {
                                //Capturando Controles
                                TextBox txtAddContract = e.Row.FindControl("txtAddContract") as TextBox;
                                txtAddContract.Text = contrato.Numero;
                                //Restringidos
                                txtAddContract.Enabled = false;
                                TextBox txtIdContract = e.Row.FindControl("txtIdContract") as TextBox;
                                txtIdContract.Text = contrato.IdContrato.ToString();
                                HiddenField hdnEnableBtns = e.Row.FindControl("hdnEnableBtns") as HiddenField;
                                hdnEnableBtns.Value = "false";
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException stve)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(stve.Message);
            }
        }
        #endregion
    }
}
