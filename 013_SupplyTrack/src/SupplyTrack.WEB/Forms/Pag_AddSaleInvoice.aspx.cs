#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
#if false // namespaces no part or package provides; nothing in this file uses them
using MELTEMEX.SupplyTrack.SQL;
#endif
using MELTEMEX.SupplyTrack.WebServices;
using Microsoft.ApplicationBlocks.Data;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Linq.Expressions;
using System.Web.Services;
using System.Collections;
using SupplyTrack.Integration.WebClient;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using MasterWEB = SupplyTrack;
using Brimelor.Shared.Enums;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.Controles;
using WebControlsEx;

using BrimelorD.Shared;
using System.Net.Mail;
using Resources;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Tools;
using SupplyTrack.Logic;
using Microsoft.Web.GeneratedImage;
using obout_Ajax_UI.HTMLEditor;
using Obout.Grid;
using Obout.SuperForm;
using Obout.ComboBox;
using Ionic.Zip;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {

        #region Methods

        public SupplyTrack.Objects.FacturaVenta GetInvoiceFromCargoRelease()
        {
            LoginInfo loginInfo = getLoginInfo();

            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
            FacturaVenta result = new FacturaVenta();
            if (Request.QueryString["IdCargoRelease"] != null)
            {
                int idCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
                //We already have the exact customer in the query string
                int idCliente = int.Parse(Request.QueryString["IdProveedor"].ToString());
                int idCustomerLocation = int.Parse(Request.QueryString["IdCliente"].ToString());
                int idCompania = int.Parse(Request.QueryString["IdCompania"].ToString());
                IList<FacturaVenta> invoices = facturaVentaBLL.GetInvoices(idCargoRelease);
                foreach (FacturaVenta invoice in invoices)
                {
                    if (invoice.IdCompania == idCompania && invoice.IdCliente == idCustomerLocation)
                    {
                        result = invoice;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Muestra el link de editor de notas
        /// </summary>
        /// <param name="lnkBtnNotes">Link buttom de la Factura</param>
        /// <param name="idInitialCommentBlock">Clave del bloque de comentarios</param>
        private void showLinkNotes(ref System.Web.UI.WebControls.Button lnkBtnNotes, int idInitialCommentBlock)
        {
            string Behavior = string.Empty;
            string Initialize = string.Empty;
            string Url = string.Empty;

            if (lnkBtnNotes != null)
            {
                lnkBtnNotes.Visible = true;
                if (idInitialCommentBlock > 0)
                {
                    Behavior = "'width=500,height=300,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";
                    Url = ConfigurationSettings.AppSettings["DirSitio"].ToString() + "/WEB/Forms/Pop_ShowNotes.aspx";

                    Initialize = "window.open('" + Url + "?IdCommentBlock=" + idInitialCommentBlock.ToString() + "','OpenCommentBlock'," + Behavior + ");";

                    lnkBtnNotes.OnClientClick = Initialize;
                    lnkBtnNotes.Visible = true;
                }
                else
                {
                    lnkBtnNotes.Visible = false;
                    lnkBtnNotes.OnClientClick = string.Empty;
                    lnkBtnNotes.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Se genera el archivo MAINX 30 a partir de la IdFactura y se envía en la respuesta
        /// </summary>
        /// <param name="bSendToCustomBroker">Indica si además se envía al agente aduanal</param>
        protected void SendMainx30ToCustomBroker(bool bSendToCustomBroker)
        {
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            if (IdInvoice > 0)
            {
                System.IO.MemoryStream mainX30 = facturaBLL.CreateMainX30(IdInvoice);
                string fileNameMainX30 = SupplyTrack.Tools.ApplicationSettings.NameFileMainx30;

                if (mainX30 != null)
                {
                    //Type MIME para MAINX30
                    // "text/plain"

                    FileTool.SendStream(Response, mainX30.ToArray(), "text/plain", fileNameMainX30);

                    if (bSendToCustomBroker)
                    {
                        //enviar mainx30 a FTP
                        ConfirmedSendMainx30ToCustomBroker(IdInvoice);
                    }

                }
                else
                {
                    var message = "Not found MAINX30 structure";
                    throw new SupplyTrackValidationException(message);
                }

            }

        }

        public void ConfirmedSendMainx30ToCustomBroker(int IdFactura)
        {
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            SupplyTrack.Objects.Factura factura = facturaBLL.Select(IdFactura);
            string fileNameMainX30 = SupplyTrack.Tools.ApplicationSettings.NameFileMainx30;

            bool bPurchase = false;
            if (factura != null)
            {
                if (factura.Compra)
                    bPurchase = true;

                System.IO.MemoryStream mainX30 = facturaBLL.CreateMainX30(IdFactura);
                facturaBLL.SendToCustomBrokerFTP(mainX30, fileNameMainX30, bPurchase);
            }
        }

        public void rdbMiscelaneous_CheckedChanged(Object sender, EventArgs e)
        {
            tblOrderSelector.Visible = !rdbMiscelaneous.Checked;
            lblOrder.Visible = !rdbMiscelaneous.Checked;
        }

        public void btnOpenInvoice_Click(Object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
            FieldEnableRouleBLL fieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.Sale_Invoice);
            SettingsBLL settingsBLL = new SettingsBLL(loginInfo);
            Settings settings = settingsBLL.SelectCompany(loginInfo.IdCompany);

            int idInvoice = !string.IsNullOrEmpty(hdnInvoiceId.Value) ? int.Parse(hdnInvoiceId.Value) : -1;

            //Se hace el Re-Open de la factura. 
            invoiceBLL.ReOpen(IdInvoice);
            if (settings != null)
            {
                if (settings.EnableDischargeOnline)
                {
                    // Eliminar todas las descargas vinculadas a una factura
                    DeleteDischarges(IdInvoice);
                }
            }

            if (invoiceBLL.IsRelatedToDocument(idInvoice))
            {
                ContentPlaceHolder contentPlaceHolder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                if (contentPlaceHolder != null)
                {
                    EnableFieldControlsReOpenInvoice(fieldEnableRouleBLL.lstEnableFieldRoules, contentPlaceHolder.Controls, false);
                }
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);

            }

            btnOpenInvoice.Visible = false;
            //Habilita el botón de generar la notificación y los controles necesarios.
            btnSendNotification.Visible = true;

            btnSendNotification.Enabled = true;
            btnSendNotification.Text = Resources.SupplyTrack.CloseSendNotification;

            //Cambia el indicador de estado a Abierto(Open)
            StatusIndicator = InvoiceStatusIndicator.Open;

            SupplyTrack.BLL.AttachedFileBLL att = new SupplyTrack.BLL.AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            att.DeleteAttachedFileFromIdFactura(IdInvoice, "SEI");
            Response.Redirect("Pag_AddSaleInvoice.aspx?IdInvoice=" + idInvoice);
        }

        /// <summary>
        /// Efectúa el desbloqueo o bloqueo de los controles asociados a la factura de accuerdo a las reglas establecidas en la auditoría.
        /// Auditoría 4.2. Tarea 2832.
        /// </summary>
        /// <param name="p_lstFieldEnableRoule">Reglas establecidas</param>
        /// <param name="p_Controls">Colección de controles a evaluar.</param>  
        public void EnableFieldControlsReOpenInvoice(IList<FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls, bool ShowMessage = false)
        {
            WebControl webControl = null;
            HtmlControl htmlControl = null;
            UserControl userControl = null;

            foreach (FieldEnableRoule fieldEnableRoule in p_lstFieldEnableRoule)
            {
                try
                {

                    IList<Control> listFoundControl = new List<Control>();
                    FindControlByID(p_Controls, listFoundControl, fieldEnableRoule.Name);

                    if (listFoundControl.Count == 1)
                    {
                        webControl = listFoundControl[0] as WebControl;

                        if (webControl != null)
                        {
                            if (!fieldEnableRoule.RelatedDocument && ShowMessage)
                            {
                                if (webControl.GetType().ToString().Contains("Button") && ShowMessage)
                                {
                                    Button myButton = (Button)webControl;
                                    if (myButton != null)
                                    {
                                        // En el Page load se valoda si alguno de los botones esta como disabled para obtener sinformación acerca de los registros asociados a la factura
                                        // la función ShowBlockFieldsMessage provoca que nunca se ejecute deste evento.
                                        myButton.OnClientClick = "ShowBlockFieldsMessageDisabled(this);";
                                    }
                                }
                            }
                            else
                            {
                                webControl.Enabled = fieldEnableRoule.RelatedDocument;
                            }

                        }
                        else
                        {
                            htmlControl = listFoundControl[0] as HtmlControl;

                            if (htmlControl != null)
                            {
                                if (!fieldEnableRoule.RelatedDocument && ShowMessage)
                                {
                                    if (htmlControl.GetType().ToString().Contains("Button") && ShowMessage)
                                    {
                                        HtmlButton myButton = (HtmlButton)htmlControl;
                                        if (myButton != null)
                                        {
                                            // En el Page load se valoda si alguno de los botones esta como disabled para obtener sinformación acerca de los registros asociados a la factura
                                            // la función ShowBlockFieldsMessage provoca que nunca se ejecute deste evento.
                                            myButton.Attributes.Add("onclick", "ShowBlockFieldsMessageDisabled(this);");
                                        }
                                    }
                                }
                                else
                                {
                                    htmlControl.Disabled = !fieldEnableRoule.RelatedDocument;
                                }

                                htmlControl.Disabled = !fieldEnableRoule.RelatedDocument;
                            }
                            else
                            {
                                userControl = listFoundControl[0] as UserControl;
                                if (userControl != null)
                                {
                                    IList<Control> ListHtmlControl = new List<Control>();
                                    FindControlByID(userControl.Controls, ListHtmlControl, "txtAutoCompleteAdd");
                                    if (ListHtmlControl.Count == 1)
                                    {
                                        webControl = ListHtmlControl[0] as WebControl;
                                        if (webControl != null)
                                        {
                                            webControl.Enabled = fieldEnableRoule.RelatedDocument;
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Define cuando se ha manipulado la cabecera de factura
        /// </summary>
        /// <param name="header">Prototipo enviado de la cabecera</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static bool HasHeaderModifications(InvoiceHeader header)
        {
            if (header == null) throw new ArgumentNullException("There is no header to be validated.");
            SupplyTrack.Objects.FacturaVenta persistedHeader = new Objects.FacturaVenta();
            SupplyTrack.BLL.FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());

            string invoiceDate = null;
            string estimatePaymentDate = null;

            //Obtenemos el Header guardado en base de datos
            persistedHeader = facturaVentaBLL.Select(header.IdInvoice);

            if (persistedHeader != null)
            {
                string savedInvoiceDate = persistedHeader.FechaFactura.HasValue ? persistedHeader.FechaFactura.Value.ToString("MM/dd/yyyy") : null;
                if (!string.IsNullOrEmpty(header.InvoiceDate))
                {
                    if (getLoginInfo().Culture.Equals("es-MX"))
                        invoiceDate = DateTime.ParseExact(header.InvoiceDate, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                    else
                        invoiceDate = DateTime.ParseExact(header.InvoiceDate, "MM/dd/yyyy", null).ToString("MM/dd/yyyy");
                }

                string savedEstimatePaymentDate = persistedHeader.FechaEstimadaPago.HasValue && persistedHeader.FechaEstimadaPago.Value != DateTime.MinValue ? persistedHeader.FechaEstimadaPago.Value.ToString("MM/dd/yyyy") : null;
                if (!string.IsNullOrEmpty(header.EstimatedPaymentDate))
                {
                    if (getLoginInfo().Culture.Equals("es-MX"))
                        estimatePaymentDate = DateTime.ParseExact(header.EstimatedPaymentDate, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                    else
                        estimatePaymentDate = DateTime.ParseExact(header.EstimatedPaymentDate, "MM/dd/yyyy", null).ToString("MM/dd/yyyy");
                }


                if (persistedHeader.NumeroFactura != header.InvoiceNumber ||
                    persistedHeader.IdProveedor != header.IdCustomer ||
                    persistedHeader.IdUbicacionProveedor != header.IdCustomerLoc ||
                    persistedHeader.IdCompania != header.IdSupplier ||
                    persistedHeader.IdUbicacionCompania != header.IdSupplierLoc ||
                    persistedHeader.IdUbicacion != header.IdDestinationLoc ||
                    persistedHeader.Login != header.Buyer ||
                    persistedHeader.IdFormaPago != header.IdTermPayment ||
                    persistedHeader.IdIncoterm != header.Incoterm ||
                    persistedHeader.IdMoneda != header.IdCurrency ||
                    persistedHeader.FactorMoneda != header.CurrencyConversion ||
                    persistedHeader.TipoCambio != header.ExchangeRate ||
                    persistedHeader.Activo != header.Active ||
                    persistedHeader.Anticipos != header.Advances)
                    return true;

                if ((persistedHeader.IdTransportista != -1 || !string.IsNullOrEmpty(header.IdCarrier)) && persistedHeader.IdTransportista.ToString() != header.IdCarrier) return true;

                if ((!string.IsNullOrEmpty(persistedHeader.EDocument) || !string.IsNullOrEmpty(header.eDoc)) && persistedHeader.EDocument != header.eDoc) return true;

                if ((!string.IsNullOrEmpty(persistedHeader.NoControl) || !string.IsNullOrEmpty(header.ControlNumber)) && persistedHeader.NoControl != header.ControlNumber) return true;

                if ((!string.IsNullOrEmpty(savedInvoiceDate) || !string.IsNullOrEmpty(header.InvoiceDate)) && savedInvoiceDate != invoiceDate) return true;

                if ((!string.IsNullOrEmpty(savedEstimatePaymentDate) || !string.IsNullOrEmpty(header.EstimatedPaymentDate)) && savedEstimatePaymentDate != estimatePaymentDate) return true;

            }
            else
            {
                throw new SupplyTrackUnhandledException("Invoice not exist :" + header.InvoiceNumber, null);
            }

            return false;
        }

        [WebMethod(EnableSession = true)]
        public static Entidad FillBehalfCompanyData(int IdEntity)
        {
            EntidadBLL entidadbll = new EntidadBLL(getLoginInfo());
            EntidadFinder entidadfinder = new EntidadFinder();
            entidadfinder.IdEntidad = IdEntity;

            IList<Entidad> entidades = entidadbll.SelectByIdUbicacion(entidadfinder);

            if (entidades.Count > 0)
            {
                return entidades[0];
            }
            return null;
        }

        #endregion

        #region Events

        /// <summary>
        /// Habilita o deshabilita la opción de desbloquear o bloquear el pedimento/documento de la factura
        /// </summary>
        public Boolean isInvoiceClose
        {
            get { return isInvoiceClosed; }
            set { isInvoiceClosed = value; }
        }

        /// <summary>
        /// Determina si el usuario tiene el perfil para desbloquear o bloquear la factura
        /// </summary>
        public Boolean isAutorized
        {
            get { return isAutorizedUnlock; }
            set { isAutorizedUnlock = value; }
        }

        /// <summary>
        /// Bloqueo de CTID por partida
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClick_btnBlockPTG(object sender, EventArgs e)
        {
            BlockUnblockCTM(true);
        }


        /// <summary>
        /// Desbloqueo de CTID por partida
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClick_btnUnblockPTG(object sender, EventArgs e)
        {
            BlockUnblockCTM(false);
        }

        /// <summary>
        /// Realiza el bloqueo o el desbloqueo de las partidas seleccionadas
        /// </summary>
        protected void BlockUnblockCTM(bool BlockCtm)
        {

            int IdFacturaDetalle = 0;

            GridRowCollection grdRows = grdPurchaseInvoiceItems.Rows;
            FacturaDetalleVentaBLL facturaVentaBLL = new FacturaDetalleVentaBLL(getLoginInfo());

            // Se recorre la lista de partidas cargada en el grid 
            // para solo guardar aquellas que se han seleccionado.
            foreach (GridRow row in grdRows)
            {
                FacturaDetalleVenta detalleFacturaVenta = new FacturaDetalleVenta();
                CheckBox chkSelectRecord = (CheckBox)row.Cells[34].FindControl("chkSelect");
                HiddenField hdnIdDetalleFactura = ((HiddenField)row.Cells[4].FindControl("hdnIdDetallefactura"));
                IdFacturaDetalle = int.Parse(hdnIdDetalleFactura.Value);

                if (chkSelectRecord != null && chkSelectRecord.Checked)
                {
                    detalleFacturaVenta.BlockCTM = BlockCtm;
                    detalleFacturaVenta.IdDetalleFactura = IdFacturaDetalle;
                    facturaVentaBLL.BlockUnblockCTM(detalleFacturaVenta);
                }
            }

            grdPurchaseInvoiceItems.UpdateRow(new GridRecordEventArgs());

        }


        public void chkAutogenerate_Changed(Object sender, EventArgs e)
        {
            if (chkAutogenerate.Checked)
            {
                txtInvoiceNumber.Enabled = false;
                requiredtxtInvoiceNumber.Enabled = false;
                lblInvoiceNumberAuto.Visible = true;

                txtInvoiceNumber.CssClass = "textBoxDistribution";
                lblInvoiceNumberAuto.Text = Resources.SupplyTrack.AutogeneratedFieldMark;
            }
            else
            {
                txtInvoiceNumber.Enabled = true;
                requiredtxtInvoiceNumber.Enabled = true;
                lblInvoiceNumberAuto.Visible = false;

                txtInvoiceNumber.CssClass = "RequiredField";
                lblInvoiceNumberAuto.Text = string.Empty;
            }

        }

        public void ShowWarningUUID(int IdInvoice)
        {
            if (!string.IsNullOrEmpty(txtUUID.Value))
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());

                FacturaFinder facturaFinder = new FacturaFinder();
                facturaFinder.IdCompania = getLoginInfo().IdCompany;
                facturaFinder.UUID = txtUUID.Value;
                facturaFinder.SelectInvoiceOnly = true;

                IList<Factura> Facturas = facturaBLL.Select(facturaFinder);
                foreach (Factura factura in Facturas)
                {
                    if (factura.IdFactura == IdInvoice)
                    {
                        Facturas.Remove(factura);
                        break;
                    }
                }

                if (Facturas.Count > 0)
                {
                    string FacturasUUID = string.Empty;
                    for (int i = 0; i < Facturas.Count; i++)
                    {
                        FacturasUUID += Facturas[i].NumeroFactura + (i != Facturas.Count - 1 ? ", " : string.Empty);
                    }

                    imgWarningUUID.Visible = true;
                    imgWarningUUID.ToolTip = string.Format(Resources.SupplyTrack.UUIDAlreadyDefined, FacturasUUID);
                }
                else
                {
                    imgWarningUUID.Visible = false;
                    imgWarningUUID.ToolTip = string.Empty;
                }
            }


        }

        protected void grdPurchaseInvoiceItems_OnRowCreated(object sender, GridRowEventArgs e)
        {
            if (StatusIndicator == InvoiceStatusIndicator.Closed || StatusIndicator == InvoiceStatusIndicator.Open)
            {
                //Se agrega verificación en caso de que el template ya se encuentre asignado a la columna
                if (String.Compare(grdPurchaseInvoiceItems.Columns[33].TemplateSettings.TemplateId,
                    "showDetailMode", true) != 0)
                {
                    grdPurchaseInvoiceItems.Columns[33].TemplateSettings.TemplateId =
                        "showDetailMode";
                }
            }

            if (e.Row.RowType == GridRowType.DataRow || e.Row.RowType == GridRowType.InsertRow)
            {
                ConfigureHeader_grdPurchaseInvoiceItems();
            }
        }

        private bool verificarUpdateFracciones(int idInvoice)
        {
            bool bRequeriUpdateFracciones = false;
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            facturaDetalleFinder.IdFactura = idInvoice;

            ParteBLL parteBLL = new ParteBLL(getLoginInfo());
            Parte parte = new Parte();

            ParteUMTBLL parteUMTBLL = new ParteUMTBLL(getLoginInfo());
            IList<ParteUMT> lstParteUMT = new List<ParteUMT>();
            ParteUMT parteUMT = new ParteUMT();

            IList<FacturaDetalle> lstFacturaDetalle = facturaDetalleBLL.Select(facturaDetalleFinder);
            foreach (FacturaDetalle facturaDetalle in lstFacturaDetalle)
            {
                parte = parteBLL.Select(facturaDetalle.IdParte);
                //Fraccion invoice vs fraccion catalogo partes
                if (facturaDetalle.IdFraccion > 0 && parte.IdFraccion != facturaDetalle.IdFraccion &&
                    parte.IdFraccion > 0)
                {
                    bRequeriUpdateFracciones = true;
                    break;
                }

                // Si detalle.fraccion = -1 y la Parte si trae Fraccion, se pedira actualizar la fraccion en los detalles
                if (facturaDetalle.IdFraccion < 0)
                {
                    if (parte.IdFraccion > 0)
                    {
                        bRequeriUpdateFracciones = true;
                        break;
                    }
                }

                //buscar fraccion en parte UMT
                parteUMT.IdParte = facturaDetalle.IdParte;
                parteUMT.IdUMT = -1; //obtene fraccion base
                lstParteUMT = parteUMTBLL.SelectUMTGeneric(parteUMT);
                if (lstParteUMT.Count > 0)
                {
                    parteUMT = lstParteUMT[0];
                    //Fraccion invoice vs fraccion ParteUMT
                    if (facturaDetalle.IdUMT != null &&
                        parteUMT.IdUMT != facturaDetalle.IdUMT)
                    {
                        bRequeriUpdateFracciones = true;
                        break;
                    }
                    else
                    {
                        if (facturaDetalle.IdUMT == null && parteUMT.IdUMT > 0)
                        {
                            bRequeriUpdateFracciones = true;
                            break;
                        }
                    }
                }

            }

            return bRequeriUpdateFracciones;
        }

        private void updateFracciones(int idInvoice)
        {
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            facturaDetalleFinder.IdFactura = idInvoice;

            ParteBLL parteBLL = new ParteBLL(getLoginInfo());
            Parte parte = new Parte();

            ParteUMTBLL parteUMTBLL = new ParteUMTBLL(getLoginInfo());
            IList<ParteUMT> lstParteUMT = new List<ParteUMT>();
            ParteUMT parteUMT = new ParteUMT();

            IList<FacturaDetalle> lstFacturaDetalle = facturaDetalleBLL.Select(facturaDetalleFinder);
            foreach (FacturaDetalle facturaDetalle in lstFacturaDetalle)
            {
                parte = parteBLL.Select(facturaDetalle.IdParte);

                parteUMT.IdParte = facturaDetalle.IdParte;
                parteUMT.IdUMT = -1; //obtene fraccion base
                lstParteUMT = parteUMTBLL.SelectUMTGeneric(parteUMT);

                if (parte.IdFraccion != facturaDetalle.IdFraccion && parte.IdFraccion > 0)
                {
                    clsFacturas.ActualizarFraccionDetalles(ApplicationSettings.ConnectionString, facturaDetalle.IdParte);
                }

                if (lstParteUMT.Count > 0)
                {
                    parteUMT = lstParteUMT[0];
                    if (parteUMT.IdUMT != facturaDetalle.IdUMT || facturaDetalle.IdUMT == null)
                    {
                        clsFacturas.ActualizarFraccionDetalles(ApplicationSettings.ConnectionString, facturaDetalle.IdParte);
                    }
                }
            }

            dlgUpdateInvoicesHTSCode.VisibleOnLoad = false;
            if (ConfigPaking)
            {
                dlgCreatePrePacking.VisibleOnLoad = true;
            }

        }

        private bool VerificarTipoCambio(Factura factura)
        {
            bool bUpdateInvoiceExchangeRate = false;
            TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(getLoginInfo());
            TipoCambio exchangeRateFact = tipoCambioBLL.SelectExchangeRate(DateTime.Now);

            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = settingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (exchangeRateFact != null && factura != null && settings != null)
            {
                if (settings.IdCurrency == exchangeRateFact.IdMonedaOrigen && settings.ExchangeRateCurrency == exchangeRateFact.IdMonedaDestino)
                {
                    if (exchangeRateFact.IdMonedaOrigen == factura.IdMoneda)
                    {
                        if (exchangeRateFact.TipoDeCambio != factura.TipoCambio && DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaInicial.Value) >= 0 &&
                            DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaFinal.Value) <= 0)
                        {
                            bUpdateInvoiceExchangeRate = true;
                        }

                    }
                }
            }

            return bUpdateInvoiceExchangeRate;

        }

        private void UpdateTipoCambio(int idInvoice)
        {
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            Factura factura = new Factura();

            TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(getLoginInfo());
            TipoCambio exchangeRateFact = tipoCambioBLL.SelectExchangeRate(DateTime.Now);

            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = settingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (settings != null && exchangeRateFact != null)
            {
                if (settings.IdCurrency == exchangeRateFact.IdMonedaOrigen && settings.ExchangeRateCurrency == exchangeRateFact.IdMonedaDestino)
                {
                    if (idInvoice > 0)
                    {
                        factura = facturaBLL.SelectfacturaById(idInvoice);
                        if (factura != null)
                        {
                            if (factura.FechaFactura != null && exchangeRateFact.FechaInicial != null && exchangeRateFact.FechaFinal != null)
                            {
                                if (DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaInicial.Value) >= 0 &&
                                    DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaFinal.Value) <= 0)
                                {
                                    factura.TipoCambio = exchangeRateFact.TipoDeCambio;
                                    facturaBLL.UpdateTipoCambio(factura);
                                    txtCurrencyChange.Text = factura.TipoCambio.ToString("N4");
                                }
                            }
                        }
                    }
                }
            }

            dlgUpdateInvoicesTipoCambio.VisibleOnLoad = false;

        }

        public void DesactivarInformacionHeader(bool desactivar)
        {
            txtSupplierLocation.Enabled = !desactivar;
            btnValidateSupplierLocation.Enabled = !desactivar;
            btnOpenSearchSupplierLocation.Disabled = desactivar;

            txtAutoBehalfCompany.Enabled = !desactivar;
            txtDeliverTo.Enabled = !desactivar;

            txtCustomerLocation.Enabled = !desactivar;
            btnValidateCustomerLocation.Enabled = !desactivar;
            btnOpenSearchCustomerLocation.Disabled = desactivar;

            btnEditCarrierLocation.Enabled = !desactivar;
            btnEditCustomerLocation.Enabled = !desactivar;
            btnEditDeliverToLocation.Enabled = !desactivar;

            txtDestinationLocation.Enabled = !desactivar;
            btnValidateDestination.Enabled = !desactivar;
            btnSearchDestinationLocation.Disabled = desactivar;

            txtAutoCompSeller.Enabled(!desactivar);

            cmbPaymentTerms.Enabled = !desactivar;
            btnOpenSearchPayment.Disabled = desactivar;

            txtEstimatePayment.Enabled = !desactivar;
            CalendarEstimatePayment.Enabled = !desactivar;

            chkActive.Enabled = !desactivar;
        }

        private void ConfigureHeader_grdPurchaseInvoiceItems()
        {
            LoginInfo loginInfo = getLoginInfo();
            SettingsBLL settingBLL = new SettingsBLL(loginInfo);
            IList<Settings> settingList = settingBLL.Select(new Settings() { IdCompany = loginInfo.IdCompany });
            Settings settings;
            if (settingList.Count > 0)
            {
                settings = settingList[0];
                if (settings.EnableCOVEByDetail)
                {
                    grdPurchaseInvoiceItems.Columns[8].Visible = true;
                }
                else
                {
                    grdPurchaseInvoiceItems.Columns[8].Visible = false;
                }
            }
        }

        protected void InvoiceChangeDate(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(hdnInvoiceId.Value))
                return;

            LoginInfo loginInfo = getLoginInfo();
            FacturaVentaBLL facturaBLL = new FacturaVentaBLL(loginInfo);
            SupplyTrack.Objects.FacturaVenta factura = null;

            try
            {
                factura= facturaBLL.Select(int.Parse(hdnInvoiceId.Value));
            } catch (SupplyTrackValidationException svex) {
                lblMessages.Text = svex.Message;
            }

            TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(loginInfo);
            TipoCambio currencyChange = tipoCambioBLL.SelectExchangeRate(Convert.ToDateTime(txtInvoiceDate.Text));

            if (currencyChange.FechaFinal != null && Convert.ToDateTime(txtInvoiceDate.Text).CompareTo(currencyChange.FechaFinal) <= 0
                && Convert.ToDateTime(txtInvoiceDate.Text).CompareTo(currencyChange.FechaInicial) >= 0)
            {
                txtCurrencyChange.Text = currencyChange.TipoDeCambio.ToString("N4");
            }
            else
            {
                txtCurrencyChange.Text = string.Empty;
            }
        }

        private void checkInvoiceNumberSecuence()
        {
            FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            bool editSecuence = securityBLL.IsInRole("1541");
            if (invoiceBLL.IsAutomaticInvoiceNumber(-1, '2',
                int.Parse(Session["IdCompania"].ToString())))
            {
                txtInvoiceNumber.Enabled = false;
                chkAutogenerate.Checked = true;
                chkAutogenerate.Visible = true;
                chkAutogenerate.Enabled = true;
                lblInvoiceNumberAuto.Visible = true;
                requiredtxtInvoiceNumber.Enabled = false;
                if (editSecuence)
                {
                    chkAutogenerate.Enabled = true;
                }
                else
                {
                    chkAutogenerate.Enabled = false;
                    txtInvoiceNumber.Text = "";
                }
                lblFolioConfiguration.Visible = false;

            }
            else
            {
                chkAutogenerate.Checked = false;
                chkAutogenerate.Enabled = false;
                txtInvoiceNumber.Enabled = true;
                lblFolioConfiguration.Visible = true;
            }
        }
        #endregion
    }
}
