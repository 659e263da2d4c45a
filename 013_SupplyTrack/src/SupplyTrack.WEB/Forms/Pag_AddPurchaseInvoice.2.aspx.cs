using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Collections;
using System.Resources;
using System.Reflection;
using Resources;
using obout_ASPTreeView_2_NET;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Brimelor.Shared;
using SupplyTrack.Objects.Others;
#if false // namespaces no part or package provides; nothing in this file uses them
using WebControlsEx.GridViewExtension;
#endif
using Microsoft.Reporting.WebForms;
using SupplyTrack.Classes.Integrations;
using SupplyTrack.DAL;
using System.Text;
using SupplyTrack.Exceptions;
using Brimelor.BL.Reports.Reports;
#if false
using SupplyTrack.Classes.Reports;
#endif
using SupplyTrack.Classes.Butlers;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        protected void Show_Invoice(FacturaCompra invoice)
        {
            if (LocRM == null)
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                    Assembly.GetExecutingAssembly());
            }
            LoginInfo lInfo = getLoginInfo();
            String msgFacturaCompra = string.Empty;
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(lInfo);
            FacturaDetalleCompraBLL objFacturaDCBLL = new FacturaDetalleCompraBLL(lInfo);
            FacturaCompra invoiceReplace = new FacturaCompra();
            int idInvoiceTemp = Int32.MinValue;
            if (SCM)
                invoice.Tipo = 'S';
            if (ddlInvoiceType.Items.FindByValue(invoice.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = invoice.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";
            lblInvoiceERPType.Text = getInvoiceERPTypeText(invoice.IdInvoiceERPType);
            txtInvoiceNumber.Text = invoice.NumeroFactura.ToString();
            txtSerie.Text = invoice.Serie;
            hdnIdTipoMaterial.Value = invoice.IdTipoMaterial.ToString();
            txbNumeroAuditoria.Text = invoice.NumeroAuditoria;
            chkFungeCertificadoOrigen.Checked = invoice.FungeCertificadoOrigen;
            txtNumeroExportadorAutorizado.Text = invoice.NumeroExportadorAutorizado;
            btnLinkInvoice.Visible = true;
            if (invoice.Status == '1')
            {
                chkAutogenerate.Enabled = false;
                chkCity.Enabled = false;
                chkState.Enabled = false;
            }
            rdbTemporaryInvoice.Checked = invoice.Temporary;
            rdbFiscalInvoice.Checked = !invoice.Temporary;

            rbdTransitType.Checked = invoice.TransitType ?? false;
            rdbMiscelaneous.Checked = invoice.TypeMiscelaneous ?? false;

            hdnTemporary.Value = invoice.Temporary ? "1" : "0";
            if (invoice.Temporary)
            {
                lblSerie.Visible = false;
                txtSerie.Visible = false;
                lblInvoiceNumber.Text = Resources.SupplyTrack.TemporaryInvoiceNumber;
                txtInvoiceNumber.Text = invoice.TemporaryNumber;
                lblTemporaryNumber.Text = HttpUtility.HtmlEncode(invoice.TemporaryNumber);
            }
            else
            {
                if (invoice.TemporaryNumber != null && invoice.TemporaryNumber.Length > 0)
                {
                    lblTemporaryNumber.Text = HttpUtility.HtmlEncode(invoice.TemporaryNumber);
                    lblTemporaryNumber.Visible = true;
                    lblTemporaryNumberTitle.Visible = true;
                }
                rdbFiscalInvoice.Enabled = false;
                rdbTemporaryInvoice.Enabled = false;
            }

            hdnDateInvoice.Value = txtInvoiceDate.Text = invoice.FechaFactura.Value.ToShortDateString();
            dteInvoice.SelectedDate = invoice.FechaFactura.Value;
            txtTransitControl.Text = invoice.NoTransitControl;

            txtDeliveryNumber.Text = invoice.DeliveryNumber == null ? string.Empty : invoice.DeliveryNumber;
            txtRefServicioAlmacen.Text = invoice.RefServicioAlmacen == null ? string.Empty : invoice.RefServicioAlmacen;

            if (invoice.IndicadorEstado == "F")
            {
                this.StatusIndicator = InvoiceStatusIndicator.Closed;
            }
            if (invoice.IndicadorEstado == "C")
            {
                this.StatusIndicator = InvoiceStatusIndicator.Canceled;
            }
            if (invoice.IndicadorEstado == "O")
            {
                this.StatusIndicator = InvoiceStatusIndicator.Open;
            }
            
            hdnSupplierLocationId.Value = invoice.IdUbicacionProveedor.ToString();
            btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());

            hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
            btnValidateCustomerLocation_Click1(btnValidateCustomerLocation, new EventArgs());

            hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
            btnValidateDestination_Click1(btnValidateDestination, new EventArgs());
            
            //Buyer
            string userLogin = invoice.Login.ToString().ToUpper();
            int result = 0;
            bool parsed = false;
            parsed = int.TryParse(userLogin, out result);
            if (parsed)
                userLogin = invoice.Login.ToString().ToUpper();

            IList<User> lstUser = new List<User>();
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(lInfo);

            if (string.IsNullOrEmpty(userLogin))
            {
                msgFacturaCompra = LocRM.GetString("PurchaserNotFound");
                txtAutoCompBuyer.Clear();
            }
            else
            {
                userFinder.Login = userLogin;
                lstUser = userBLL.SelectByLogin(userFinder);
                if (lstUser.Count > 0)
                {
                    txtAutoCompBuyer.valueID = lstUser[0].Login;
                    txtAutoCompBuyer.Text = lstUser[0].Name;
                }
            }

            //Payment Terms
            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            else
            {
                cmbPaymentTerms.SelectedValue = "-1";
                if (invoice.IdFormaPago > 0)
                    msgFacturaCompra = LocRM.GetString("PaymentTermsNotFound");
            }


            //Incoterms
            if (invoice.Tipo != 'S')
            {
                if (cmbIncoterm.Items.FindByValue(invoice.IdIncoterm.ToString()) != null)
                    cmbIncoterm.SelectedValue = invoice.IdIncoterm.ToString();
                else
                {
                    cmbIncoterm.SelectedValue = "-1";
                    if (invoice.IdIncoterm > 0)
                        msgFacturaCompra = LocRM.GetString("IncotermNotFound");
                }
            }
            else
            {
                string noAplica = Resources.SupplyTrack.IncotermNotApply;
                cmbIncoterm.SelectedValue = cmbIncoterm.Items.FindByText(noAplica).Value;
            }

            FacturaBLL invoiceBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            int selectedItem = invoiceBLL.SelectIdInvoiceTemplate(invoice.IdFactura);

            ddlInvoiceTemplate.SelectedValue = selectedItem > 0 ? selectedItem.ToString() : "-1";

            if (invoice.Tipo != 'S')
            {
                EntidadFinder entidadFinder = new EntidadFinder();
                Entidad supplier = new Entidad();
                EntidadBLL entidadBLL = new EntidadBLL(lInfo);
                CatalogFinder catFinder = new CatalogFinder();
                CatCountryBLL catCountryBLL = new CatCountryBLL(lInfo);
                CatCountry usa = new CatCountry();

                supplier = entidadBLL.Select(invoice.IdProveedor);
                if (supplier != null)
                {
                    catFinder.IdCountry = Convert.ToInt32(supplier.IdPais);
                    usa = catCountryBLL.SelectCountryUSA(catFinder);
                    if (usa != null)
                    {
                        btnExportInvoice.Visible = true;
                    }
                }
            }

            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();

            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString("N4");

            if (Request.QueryString["NewFromProforma"] != null && invoice.IdMoneda == -1)
            {
                lblMessages.Text = lblMessages.Text + " " + Resources.SupplyTrack.ProformaMessageCurrency;
            }

            if (invoice.NoControl != null)
                txtControlNumber.Text = invoice.NoControl.ToString();

            txtUUID.Value = invoice.UUID;

            if (invoice.EDocument != null)
                txteDocument.Text = invoice.EDocument;

            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.SelectedValue = invoice.IdBanco.ToString();
            else
            {
                cmbBank.SelectedValue = "-1";
                if (invoice.IdBanco > 0)
                    msgFacturaCompra = LocRM.GetString("BankNotFound");
            }

            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato.ToString();

            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;

            if (invoice.Motivo != null)
                txtComments.Text = invoice.Motivo;

            hdnIdContract.Value = invoice.IdContrato.ToString();
            chkActive.Checked = invoice.Activo;
            hdnChkActive.Value = invoice.Activo.ToString();
            if (invoice.FechaRevision != null)
                lblFechaLiberacion.Text = invoice.FechaRevision.ToString();

            if (invoice.FechaEstimadaPago != null && invoice.FechaEstimadaPago > DateTime.MinValue)
            {
                txtEstimatePayment.Text = invoice.FechaEstimadaPago.Value.ToShortDateString();
                CalendarEstimatePayment.SelectedDate = invoice.FechaEstimadaPago.Value;
            }

            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            txtFlexField1.Text = invoice.FlexField1;

            lblHeaderMessages.Text = msgFacturaCompra;
            lblExceptions.Text = msgFacturaCompra;
            Fill_RetentionsInvoice(invoice.LstRetentions);
            txtAdvances.Text = invoice.Anticipos.ToString("N4");

            invoice.Detalles = (objFacturaDCBLL.GroupedList(invoice.Detalles));

            FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, invoice.Detalles,
                    Session["culture"].ToString());
            FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, invoice.Detalles,
                    Session["culture"].ToString());

            if (invoice.Detalles.Count > 0 && invoice.Status == '3'
                && invoice.IndicadorEstado == "O")
            {
                btnDeleteSelectedItems.Visible = true;
                btnDeleteAllDetails.Visible = true;
            }
            else
            {
                btnDeleteSelectedItems.Visible = false;
                btnDeleteAllDetails.Visible = false;
                chkDeleteAll.Enabled = false;
            }

            
            if (invoice.Detalles != null)
            {
                calculateInvoiceItemsTotals(invoice.Detalles);
            }

            calculateInvoiceTotals(invoice.Detalles, invoice.DetallesServicios);

            msgFacturaCompra = string.Empty;
            switch (invoice.EstatusEmbarque)
            {
                case 1:
                    msgFacturaCompra = LocRM.GetString("PendingShipping");
                    break;
                case 2:
                    msgFacturaCompra = LocRM.GetString("PartiallyShipping");
                    FillObjects.FillOboutGrid(grdCarrierDocument, invoice.DocumentosTransporte, Session["culture"].ToString());
                    break;
                case 3:
                    msgFacturaCompra = LocRM.GetString("TotallyShipping");
                    btnCarrierDocumentExist.Visible = false;
                    btnCarrierDocumentNew.Visible = false;
                    FillObjects.FillOboutGrid(grdCarrierDocument, invoice.DocumentosTransporte, Session["culture"].ToString());
                    break;
            }
            lblInvoiceStatus.Text = msgFacturaCompra;
            if (invoice.IndicadorEstado == "O" || invoice.IndicadorEstado == "C")
            {
                btnCarrierDocumentExist.Visible = false;
                btnCarrierDocumentNew.Visible = false;
            }
            if (invoice.Status == '1')
            {
                AuthorizationStatus = InvoiceAuthorizationStatus.Authorized;
                this.Deactivate_Controls(true);
                divAuthorized.InnerText = Resources.SupplyTrack.Authorized;
                divAuthorized.Visible = true;
                divReject.Visible = false;
                btnAuthorizeReject.Style.Add("display", "none");
            }
            else
                if (invoice.Status == '2')
                {
                    AuthorizationStatus = InvoiceAuthorizationStatus.Rejected;
                    lblRejectMessage.Text = LocRM.GetString("RejectMessage");
                    int tamcadena = invoice.Motivo.Length >= 30 ? 30 : invoice.Motivo.Length;
                    lblRejectComment.Text = HttpUtility.HtmlEncode(invoice.Motivo.Substring(0, tamcadena)) + " ...";
                    if (invoice.IndicadorEstado == "C")
                    {
                        dlgRechazo.VisibleOnLoad = false;
                        lblCanceledRejected.Text = LocRM.GetString("InvoiceRejected") + HttpUtility.HtmlEncode(invoice.Motivo);

                    }
                    else dlgRechazo.VisibleOnLoad = true;

                    this.Deactivate_Controls(false);
                    divReject.InnerText = LocRM.GetString("Rejected").ToUpper();
                    divReject.Visible = true;
                    divAuthorized.Visible = false;
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                }

            if (!ReadOnly)
                Session["tmpInvoiceDate"] = invoice.FechaFactura;

            if (Session["tmpCreateOrderSuccess"] != null)
            {
                SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                Settings settings = settingsBLL.SelectCompany(getLoginInfo().IdCompany);

                if (settings.ShowDialogLoadFile)
                {
                    if ((bool)Session["tmpCreateOrderSuccess"])
                    {
                        divMessageCreateOrder.InnerText = LocRM.GetString("OrderCreatedSuccessful");
                    }
                    else
                    {
                        if (Session["tmpOrderException"] != null)
                        {
                            if (Session["InvoiceInserted"] != null && Session["InvoiceInserted"].ToString() == "true"
                                && Session["tmpOrderException"].ToString() == LocRM.GetString("GUARDADOOK"))
                            {

                                divMessageCreateOrder.InnerText = Resources.SupplyTrack.WantToLoadInvoiceImage;
                                Session.Remove("InvoiceInserted");
                            }
                            else
                            {
                                divMessageCreateOrder.InnerText = Session["tmpOrderException"].ToString();
                            }

                            Session.Remove("tmpOrderException");
                        }
                    }
                    Session.Remove("tmpCreateOrderSuccess");
                    dlgCreateOrder.VisibleOnLoad = true;
                }
            }

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1348") == true)
                ButtonCancelInvoice.Visible = true;
            else ButtonCancelInvoice.Visible = false;

            if (Session["tmpIdPurchaseInvoice"] != null || IdInvoice > 0)
            {
                if (invoice.IndicadorEstado == "F")
                {
                    this.labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    this.labelInvoiceState2.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    this.StatusIndicator = InvoiceStatusIndicator.Closed;
                    ClosedInvoice();
                    btnSendNotification.Text = LocRM.GetString("SendNotification");
                    if (!SCM)
                    {
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1351"))
                            btnBarCodeLabel.Visible = true;
                        else
                            btnBarCodeLabel.Visible = false;
                        btnInvoiceDetailsCC.Visible = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1326");
                    }
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "visible");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "inline-block");
                    flyCreateOrder.AttachTo = "btnCreateOrder";
                }
                if (invoice.IndicadorEstado == "C")
                {
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                    this.labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    this.labelInvoiceState2.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    this.StatusIndicator = InvoiceStatusIndicator.Canceled;
                    btnSendNotification.Text = LocRM.GetString("SendNotification");
                }
                if (invoice.IndicadorEstado == "O")
                {
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                }
                if (invoice.StatusERP > 0)
                {
                    StatusInvoiceERP status_invoice_erp = new StatusInvoiceERP();
                    StatusInvoiceERPDAL statusInvoiceERPDAL = new StatusInvoiceERPDAL();
                    status_invoice_erp = statusInvoiceERPDAL.Select(invoice.StatusERP, Session["Culture"].ToString());

                    labelInvoiceState.InnerText = labelInvoiceState.InnerText + " / " + status_invoice_erp.Description;
                    labelInvoiceState2.InnerText = labelInvoiceState2.InnerText + " / " + status_invoice_erp.Description;
                }

                if (invoice.ReOpen != null && !(bool)invoice.ReOpen)
                {
                    FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    if (facturaBLL.IsRelatedToDocument(invoice.IdFactura))
                    {
                        FieldEnableRouleBLL fieldEnableRouleBLL = new FieldEnableRouleBLL(Brimelor.Shared.Enums.DocumentGeneralType.Invoice);
                        ContentPlaceHolder contentPlaceHolder = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                        if (contentPlaceHolder != null)
                        {
                            EnableFieldControlsReOpenInvoice(fieldEnableRouleBLL.lstEnableFieldRoules, contentPlaceHolder.Controls, false);
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);
                        }
                    }

                }
            }

            if (invoice.Tipo != 'S')
            {
                if (invoice.Compra)
                {
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + invoice.IdFactura.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.Invoice.ToString() + "')");
                    hdnInvoiceType.Value = Brimelor.Shared.Enums.DocumentGeneralType.Invoice.ToString();
                    exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.Invoice.ToString();
                }
                else
                {
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + invoice.IdFactura.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice.ToString() + "')");
                    hdnInvoiceType.Value = Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice.ToString();
                    exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice.ToString();
                }
            }
            else
            {
                btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + invoice.IdFactura.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.SCMInvoice + "')");
                hdnInvoiceType.Value = Brimelor.Shared.Enums.DocumentGeneralType.SCMInvoice.ToString();
                exception.DocType = Brimelor.Shared.Enums.DocumentGeneralType.SCMInvoice.ToString();
            }
            exception.IdDocument = invoice.IdFactura;
            if (invoice.Tipo != 'S')
            {
                btnLandedCost.Attributes.Add("onclick", "SelectPreformaInvoice('btnLandedCost');");
                if (new SecurityBLL(lInfo).IsInRole("1153"))
                    btnLandedCost.Style.Remove("display");
                else
                    btnLandedCost.Style["display"] = "none";
            }

            FacturaFinder facturaFinder = new FacturaFinder();
            if (Session["TempFacturaProform"] == null)
            {
                facturaFinder.SCM = true;
                facturaFinder.IdFactura = invoice.IdFactura;
                IList<FacturaCompra> lstSCM = new FacturaCompraBLL(lInfo).Select(facturaFinder);
                if (lstSCM.Count > 0)
                {
                    btnSCMInvoice.Style.Remove("display");
                    grdSCMInvoice.DataSource = lstSCM;
                    grdSCMInvoice.DataBind();
                }
            }
            facturaFinder = new FacturaFinder();
            facturaFinder.IdFactura = invoice.IdFactura;
            idInvoiceTemp = objFacturaCompraBLL.SelectAscendantInvoice(facturaFinder);
            if (idInvoiceTemp > 0)
            {
                invoiceReplace = objFacturaCompraBLL.Select(idInvoiceTemp);
                lblReInvoiceNumberHeader.Text = lblReInvoiceNumber.Text = Resources.SupplyTrack.ThisInvoiceReplacesTheInvoiceNumber
                        + " <a href=\"" + ConfigurationSettings.AppSettings["DirSitio"]
                        + "/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=" + invoiceReplace.IdFactura
                        + "\" class=\"labelSubtituloSmall\"\"><u>" + HttpUtility.HtmlEncode(invoiceReplace.NumeroFactura.ToString()) + "</u></a>";
            }
            invoiceReplace = new FacturaCompra();

            if (invoice.IdFacturaP > 0)
            {
                invoiceReplace = objFacturaCompraBLL.Select(invoice.IdFacturaP);
                if (invoiceReplace != null)
                {
                    lblReInvoiceNumberHeader.Text = lblReInvoiceNumber.Text = Resources.SupplyTrack.ThisInvoiceWasReplacedByTheInvoiceNumber
                                + " <a href=\"" + ConfigurationSettings.AppSettings["DirSitio"]
                                + "/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=" + invoiceReplace.IdFactura
                                + "\" class=\"labelSubtituloSmall\"\"><u>" + HttpUtility.HtmlEncode(invoiceReplace.NumeroFactura.ToString()) + "</u></a>";
                }
            }


            if (invoice.IndicadorEstado == "F")
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1349"))
                    btnRebilling.Visible = true;
                else
                    btnRebilling.Visible = false;
            }
            else
            {
                btnAuthorizeReject.Style.Add("display", "none");
                if (Session["TempFacturaProform"] != null)
                {
                    btnSendNotification.Visible = false;
                    btnAudit.Style.Add("display", "none");
                    ButtonCancelInvoice.Visible = false;
                    btnAddDetailsFromOrderDetails.Visible = false;
                    btnAddNewItem.Visible = false;
                }

                IList<FacturaCompra> listProformas = new List<FacturaCompra>();
                FacturaCompraDAL facturaCompraDAL = new SupplyTrack.DAL.FacturaCompraDAL();

                listProformas = facturaCompraDAL.SelectProformasInvoicesFromInvoice(invoice.IdFactura);

                if (listProformas.Count > 0)
                {
                    btnAddDetailsFromOrderDetails.Visible = false;
                    btnAddNewItem.Visible = false;
                }
            }
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento pConsolidado = objPedimentoBLL.GetPedimentoConsolidatedByInvoice(invoice.IdFactura);

            if (pConsolidado != null)
            {
                divLinkConsolidated.Visible = false;
                divShowConsolidated.Visible = true;
                lnkPedimentoConsolidated.Text = HttpUtility.HtmlEncode(pConsolidado.NumeroPedimento + " / " + pConsolidado.Patente + " / " + pConsolidado.AduanaDespacho);
                hdnPedimentoConsolidated.Value = pConsolidado.IdPrepedimento.ToString();
            }

            Session.Add("tmpIdPurchaseInvoice", invoice.IdFactura.ToString());
            if (invoice.IndicadorEstado == "F")
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1400"))
                {
                    btnMainx30.Visible = true;
                }
            }
            else
            {
                btnMainx30.Visible = false;
            }

            if (invoice.TypeMiscelaneous != null)
            {
                rdbMiscelaneous_CheckedChanged(null, null);
                btnAddDetailsFromOrderDetails.Visible = false;
            }

            if(invoice.IdCompanyShipper > 0)
            {
                EntidadBLL entidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entidadFinder=new EntidadFinder() { IdEntidad=(int)invoice.IdCompanyShipper };
                var lstEntidad=entidadBLL.SelectByIdUbicacion(entidadFinder);
                if(lstEntidad.Count>0)
                {
                    if (IdInvoice > 0)
                    {
                        Factura objFactura = new Factura();
                        objFactura = invoiceBLL.SelectfacturaById(this.IdInvoice);

                        var objCatalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());

                        var pais = new Catalogo();
                        var estado = new Catalogo();
                        var ciudad = new Catalogo();

                        if (objFactura.CompanyShipperIdPais != null)
                            pais = objCatalogoBLL.Select((int)objFactura.CompanyShipperIdPais);
                        if (objFactura.CompanyShipperIdEstado != null)
                            estado = objCatalogoBLL.Select((int)objFactura.CompanyShipperIdEstado);
                        if (objFactura.CompanyShipperIdCiudad != null)
                            ciudad = objCatalogoBLL.Select((int)objFactura.CompanyShipperIdCiudad);

                        txtAutoBehalfCompany.Text = lstEntidad[0].NumeroEntidad;
                        hdnIdCompanyShipper.Value = lstEntidad[0].IdEntidad.ToString();
                        inpInfoBehalfName.Value = objFactura.CompanyShipperRazonSocial;
                        inpBehalfAddress.Value = objFactura.CompanyShipperStreet + ' ' +
                            objFactura.CompanyShipperExtNumber + ' ' + objFactura.CompanyShipperIntNumber
                            + ' ' + objFactura.CompanyShipperNeighborhood;
                        inpInfoBehalfCity.Value = objFactura.CompanyShipperCiudad != null ?
                            objFactura.CompanyShipperCiudad + " " + objFactura.CompanyShipperCodigoPostal : 
                            ciudad.Nombre + " " + objFactura.CompanyShipperCodigoPostal;
                        inpInfoBehalfState.Value = objFactura.CompanyShipperEstado != null ?
                            objFactura.CompanyShipperEstado : estado.Nombre;
                        inpInfoBehalfCountry.Value = pais.Nombre;
                        
                        hdnCompanyShipperRazonSocial.Value = objFactura.CompanyShipperRazonSocial;
                        hdnCompanyShipperTaxId.Value = objFactura.CompanyShipperTaxId;
                        hdnCompanyShipperStreet.Value = objFactura.CompanyShipperStreet;
                        hdnCompanyShipperExtNumber.Value = objFactura.CompanyShipperExtNumber;
                        hdnCompanyShipperIntNumber.Value = objFactura.CompanyShipperIntNumber;
                        hdnCompanyShipperNeighborhood.Value = objFactura.CompanyShipperNeighborhood;

                        if (objFactura.CompanyShipperIdPais != null)
                            hdnCompanyShipperIdPais.Value = objFactura.CompanyShipperIdPais.ToString();
                        if (objFactura.CompanyShipperIdEstado != null)
                            hdnCompanyShipperIdEstado.Value = objFactura.CompanyShipperIdEstado.ToString();
                        if (objFactura.CompanyShipperIdCiudad != null)
                            hdnCompanyShipperIdCiudad.Value = objFactura.CompanyShipperIdCiudad.ToString();

                        hdnCompanyShipperCodigoPostal.Value = objFactura.CompanyShipperCodigoPostal;

                        IList<Entidad> lstLugar = new List<Entidad>();
                        var ubicacionFinder = new UbicacionFinder()
                        {
                            IdUbicacion = (int)invoice.IdCompanyShipper
                        };

                        var UbicBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                        var lstUbicacion = UbicBLL.Select(ubicacionFinder);

                        var entF = new EntidadFinder()
                        {
                            IdEntidad = lstUbicacion[0].IdEntidad
                        };

                        try
                        {
                            lstLugar = entidadBLL.Select(entF);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                        }
                        if (lstLugar.Count == 1)
                            this.permisosEditLocation(2, lstLugar[0].IsDummy);
                        else
                            this.permisosEditLocation(2, false);
                        udpGeneral.Update();
                    }
                    else
                    {
                        txtAutoBehalfCompany.Text = lstEntidad[0].NumeroEntidad;
                        hdnIdCompanyShipper.Value = lstEntidad[0].IdEntidad.ToString();
                        inpInfoBehalfName.Value = lstEntidad[0].RazonSocial;
                        inpBehalfAddress.Value = lstEntidad[0].Dir1;
                        inpInfoBehalfCity.Value = lstEntidad[0].Ciudad + " " + lstEntidad[0].CP;
                        inpInfoBehalfState.Value = lstEntidad[0].Estado;
                        inpInfoBehalfCountry.Value = lstEntidad[0].Pais;

                        hdnCompanyShipperRazonSocial.Value = lstEntidad[0].RazonSocial;
                        hdnCompanyShipperTaxId.Value = lstEntidad[0].RFC;
                        hdnCompanyShipperIdPais.Value = lstEntidad[0].IdPais.ToString();
                        hdnCompanyShipperIdEstado.Value = lstEntidad[0].IdEstado.ToString();
                        hdnCompanyShipperEstado.Value = lstEntidad[0].Estado;
                        hdnCompanyShipperIdCiudad.Value = lstEntidad[0].IdCiudad.ToString();
                        hdnCompanyShipperCiudad.Value = lstEntidad[0].Ciudad;
                        hdnCompanyShipperCodigoPostal.Value = lstEntidad[0].CP;
                        hdnCompanyShipperStreet.Value = lstEntidad[0].Street;
                        hdnCompanyShipperExtNumber.Value = lstEntidad[0].ExtNumber;
                        hdnCompanyShipperIntNumber.Value = lstEntidad[0].IntNumber;
                        hdnCompanyShipperNeighborhood.Value = lstEntidad[0].Neighborhood;
                        permisosEditLocation(2, lstEntidad[0].IsDummy);
                    }
                    
                }
            }

            invoice.IdDeliverTo = objFacturaCompraBLL.GetDeliverTo(invoice.IdFactura);
            if (invoice.IdDeliverTo > 0)
            {
                EntidadBLL entidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.IdEntidad = (int)invoice.IdDeliverTo;
                var lstEntidad = entidadBLL.SelectByIdUbicacion(entidadFinder);
                if (lstEntidad.Count > 0)
                {
                    Factura objFactura = new Factura();
                    objFactura = invoiceBLL.SelectfacturaById(this.IdInvoice);

                    var objCatalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());

                    var pais = new Catalogo();
                    var estado = new Catalogo();
                    var ciudad = new Catalogo();

                    pais = objFactura.DeliverToIdPais == null ? null : objCatalogoBLL.Select((int)objFactura.DeliverToIdPais);
                    estado = objFactura.DeliverToIdEstado == null ? null : objCatalogoBLL.Select((int)objFactura.DeliverToIdEstado);
                    ciudad = objFactura.DeliverToIdCiudad == null ? null : objCatalogoBLL.Select((int)objFactura.DeliverToIdCiudad);
                    
                    txtAutoDeliverTo.Text = lstEntidad[0].NumeroEntidad;
                    hdnDeliverTo.Value = lstEntidad[0].IdEntidad.ToString();
                    inpDeliverToName.Value = objFactura.DeliverToRazonSocial;
                    inpDeliverToAddress.Value = objFactura.DeliverToStreet + ' ' +
                        objFactura.DeliverToExtNumber + ' ' + objFactura.DeliverToIntNumber
                        + ' ' + objFactura.DeliverToNeighborhood;
                    inpDeliverToCity.Value = !String.IsNullOrEmpty(objFactura.DeliverToCiudad) ?
                        objFactura.DeliverToCiudad + " " + objFactura.DeliverToCodigoPostal : ciudad != null ?
                        ciudad.Nombre + " " + objFactura.DeliverToCodigoPostal : null;
                    inpDeliverToState.Value = !String.IsNullOrEmpty(objFactura.DeliverToEstado) ?
                        objFactura.DeliverToEstado : estado != null ? estado.Nombre : null;
                    inpDeliverToCountry.Value = pais != null ? pais.Nombre : null;

                    hdnDeliverToRazonSocial.Value = objFactura.DeliverToRazonSocial;
                    hdnDeliverToTaxId.Value = objFactura.DeliverToTaxId;
                    hdnDeliverToIdPais.Value = objFactura.DeliverToIdPais == null ? "-1" : objFactura.DeliverToIdPais.ToString();
                    hdnDeliverToIdEstado.Value = objFactura.DeliverToIdEstado == null ? "-1" : objFactura.DeliverToIdEstado.ToString();
                    hdnDeliverToEstado.Value = objFactura.DeliverToEstado;
                    hdnDeliverToIdCiudad.Value = objFactura.DeliverToIdCiudad == null ? "-1" : objFactura.DeliverToIdCiudad.ToString();
                    hdnDeliverToCiudad.Value = objFactura.DeliverToCiudad;
                    hdnDeliverToCodigoPostal.Value = objFactura.DeliverToCodigoPostal;
                    hdnDeliverToStreet.Value = objFactura.DeliverToStreet;
                    hdnDeliverToExtNumber.Value = objFactura.DeliverToExtNumber;
                    hdnDeliverToIntNumber.Value = objFactura.DeliverToIntNumber;
                    hdnDeliverToNeighborhood.Value = objFactura.DeliverToNeighborhood;
                }
            }

            ShowWarningUUID(invoice.IdFactura);

            FacturaBLL objFacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            Factura factura = new Factura();
            factura = objFacturaBLL.SelectValoresFacturas(this.IdInvoice);
            CargaTotales(factura);
        }
    }
}
