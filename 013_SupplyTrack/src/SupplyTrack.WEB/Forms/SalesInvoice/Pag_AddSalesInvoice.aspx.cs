using Brimelor.Shared.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.Application.Service;
#endif
using static SupplyTrack.Objects.Others.FillObjects;
using SupplyTrack.Objects.Others;
using System.ServiceModel;
using Brimelor.Shared.Exceptions;
using static Brimelor.Shared.Enums.Enums;
using Newtonsoft.Json;
using Brimelor.Shared.Logic;
using Brimelor.Shared.Objects;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using BrimelorMessage.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Shows the invoice.
        /// </summary>
        /// <param name="invoice">The invoice.</param>
        private void Show_Invoice(SupplyTrack.Objects.FacturaVenta invoice)
        {
            string messageException = String.Empty;

            if (ddlInvoiceType.Items.FindByValue(invoice.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = invoice.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";

            lblInvoiceERPType.Text = this.getInvoiceERPTypeText(invoice.IdInvoiceERPType);
            rdbTemporaryInvoice.Checked = invoice.Temporary;
            rdbFiscalInvoice.Checked = !invoice.Temporary;

            rdbMiscelaneous.Checked = invoice.TypeMiscelaneous ?? false;

            txtInvoiceNumber.Text = invoice.NumeroFactura.ToString();
            txtUUID.Value = invoice.UUID;

            hdnDateInvoice.Value = txtInvoiceDate.Text = invoice.FechaFactura.Value.ToShortDateString();
            dteInvoice.SelectedDate = invoice.FechaFactura.Value;
            txbNumeroAuditoria.Text = invoice.NumeroAuditoria;
            chkFungeCertificadoOrigen.Checked = invoice.FungeCertificadoOrigen;
            txtNumeroExportadorAutorizado.Text = invoice.NumeroExportadorAutorizado;

            hdnSupplierLocationId.Value = invoice.IdUbicacionCompania.ToString();
            btnValidateSupplierLocation_Click(this, new EventArgs());  //Para cargar el No. de Entidad del autocompletable 

            hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
            btnValidateCustomerLocation_Click(this, new EventArgs());  //Para cargar el No. de Entidad del autocompletable 

            hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
            btnValidateDestination_Click(this, new EventArgs());  //Para cargar el No. de Entidad del autocompletable 

            #region Seller

            IList<User> lstUser = new List<User>();
            UserFinder finder = new UserFinder();
            UserBLL userBLL = new UserBLL(getLoginInfo());

            if (String.IsNullOrEmpty(invoice.Login))
            {
                messageException = LocRM.GetString("PurchaserNotFound"); ;
                txtAutoCompSeller.Clear();
            }
            else
            {
                finder.Login = invoice.Login;
                lstUser = userBLL.SelectByLogin(finder);
                if (lstUser.Count > 0)
                {
                    txtAutoCompSeller.valueID = lstUser[0].Login;
                    txtAutoCompSeller.Text = lstUser[0].Name;
                }
            }

            #endregion

            #region Delivery Terms
            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                this.cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            else
            {
                cmbPaymentTerms.SelectedValue = "-1";
                if (invoice.IdFormaPago > 0)
                    messageException = LocRM.GetString("PaymentTermsNotFound");
            }

            if (cmbIncoterm.Items.FindByValue(invoice.IdIncoterm.ToString()) != null)
                cmbIncoterm.SelectedValue = invoice.IdIncoterm.ToString();
            else
            {
                cmbIncoterm.SelectedValue = "-1";
                if (invoice.IdIncoterm > 0)
                    messageException = LocRM.GetString("IncotermNotFound");
            }

            #endregion

            #region Currency
            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();

            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString("N4");

            if (invoice.EDocument != null)
                txteDocument.Text = invoice.EDocument;

            txtDeliveryNumber.Text = invoice.DeliveryNumber == null ? string.Empty : invoice.DeliveryNumber;
            txtRefServicioAlmacen.Text = invoice.RefServicioAlmacen == null ? string.Empty : invoice.RefServicioAlmacen;

            if (invoice.NoControl != null)
                txtControlNumber.Text = invoice.NoControl.ToString();
            #endregion

            #region Bank
            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.SelectedValue = invoice.IdBanco.ToString();
            else
            {
                cmbBank.SelectedValue = "-1";
                if (invoice.IdBanco > 0)
                    messageException = LocRM.GetString("BankNotFound"); ;
            }
            #endregion

            #region Contract
            //Contrato
            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato;

            #endregion

            #region Business Legal
            //Observaciones
            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;
            //Comentarios
            if (invoice.Motivo != null)
                txtComments.Text = invoice.Motivo;
            #endregion

            //Id Contrato
            hdnIdContract.Value = invoice.IdContrato.ToString();

            //Estatus del registro
            chkActive.Checked = invoice.Activo;

            if (invoice.FechaEstimadaPago != null && invoice.FechaEstimadaPago != DateTime.MinValue)
            {
                txtEstimatePayment.Text = invoice.FechaEstimadaPago.Value.ToShortDateString();
                CalendarEstimatePayment.SelectedDate = invoice.FechaEstimadaPago.Value;
            }

            //Carrier
            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            //Mensajes de Validación
            lblHeaderMessages.Text = messageException;
            lblExceptions.Text = messageException;
            txtFlexField1.Text = invoice.FlexField1;

            hdnIdTipoMaterial.Value = invoice.IdTipoMaterial.ToString();

            if (invoice.Status == '1')
            {
                chkAutogenerate.Enabled = false;
            }

            //Obtener el layout de impresión
            FacturaBLL bll = new FacturaBLL(getLoginInfo());
            var idInvoiceTemplate = bll.SelectIdInvoiceTemplate(invoice.IdFactura);
            ddlInvoiceTemplate.SelectedValue = idInvoiceTemplate > 0 ? idInvoiceTemplate.ToString() : "-1";

            #region Retention Form
            Fill_RetentionsInvoice(invoice.LstRetentions);
            #endregion

            #region Advances
            txtAdvances.Text = invoice.Anticipos.ToString("N4");
            #endregion

            //Detalles Invoice
            FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, invoice.Detalles, Session["culture"].ToString());

            if ((invoice.Detalles.Count > 0) && (invoice.Status == '3') && (invoice.IndicadorEstado == "O"))
            {//Invoice Sin aprobar - Grid Detalles sin permisos - Status de embarque
                btnDeleteSelectedItems.Visible = true;
                btnDeleteAllDetails.Visible = true;
            }
            else
            {
                btnDeleteSelectedItems.Visible = false;
                btnDeleteAllDetails.Visible = false;
                chkDeleteAll.Enabled = false;
            }
            //Mostrar info del footer (sumatorias)
            this.calculateInvoiceItemsTotals(invoice.Detalles);

            #region Status Embarque
            messageException = string.Empty;
            switch (invoice.EstatusEmbarque)
            {
                case 1:
                    // Pendiente
                    messageException = LocRM.GetString("PendingShipping");
                    break;
                case 2:
                    //Rebasado
                    messageException = LocRM.GetString("PartiallyShipping");
                    break;
                case 3:
                    //Completado
                    messageException = LocRM.GetString("TotallyShipping");
                    btnCarrierDocumentExist.Visible = false;
                    btnCarrierDocumentNew.Visible = false;
                    break;
            }

            lblInvoiceStatus.Text = messageException;


            if (invoice.IndicadorEstado == "O" || invoice.IndicadorEstado == "C")//Abierta o Cancelada
            {
                btnCarrierDocumentExist.Visible = false;
                btnCarrierDocumentNew.Visible = false;
            }
            #endregion

            //Desactivar Controles
            if (invoice.Status == '1') //Autorizado
            {
                this.Deactivate_Controls(true);

                divAuthorized.InnerText = LocRM.GetString("Authorized");
                divAuthorized.Visible = true;
                isAutorized = true;

                if (invoice.IndicadorEstado == "O")
                    btnSendNotification.Enabled = true;
            }
            else if (invoice.Status == '2')//Rechazado
            {
                lblRejectMessage.Text = LocRM.GetString("RejectMessage");

                int length = invoice.Motivo.Length >= 30 ? 30 : invoice.Motivo.Length;

                lblRejectComment.Text = invoice.Motivo.Substring(0, length) + " ...";
                dlgRechazo.VisibleOnLoad = true;

                this.Deactivate_Controls(false);

                divReject.InnerText = LocRM.GetString("Rejected").ToUpper();
                divReject.Visible = true;
            }
            Session["tmpIdDocument"] = invoice.IdFactura;
            Session["tmpInvoiceDate"] = invoice.FechaFactura;

            #region Create Order From Invoice Alert
            if (Session["tmpCreateOrderSuccess"] != null)
            {
                if ((bool)Session["tmpCreateOrderSuccess"])
                {
                    divMessageCreateOrder.InnerText = LocRM.GetString("OrderCreatedSuccessful");
                }
                else
                {
                    if (Session["tmpOrderException"] != null)
                    {
                        divMessageCreateOrder.InnerText = Session["tmpOrderException"].ToString();
                        Session.Remove("tmpOrderException");
                    }
                }
                Session.Remove("tmpCreateOrderSuccess");
                dlgCreateOrder.VisibleOnLoad = true;
            }
            #endregion

            btnLinkInvoice.Visible = true;
            btnCreateOrder.Visible = false;

            ButtonCancelInvoice.Visible = true;

            if (Session["tmpIdSalesInvoice"] != null)
            {
                if (invoice.IndicadorEstado == "F")//Cerrada
                {
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    StatusIndicator = InvoiceStatusIndicator.Closed;
                    this.btnSendNotification.Text = LocRM.GetString("SendNotification");
                    isInvoiceClose = true;
                    btnCreateOrder.Visible = true;
                    flyCreateOrder.AttachTo = "btnCreateOrder";
                }
                if (invoice.IndicadorEstado == "C")//Cancelada
                {
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    StatusIndicator = InvoiceStatusIndicator.Canceled;
                    this.btnSendNotification.Text = LocRM.GetString("SendNotification");
                }
            }


            this.btnLandedCostReport.OnClientClick = "openLandedCostWindow(" + invoice.IdFactura.ToString() + "); return false;";

            if (invoice.DatePayment != null && invoice.DatePayment != DateTime.MinValue)
            {
                this.trPaymentDate.Visible = true;
                lblPaymentDate.Text = invoice.DatePayment.Value.ToString(Resources.SupplyTrack.DateFormat);
            }
            else
            {
                this.trPaymentDate.Visible = false;
            }

            var service = new SecurityBLL(getLoginInfo());
            if (service.IsInRole("1332") && invoice.IndicadorEstado == "F" && !invoice.Discharged)
                btnDischargeManual.Visible = false;
            else
                btnDischargeManual.Visible = false;

            if (service.IsInRole("1477") && new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("EnableRemesa").BoolResult)
            {
                trLinkInvoiceToPedimentoConsolidated.Visible = true;
            }
            else
            {
                trLinkInvoiceToPedimentoConsolidated.Visible = false;
            }


            var pedimento = new PedimentoBLL(getLoginInfo());
            Pedimento consolidated = pedimento.GetPedimentoConsolidatedByInvoice(invoice.IdFactura);
            if (consolidated != null)
            {
                divLinkConsolidated.Visible = false;
                divShowConsolidated.Visible = true;
                lnkPedimentoConsolidated.Text = consolidated.NumeroPedimento + " / " + consolidated.Patente + " / " + consolidated.AduanaDespacho;
                hdnPedimentoConsolidated.Value = consolidated.IdPrepedimento.ToString();
            }


            if (invoice.IndicadorEstado == "F")
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1399") == true)
                {
                    btnMainx30.Visible = true;
                }
            }
            else
            {
                btnMainx30.Visible = false;
            }

            //Mostrar u esconder botón de agregar detalles desde orden de compras        
            if (invoice.TypeMiscelaneous != null)
            {
                this.rdbMiscelaneous_CheckedChanged(null, null);
                btnAddDetailsFromOrderDetails.Visible = false;
            }

            #region Behalf Company
            if (invoice.IdCompanyShipper > 0)
            {
                EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
                EntidadFinder finderEntidad = new EntidadFinder { IdEntidad = invoice.IdCompanyShipper };
                IList<Entidad> entities = bllEntidad.SelectByIdUbicacion(finderEntidad);

                if (entities.Count > 0)
                {
                    Factura Factura = new Factura();
                    Factura = bll.SelectfacturaById(IdInvoice);

                    CatalogoBLL bllCatalago = new CatalogoBLL(getLoginInfo());
                    Catalogo country = new Catalogo();
                    Catalogo state = new Catalogo();
                    Catalogo city = new Catalogo();

                    country = Factura.EmisorIdPais == null || Factura.CompanyShipperIdPais == null ? null : bllCatalago.Select(Factura.CompanyShipperIdPais.Value);
                    state = Factura.EmisorIdEstado == null || Factura.CompanyShipperIdEstado == null ? null : bllCatalago.Select(Factura.CompanyShipperIdEstado.Value);
                    city = Factura.EmisorIdCiudad == null || Factura.CompanyShipperIdCiudad == null ? null : bllCatalago.Select(Factura.CompanyShipperIdCiudad.Value);

                    txtAutoBehalfCompany.Text = entities[0].NumeroEntidad;
                    hdnIdCompanyShipper.Value = entities[0].IdEntidad.ToString();
                    inpInfoBehalfName.Value = Factura.CompanyShipperRazonSocial;
                    inpBehalfAddress.Value = Factura.CompanyShipperStreet + " " + Factura.CompanyShipperExtNumber + " " + Factura.CompanyShipperIntNumber + " " + Factura.CompanyShipperNeighborhood;
                    inpInfoBehalfCity.Value = Factura.CompanyShipperCiudad != null ? Factura.CompanyShipperCiudad + " " + Factura.CompanyShipperCodigoPostal : city != null ? city.Nombre + " " + Factura.CompanyShipperCodigoPostal : null;
                    inpInfoBehalfState.Value = Factura.CompanyShipperEstado != null ? Factura.CompanyShipperEstado : state != null ? state.Nombre : null;
                    inpInfoBehalfCountry.Value = country != null ? country.Nombre : null;

                    hdnCompanyShipperRazonSocial.Value = Factura.CompanyShipperRazonSocial;
                    hdnCompanyShipperTaxId.Value = Factura.CompanyShipperTaxId;
                    hdnCompanyShipperIdPais.Value = Factura.CompanyShipperIdPais == null ? "-1" : Factura.CompanyShipperIdPais.ToString();
                    hdnCompanyShipperIdEstado.Value = Factura.CompanyShipperIdEstado == null ? "-1" : Factura.CompanyShipperIdEstado.ToString();
                    hdnCompanyShipperEstado.Value = Factura.CompanyShipperEstado;
                    hdnCompanyShipperIdCiudad.Value = Factura.CompanyShipperIdCiudad == null ? "-1" : Factura.CompanyShipperIdCiudad.ToString();
                    hdnCompanyShipperCiudad.Value = Factura.CompanyShipperCiudad;
                    hdnCompanyShipperCodigoPostal.Value = Factura.CompanyShipperCodigoPostal;
                    hdnCompanyShipperStreet.Value = Factura.CompanyShipperStreet;
                    hdnCompanyShipperExtNumber.Value = Factura.CompanyShipperExtNumber;
                    hdnCompanyShipperIntNumber.Value = Factura.CompanyShipperIntNumber;
                    hdnCompanyShipperNeighborhood.Value = Factura.CompanyShipperNeighborhood;
                }
            }

            #endregion

            #region Deliver To

            FacturaCompraBLL invoiceCompraBLL = new FacturaCompraBLL(getLoginInfo());
            invoice.IdDeliverTo = invoiceCompraBLL.GetDeliverTo(invoice.IdFactura);
            if (invoice.IdDeliverTo > 0 && invoice.IdDeliverTo != null)
            {
                EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
                EntidadFinder finderEntidad = new EntidadFinder();
                finderEntidad.IdEntidad = invoice.IdDeliverTo.Value;
                IList<Entidad> entities = bllEntidad.SelectByIdUbicacion(finderEntidad);
                if (entities.Count > 0)
                {
                    if (IdInvoice > 0)
                    {
                        Factura Factura = new Factura();
                        Factura = bll.SelectfacturaById(IdInvoice);
                        CatalogoBLL bllCatalago = new CatalogoBLL(getLoginInfo());
                        Catalogo country = new Catalogo();
                        Catalogo state = new Catalogo();
                        Catalogo city = new Catalogo();

                        country = bllCatalago.Select(Factura.DeliverToIdPais.Value);
                        if (Factura.DeliverToIdEstado != null)
                        {
                            state = bllCatalago.Select(Factura.DeliverToIdEstado.Value);
                        }
                        if (Factura.DeliverToIdCiudad != null)
                        {
                            city = bllCatalago.Select(Factura.DeliverToIdCiudad.Value);
                        }

                        txtDeliverTo.Text = entities[0].NumeroEntidad;
                        hdnDeliverTo.Value = entities[0].IdEntidad.ToString();
                        inpInfoDeliverToName.Value = Factura.DeliverToRazonSocial;
                        inpDeliverToAddress.Value = Factura.DeliverToStreet + " " + Factura.DeliverToExtNumber + " " + Factura.DeliverToIntNumber + " " + Factura.DeliverToNeighborhood;
                        inpDeliverToCity.Value = Factura.DeliverToCiudad != null ? Factura.DeliverToCiudad + " " + Factura.DeliverToCodigoPostal : city.Nombre + " " + Factura.DeliverToCodigoPostal;
                        inpDeliverToState.Value = Factura.DeliverToEstado != null ? Factura.DeliverToEstado : state.Nombre;
                        inpDeliverToCountry.Value = country.Nombre;


                        hdnDeliverToRazonSocial.Value = Factura.DeliverToRazonSocial;
                        hdnDeliverToTaxId.Value = Factura.DeliverToTaxId;
                        hdnDeliverToIdPais.Value = Factura.DeliverToIdPais.ToString();
                        hdnDeliverToIdEstado.Value = Factura.DeliverToIdEstado.ToString();
                        hdnDeliverToEstado.Value = Factura.DeliverToEstado;
                        hdnDeliverToIdCiudad.Value = Factura.DeliverToIdCiudad.ToString();
                        hdnDeliverToCiudad.Value = Factura.DeliverToCiudad;
                        hdnDeliverToCodigoPostal.Value = Factura.DeliverToCodigoPostal;
                        hdnDeliverToStreet.Value = Factura.DeliverToStreet;
                        hdnDeliverToExtNumber.Value = Factura.DeliverToExtNumber;
                        hdnDeliverToIntNumber.Value = Factura.DeliverToIntNumber;
                        hdnDeliverToNeighborhood.Value = Factura.DeliverToNeighborhood;
                        udpGeneral.Update();
                    }
                    else
                    {

                        txtDeliverTo.Text = entities[0].NumeroEntidad;
                        hdnDeliverTo.Value = entities[0].IdEntidad.ToString();
                        inpInfoDeliverToName.Value = entities[0].RazonSocial;
                        inpDeliverToAddress.Value = entities[0].Street + " " + entities[0].ExtNumber + " " + entities[0].IntNumber + " " + entities[0].Neighborhood;
                        inpDeliverToCity.Value = entities[0].Ciudad + " " + entities[0].CP;
                        inpDeliverToState.Value = entities[0].Estado;
                        inpDeliverToCountry.Value = entities[0].Pais;

                        hdnDeliverToRazonSocial.Value = entities[0].RazonSocial;
                        hdnDeliverToTaxId.Value = entities[0].RFC;
                        hdnDeliverToIdPais.Value = entities[0].IdPais.ToString();
                        hdnDeliverToIdEstado.Value = entities[0].IdEstado.ToString();
                        hdnDeliverToEstado.Value = entities[0].Estado;
                        hdnDeliverToIdCiudad.Value = entities[0].IdCiudad.ToString();
                        hdnDeliverToCiudad.Value = entities[0].Ciudad;
                        hdnDeliverToCodigoPostal.Value = entities[0].CP;
                        hdnDeliverToStreet.Value = entities[0].Street;
                        hdnDeliverToExtNumber.Value = entities[0].ExtNumber;
                        hdnDeliverToIntNumber.Value = entities[0].IntNumber;
                        hdnDeliverToNeighborhood.Value = entities[0].Neighborhood;
                    }
                    IList<Entidad> lstEntidad = new List<Entidad>();
                    UbicacionFinder finderUbicacion = new UbicacionFinder();
                    finderUbicacion.IdUbicacion = invoice.IdDeliverTo.Value;
                    IList<Ubicacion> lstUbicacion = null;
                    UbicacionBLL entityUbicacion = new UbicacionBLL(getLoginInfo());
                    lstUbicacion = entityUbicacion.Select(finderUbicacion);
                    EntidadFinder finderEntity = new EntidadFinder() { IdEntidad = lstUbicacion[0].IdEntidad };
                    try
                    {
                        lstEntidad = bllEntidad.Select(finderEntity);
                    }
                    catch (SupplyTrackValidationException sex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(sex.Message);
                    }
                    if (lstEntidad.Count == 1)
                        this.permisosEditLocation(2, lstEntidad[0].IsDummy);
                }
                else
                    this.permisosEditLocation(2, false);
            }

            #endregion
            if (invoice.ReOpen != null && invoice.ReOpen == true)
            {
                FacturaBLL entityFacturaBLL = new FacturaBLL(getLoginInfo());
                if (entityFacturaBLL.IsRelatedToDocument(invoice.IdFactura))
                {
                    FieldEnableRouleBLL FieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.SalesInvoice);
                    ContentPlaceHolder conte = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                    if (conte != null)
                    {
                        EnableFieldControlsReOpenInvoice(FieldEnableRouleBLL.lstEnableFieldRoules, conte.Controls, false);
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);
                    }
                }
            }
            this.exception.DocType = DocumentGeneralType.SalesInvoice.ToString();
            this.exception.IdDocument = invoice.IdFactura;

            #region WarningUUID
            ShowWarningUUID(invoice.IdFactura);
            #endregion
        }
        private string getInvoiceERPTypeText(int idInvoiceERPType)
        {
            if (idInvoiceERPType > 0)
            {
                var loginInfo = getLoginInfo();
                var service = new CatInvoiceERPTypeBLL(loginInfo);
                var finder = new CatInvoiceERPTypeFinder()
                {
                    Culture = loginInfo.Culture,
                    IdCompany = loginInfo.IdCompany,
                    IdInvoiceERPType = idInvoiceERPType
                };

                var records = service.Select(finder);
                if (records.Count > 0)
                    return records[0].Description;
            }
            return string.Empty;
        }

        #region Calculo Compuesto
        /// <summary>
        /// Calculates the invoice items totals.
        /// </summary>
        /// <param name="lstDetails">The LST details.</param>
        private void calculateInvoiceItemsTotals(IList<FacturaDetalleVenta> lstDetails)
        {
            decimal taxTotal = 0;
            decimal total = 0;
            decimal subTotal = 0;
            decimal aggregatedValue = 0;
            int invoiceId = 0;

            foreach (var detail in lstDetails)
            {
                subTotal += detail.Importe;
                taxTotal += detail.Impuesto;
                total += detail.Total;
                aggregatedValue += detail.ValorAgregadoUnitario;
                invoiceId = (int)detail.IdFactura;
            }

            lblTotalMaterialesValor.Text = total.ToString("N4");
            lblValorAgregadoValue.Text = aggregatedValue.ToString("N4");

            FacturaBLL bll = new FacturaBLL(getLoginInfo());
            Factura Factura = new Factura();
            Factura = bll.SelectValoresFacturas(invoiceId);
            this.CargaTotales(Factura);

        }
        #endregion Calculo Compuesto


    }
}
