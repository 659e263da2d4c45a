#if false // namespaces no part or package provides; nothing in this file uses them
using Antlr.Runtime;
using APBD.Objects.Objects;
using Inventory.BLL;
#endif
using BrimelorD.Common.Base;
using BrimelorD.Logic.InventoryEngine;
using BrimelorD.ODataClient;
using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
#if false
using ObjectModel.Core.Search;
using ObjectModel.ModelInvoice;
#endif
using OfficeOpenXml;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.ComplementoPago;
using SupplyTrack.Objects.InventoryEngineReference_BIN;
using SupplyTrack.Objects.InventoryEngineReference_GS1;
using SupplyTrack.Objects.InventoryEngineReference_MAPA;
#if false
using SupplyTrack.Objects.Logic;
using SupplyTrack.Objects.Logic.Exceptions;
#endif
using SupplyTrack.Objects.Util;
using SupplyTrack.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        //Grid Factura Detalle Compra calcula totales
        private void calculateInvoiceItemsTotals(IList<FacturaDetalleCompra> lstDetails)
        {
            decimal total = 0;
            decimal importe;
            decimal impuesto;
            decimal subtotal;
            subtotal = impuesto = importe = total;
            int idInvoice = 0;

            foreach (FacturaDetalleCompra details in lstDetails)
            {
                importe += details.Importe;
                impuesto += details.Impuesto;
                subtotal += details.Total;
                idInvoice = details.IdFactura;
            }

            lblTotalMaterialesValor.Text = subtotal.ToString("N4");
            FacturaBLL facturaBll = new FacturaBLL(getLoginInfo());
            Factura fac = new Factura();
            fac = facturaBll.SelectValoresFacturas(idInvoice);
            CargaTotales(fac);
        }

        protected void Show_Supplier(Ubicacion supplier)
        {
            if (supplier != null)
            {
                EntidadBLL EntidaddBLL = new EntidadBLL(getLoginInfo());
                EntidadFinder entidad = new EntidadFinder();
                entidad.IdEntidad = supplier.IdEntidad;
                EntidadFinder Ubicacion = new EntidadFinder();
                Ubicacion.IdEntidad = supplier.IdUbicacion;
                IList<Entidad> ent = EntidaddBLL.SelectByIdUbicacion(Ubicacion);
                Entidad entidadO;
                if (EntidaddBLL.Select(entidad).Count > 0)
                {
                    entidadO = EntidaddBLL.Select(entidad)[0];
                    lblInfoSupplierEntityNumber.Text = entidadO.NumeroEntidad;
                    lblInfoSupplierName.Text = entidadO.RazonSocial;
                    lblInfoSupplierAdress.Text = entidadO.Dir1;
                    lblInfoSupplierCity.Text = entidadO.Ciudad;
                    lblInfoSupplierZipCode.Text = entidadO.CP;
                    lblInfoSupplierState.Text = entidadO.Estado;
                    lblInfoSupplierCountry.Text = entidadO.Pais;
                    lblInfoSupplierTaxId.Text = entidadO.RFC;

                    txtSupplierLocation.Text = supplier.NumeroUbicacion;
                    lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                    lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
                    lblInfoSupplierLocationCity.Text = supplier.Ciudad;
                    lblInfoSupplierLocationZipCode.Text = supplier.CP;
                    lblInfoSupplierLocationState.Text = supplier.Estado;
                    lblInfoSupplierLocationCountry.Text = supplier.Pais;

                    hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                    hdnSupplierId.Value = supplier.IdEntidad.ToString();
                    hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;

                    hdnEmisorRazonSocial.Value = entidadO.RazonSocial;
                    hdnEmisorTaxId.Value = entidadO.RFC.ToString();
                    hdnEmisorIdPais.Value = supplier.IdPais.ToString();
                    hdnEmisorIdEstado.Value = supplier.IdEstado.ToString();
                    hdnEmisorEstado.Value = supplier.Estado;
                    hdnEmisorIdCiudad.Value = supplier.IdCiudad.ToString();
                    hdnEmisorCiudad.Value = supplier.Ciudad;
                    hdnEmisorCodigoPostal.Value = supplier.CP;
                    hdnEmisorStreet.Value = ent[0].Street;
                    hdnEmisorExtNumber.Value = ent[0].ExtNumber;
                    hdnEmisorIntNumber.Value = ent[0].IntNumber;
                    hdnEmisorNeighborhood.Value = ent[0].Neighborhood;
                    permisosEditLocation(1, entidadO.IsDummy);
                }
                else
                {
                    lblExceptions.Text = Resources.Errors.DisabledEntity;
                    permisosEditLocation(1, false);
                }

            }
            else
            {
                lblInfoSupplierEntityNumber.Text = string.Empty;
                lblInfoSupplierName.Text = string.Empty;
                lblInfoSupplierAdress.Text = string.Empty;
                lblInfoSupplierCity.Text = string.Empty;
                lblInfoSupplierZipCode.Text = string.Empty;
                lblInfoSupplierState.Text = string.Empty;
                lblInfoSupplierCountry.Text = string.Empty;
                lblInfoSupplierTaxId.Text = string.Empty;

                txtSupplierLocation.Text = string.Empty;
                lblInfoSupplierLocationType.Text = string.Empty;
                lblInfoSupplierLocationAddress.Text = string.Empty;
                lblInfoSupplierLocationCity.Text = string.Empty;
                lblInfoSupplierLocationZipCode.Text = string.Empty;
                lblInfoSupplierLocationState.Text = string.Empty;
                lblInfoSupplierLocationCountry.Text = string.Empty;

                hdnSupplierLocationId.Value = string.Empty;
                hdnSupplierLocationNumber.Value = string.Empty;
                hdnSupplierId.Value = string.Empty;
                Session.Remove("tmpIdSupplier");
                permisosEditLocation(1, false);
                inicializarHdnSupplierLocation();
            }
        }

        protected void Show_Customer(Ubicacion customer)
        {
            if (customer != null)
            {
                EntidadBLL edBLL = new EntidadBLL(getLoginInfo());
                EntidadFinder entidad = new EntidadFinder();
                entidad.IdEntidad = customer.IdEntidad;
                EntidadFinder Ubicacion = new EntidadFinder();
                Ubicacion.IdEntidad = customer.IdUbicacion;
                IList<Entidad> ent = edBLL.SelectByIdUbicacion(Ubicacion);
                if (edBLL.Select(entidad).Count > 0)
                {
                    Entidad entid = edBLL.Select(entidad)[0];
                    lblInfoCustomerEntityNumber.Text = entid.NumeroEntidad;
                    lblInfoCustomerName.Text = entid.RazonSocial;
                    lblInfoCustomerAdress.Text = entid.Dir1;
                    lblInfoCustomerCity.Text = entid.Ciudad;
                    lblInfoCustomerZipCode.Text = entid.CP;
                    lblInfoCustomerState.Text = entid.Estado;
                    lblInfoCustomerCountry.Text = entid.Pais;
                    lblInfoCustomerTaxId.Text = entid.RFC;

                    hdnReceptorRazonSocial.Value = entid.RazonSocial.ToString();
                    hdnReceptorTaxId.Value = entid.RFC.ToString();
                    hdnReceptorIdPais.Value = entid.IdPais.ToString();
                    hdnReceptorIdEstado.Value = entid.IdEstado.ToString();
                    hdnReceptorEstado.Value = entid.Estado;
                    hdnReceptorIdCiudad.Value = entid.IdCiudad.ToString();
                    hdnReceptorCiudad.Value = entid.Ciudad;
                    hdnReceptorCodigoPostal.Value = entid.CP.ToString();
                    hdnReceptorStreet.Value = ent[0].Street;
                    hdnReceptorExtNumber.Value = ent[0].ExtNumber;
                    hdnReceptorIntNumber.Value = ent[0].IntNumber;
                    hdnReceptorNeighborhood.Value = ent[0].Neighborhood;

                    txtCustomerLocation.Text = customer.NumeroUbicacion;
                    lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                    lblInfoCustomerLocationAddress.Text = customer.Domicilio;
                    lblInfoCustomerLocationCity.Text = customer.Ciudad;
                    lblInfoCustomerLocationZipCode.Text = customer.CP;
                    lblInfoCustomerLocationState.Text = customer.Estado;
                    lblInfoCustomerLocationCountry.Text = customer.Pais;
                    tblBank.Visible = lblBank.Visible = customer.Bank;

                    hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                    hdnCustomerId.Value = customer.IdEntidad.ToString();

                    if ((!SCM && (new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1091")) ||
                        ((SCM) && (new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1093")))
                    {
                        txtAutoCompBuyer.Enabled(true);
                    }

                    //Facturacion electronica
                    AddFilterToAC();

                    hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
                }
                else
                {
                    lblExceptions.Text = Resources.Errors.DisabledEntity;
                }
            }
            else
            {
                lblInfoCustomerEntityNumber.Text = string.Empty;
                lblInfoCustomerName.Text = string.Empty;
                lblInfoCustomerAdress.Text = string.Empty;
                lblInfoCustomerCity.Text = string.Empty;
                lblInfoCustomerZipCode.Text = string.Empty;
                lblInfoCustomerState.Text = string.Empty;
                lblInfoCustomerCountry.Text = string.Empty;
                lblInfoCustomerTaxId.Text = string.Empty;

                txtCustomerLocation.Text = string.Empty;
                lblInfoCustomerLocationType.Text = string.Empty;
                lblInfoCustomerLocationAddress.Text = string.Empty;
                lblInfoCustomerLocationCity.Text = string.Empty;
                lblInfoCustomerLocationZipCode.Text = string.Empty;
                lblInfoCustomerLocationState.Text = string.Empty;
                lblInfoCustomerLocationCountry.Text = string.Empty;

                hdnCustomerLocationId.Value = string.Empty;
                hdnCustomerId.Value = string.Empty;
                txtAutoCompBuyer.Enabled(false);
                inicializarHdnCostumerLocation();
            }
        }

        protected void Show_Carrier(Transportista carrier)
        {
            if (carrier != null)
            {
                hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;
                lblInfoCarrierName.Text = carrier.RazonSocial;
                lblInfoCarrierAdress.Text = carrier.Dir1;
                lblInfoCarrierCity.Text = carrier.Ciudad;
                lblInfoCarrierZipCode.Text = carrier.CP;
                lblInfoCarrierState.Text = carrier.Estado;
                lblInfoCarrierCountry.Text = carrier.Pais;

                hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;

                hdnCarrierRazonSocial.Value = carrier.RazonSocial.ToString();
                hdnCarrierTaxId.Value = carrier.RFC.ToString();
                hdnCarrierDireccion.Value = carrier.Dir1.ToString();
                hdnCarrierIdPais.Value = carrier.IdPais.ToString();
                hdnCarrierIdEstado.Value = carrier.IdEstado.ToString();
                hdnCarrierEstado.Value = carrier.Estado.ToString();
                hdnCarrierIdCiudad.Value = carrier.IdCiudad.ToString();
                hdnCarrierCiudad.Value = carrier.Ciudad.ToString();
                hdnCarrierCodigoPostal.Value = carrier.CP.ToString();
                permisosEditLocation(3, carrier.IsDummy);
                 udpGeneral.Update();
            }
            else
            {
                hdnCarrierLocationId.Value = string.Empty;
                txtCarrierLocation.Text = string.Empty;
                lblInfoCarrierName.Text = string.Empty;
                lblInfoCarrierAdress.Text = string.Empty;
                lblInfoCarrierCity.Text = string.Empty;
                lblInfoCarrierState.Text = string.Empty;
                lblInfoCarrierCountry.Text = string.Empty;

                hdnCarrierLocationNumber.Value = string.Empty;
                lblInfoCarrierZipCode.Text = string.Empty;
                inicializarHdnCarrierLocation();
            }
        }

        protected void Show_Destination(Ubicacion destination)
        {
            if (destination != null)
            {
                lblInfoDestinationEntityNumber.Text = destination.NumeroEntidad;
                lblInfoDestinationName.Text = destination.RazonSocial;
                txtDestinationLocation.Text = destination.NumeroUbicacion;
                lblInfoDestinationLocationType.Text = destination.TipoUbicacion;
                lblInfoDestinationLocationAdress.Text = destination.Domicilio;
                lblInfoDestinationLocationCity.Text = destination.Ciudad;
                lblInfoDestinationLocationZipCode.Text = destination.CP;
                lblInfoDestinationLocationState.Text = destination.Estado;
                lblInfoDestinationLocationCountry.Text = destination.Pais;

                hdnDestinationLocationId.Value = destination.IdUbicacion.ToString();
                hdnDestinationId.Value = destination.IdEntidad.ToString();
                hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
            }
            else
            {
                lblInfoDestinationEntityNumber.Text = string.Empty;
                lblInfoDestinationName.Text = string.Empty;
                txtDestinationLocation.Text = string.Empty;
                lblInfoDestinationLocationType.Text = string.Empty;
                lblInfoDestinationLocationAdress.Text = string.Empty;
                lblInfoDestinationLocationCity.Text = string.Empty;
                lblInfoDestinationLocationZipCode.Text = string.Empty;
                lblInfoDestinationLocationState.Text = string.Empty;
                lblInfoDestinationLocationCountry.Text = string.Empty;

                hdnDestinationLocationId.Value = string.Empty;
                hdnDestinationId.Value = string.Empty;
                hdnDestinationLocationNumber.Value = string.Empty;
            }
        }

        protected void Clean_Controls()
        {
            Session.Remove("tmpIdPurchaseInvoice");
            Session.Remove("tmpIdSupplier");
            Session.Remove("tmpIdCustomer");
            Session.Remove("Authorized");
            Session.Remove("tmpIdLocationSupplier");
            Session.Remove("tmpIdLocationCustomer");
            Session.Remove("tmpOrderException");
            Session.Remove("tmpCreateOrderSuccess");

            dlgCreateOrder.VisibleOnLoad = false;
            dlgCreatePrePacking.VisibleOnLoad = false;
            dlgUpdateInvoicesHTSCode.VisibleOnLoad = false;
            dlgCloseInvoiceWithoutUMT.VisibleOnLoad = false;
            dlgUpdateInvoicesTipoCambio.VisibleOnLoad = false;

            // Clean texts
            txtCarrierLocation.Text = string.Empty;
            txtContract.Text = string.Empty;
            txtControlNumber.Text = string.Empty;
            txtDeliveryNumber.Text = string.Empty;
            txtRefServicioAlmacen.Text = string.Empty;
            txteDocument.Text = string.Empty;
            txtCurrencyChange.Text = string.Empty;
            txtCurrencyFactor.Text = string.Empty;
            txtCustomerLocation.Text = string.Empty;
            txtDestinationLocation.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtTransitControl.Text = string.Empty;
            txtObservations.Text = string.Empty;
            txtOrder.Text = string.Empty;
            txtSupplierLocation.Text = string.Empty;
            txtAdvances.Text = Convert.ToDecimal(0).ToString("N4");
            txtSupplierLocation.Enabled = false;
            txteDocument.Text = string.Empty;
            txbNumeroAuditoria.Text = string.Empty;

            // Clean combos
            cmbBank.SelectedIndex = -1;
            cmbCurrency.SelectedIndex = -1;
            cmbIncoterm.SelectedIndex = -1;
            cmbPaymentTerms.SelectedIndex = -1;
            
            txtAutoCompBuyer.Clear();///CLIENTE - VENDEDOR
            txtAutoCompBuyer.Enabled(false);

            // Clean hidden fields
            hdnCarrierLocationId.Value = string.Empty;
            hdnCustomerId.Value = string.Empty;
            hdnCustomerLocationId.Value = string.Empty;
            hdnDestinationId.Value = string.Empty;
            hdnDestinationLocationId.Value = string.Empty;
            hdnOrderId.Value = string.Empty;
            hdnSupplierId.Value = string.Empty;
            hdnSupplierLocationId.Value = string.Empty;
            hdnInvoiceId.Value = string.Empty;
            hdnIdInvoiceForRedirect.Value = "-1";
            hdnInvoiceType.Value = string.Empty;

            // Clean info controls
            lblInfoCustomerEntityNumber.Text = string.Empty;
            lblInfoCustomerName.Text = string.Empty;
            lblInfoCustomerAdress.Text = string.Empty;
            lblInfoCustomerCity.Text = string.Empty;
            lblInfoCustomerZipCode.Text = string.Empty;
            lblInfoCustomerState.Text = string.Empty;
            lblInfoCustomerCountry.Text = string.Empty;
            lblInfoCustomerTaxId.Text = string.Empty;

            lblInfoCustomerLocationType.Text = string.Empty;
            lblInfoCustomerLocationAddress.Text = string.Empty;
            lblInfoCustomerLocationCity.Text = string.Empty;
            lblInfoCustomerLocationZipCode.Text = string.Empty;
            lblInfoCustomerLocationState.Text = string.Empty;
            lblInfoCustomerLocationCountry.Text = string.Empty;

            lblInfoSupplierEntityNumber.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            lblInfoSupplierAdress.Text = string.Empty;
            lblInfoSupplierCity.Text = string.Empty;
            lblInfoSupplierZipCode.Text = string.Empty;
            lblInfoSupplierState.Text = string.Empty;
            lblInfoSupplierCountry.Text = string.Empty;
            lblInfoSupplierTaxId.Text = string.Empty;

            lblInfoSupplierLocationType.Text = string.Empty;
            lblInfoSupplierLocationAddress.Text = string.Empty;
            lblInfoSupplierLocationCity.Text = string.Empty;
            lblInfoSupplierLocationZipCode.Text = string.Empty;
            lblInfoSupplierLocationState.Text = string.Empty;
            lblInfoSupplierLocationCountry.Text = string.Empty;

            lblInfoCarrierName.Text = string.Empty;
            lblInfoCarrierAdress.Text = string.Empty;
            lblInfoCarrierCity.Text = string.Empty;
            lblInfoCarrierState.Text = string.Empty;
            lblInfoCarrierCountry.Text = string.Empty;

            lblInfoDestinationEntityNumber.Text = string.Empty;
            lblInfoDestinationName.Text = string.Empty;
            lblInfoDestinationLocationType.Text = string.Empty;
            lblInfoDestinationLocationAdress.Text = string.Empty;
            lblInfoDestinationLocationCity.Text = string.Empty;
            lblInfoDestinationLocationZipCode.Text = string.Empty;
            lblInfoDestinationLocationState.Text = string.Empty;
            lblInfoDestinationLocationCountry.Text = string.Empty;

            // Clean messages labels
            lblHeaderMessages.Text = string.Empty;
            lblMessages.Text = string.Empty;
            lblExceptions.Text = string.Empty;

            // Clean buttons
            btnValidateSupplierLocation.Enabled = false;

            // Initializate controls
            btnMainx30.Visible = false;
            StatusIndicator = InvoiceStatusIndicator.Open;
            AuthorizationStatus = InvoiceAuthorizationStatus.NotSet;
            Deactivate_Controls(false);

            txtAutoBehalfCompany.Text = "";
            hdnIdCompanyShipper.Value = "";
            inpInfoBehalfName.Value = "";
            inpBehalfAddress.Value = "";
            inpInfoBehalfCity.Value = "";
            inpInfoBehalfState.Value = "";
            inpInfoBehalfCountry.Value = "";
            txtAutoDeliverTo.Text = ""; 
            hdnDeliverTo.Value = "";
            inpDeliverToName.Value = "";
            inpDeliverToAddress.Value = "";
            inpDeliverToCity.Value = "";
            inpDeliverToState.Value = "";
            inpDeliverToCountry.Value = "";

            inicializarHdnCarrierLocation();
            inicializarHdnCompanyShipLocation();
            inicializarHdnCostumerLocation();
            inicializarHdnDeliverLocation();
            inicializarHdnSupplierLocation();

            // Inicializar campos decimales
            txtPesoNetoTotal.Text = "0.0000";
            txtPesoBrutoTotal.Text = "0.0000";
            txtValorSeguros.Text = "0.0000";
            txtSeguros.Text = "0.0000";
            txtFlete.Text = "0.0000";
            txtEmbalajes.Text = "0.0000";
            txtOtros.Text = "0.0000";
            txtAdvances.Text = "0.0000";
            lblTotalMaterialesValor.Text = "0.0000";
            lblRetencionesTotales.Text = "0.0000";
            lblImpuestosTotales.Text = "0.0000";
            lblTotalFactorMonedaTotal.Text = "0.0000";
            lblTotalDolares.Text = "0.0000";

            //grids
            grdRetentions.DataSource = null;
            grdRetentions.DataBind();
            lstRelRetention = null;
        }

        protected void Deactivate_Controls(bool deactivate)
        {
            // Text boxes
            txtCarrierLocation.Enabled = !deactivate;
            txtContract.Enabled = !deactivate;
            txtControlNumber.Enabled = !deactivate;
            txtCurrencyChange.Enabled = !deactivate;
            txtCurrencyFactor.Enabled = !deactivate;
            txtCustomerLocation.Enabled = !deactivate;
            txtDestinationLocation.Enabled = !deactivate;
            txtInvoiceDate.Enabled = !deactivate;
            txtInvoiceNumber.Enabled = !deactivate;
            txteDocument.Enabled = !deactivate;
            txtAutoBehalfCompany.Enabled = !deactivate;
            txbNumeroAuditoria.Enabled = !deactivate;
            txtSerie.Enabled = !deactivate;
            txtObservations.Enabled = !deactivate;
            txtOrder.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            txtAdvances.Enabled = !deactivate;
            txtAutoDeliverTo.Enabled = !deactivate;
            txtDeliveryNumber.Enabled = !deactivate;
            txtRefServicioAlmacen.Enabled = !deactivate;

            rdbFiscalInvoice.Enabled = false;
            rdbTemporaryInvoice.Enabled = false;
            rdbFiscalInvoice.Enabled = false;

            // Combo boxes
            cmbBank.Enabled = !deactivate;
            cmbCurrency.Enabled = !deactivate;
            cmbIncoterm.Enabled = !deactivate;
            cmbPaymentTerms.Enabled = !deactivate;

            txtEstimatePayment.Enabled = !deactivate;
            CalendarEstimatePayment.Enabled = !deactivate;

            txtAutoCompBuyer.Enabled(!deactivate);///CLIENTE - VENDEDOR
            // Buttons
            btnAddRetention.Visible = !deactivate;
            tblAddRetentionControls.Visible = !deactivate;
            trRetentionMessage.Visible = !deactivate;
            btnAuthorize.Enabled = !deactivate;
            btnReject.Enabled = !deactivate;
            btnAuthorizeReject.Disabled = deactivate;
            btnValidateBank.Enabled = !deactivate;
            btnValidateCarrier.Enabled = !deactivate;
            btnValidateContract.Enabled = !deactivate;
            btnValidateCurrency.Enabled = !deactivate;
            btnValidateCustomerLocation.Enabled = !deactivate;
            btnValidateDestination.Enabled = !deactivate;
            btnValidateIncoterm.Enabled = !deactivate;
            btnValidateObservations.Enabled = !deactivate;
            btnValidateOrder.Enabled = !deactivate;
            btnValidatePayment.Enabled = !deactivate;
            btnValidateSupplierLocation.Enabled = !deactivate;
            btnAply.Enabled = !deactivate;

            chkState.Enabled = !deactivate;
            chkCity.Enabled = !deactivate;

            btnSendNotification.Enabled = deactivate;
            btnOpenSearchBank.Disabled = deactivate;
            btnOpenSearchCarrier.Disabled = deactivate;
            btnOpenSearchCurrency.Disabled = deactivate;
            btnOpenSearchCustomerLocation.Disabled = deactivate;
            btnOpenSearchIncoterm.Disabled = deactivate;
            btnOpenSearchOrder.Disabled = deactivate;
            btnOpenSearchPayment.Disabled = deactivate;
            btnOpenSearchSupplierLocation.Disabled = deactivate;
            btnSearchContract.Disabled = deactivate;
            btnSearchObservations.Disabled = deactivate;
            btnSearchDestinationLocation.Disabled = deactivate;

            // Date controls
            dteInvoice.Enabled = !deactivate;

            btnAddDetailsFromOrderDetails.Enabled = deactivate;
            btnSameInvoiceNew.Visible = !deactivate;
            btnAddNewItem.Enabled = deactivate;
            ButtonCancelInvoice.Enabled = !deactivate;
            btnEventManagement.Visible = !deactivate;

            if ((new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1346"))
                btnCarrierDocumentNew.Visible = !deactivate;
            else
                btnCarrierDocumentNew.Visible = false;

            if ((new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1347"))
                btnCarrierDocumentExist.Visible = !deactivate;
            else
                btnCarrierDocumentExist.Visible = false;

            isAutorized = true;

            isInvoiceClose = true;
            ddlInvoiceType.Enabled = !deactivate;
            ckbSameAsCustomer.Enabled = !deactivate;
            grdRetentions.Columns[3].Visible = !deactivate;
            grdRetentions.Columns[4].Visible = !deactivate;

            if ((!SCM && !(new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1091")) ||
                ((SCM) && !(new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1093")))
            {
                // Combo boxes
                txtAutoCompBuyer.Enabled(false);//CLIENTE - VENDEDOR
                cmbPaymentTerms.Enabled = false;
                txtEstimatePayment.Enabled = false;
                CalendarEstimatePayment.Enabled = false;
                cmbIncoterm.Enabled = false;
                cmbCurrency.Enabled = false;

                txtCurrencyChange.Enabled = false;
                txtCurrencyFactor.Enabled = false;

                btnOpenSearchCurrency.Disabled = true;
                btnOpenSearchPayment.Disabled = true;
                btnOpenSearchIncoterm.Disabled = true;
            }

            btnCopyInvoice.Visible = false;
            btnFirmarFactura.Visible = false;

            //Se activa solo cuando la compara esta abierta
            btnEditSupplierLocation.Enabled = !deactivate;

            //Se activa solo cuando la compara esta abierta
            btnEditCompanyShipperLocation.Enabled = !deactivate;

            //Se activa solo cuando la compara esta abierta
            btnEditCarrierLocation.Enabled = !deactivate;
        }
    }
}
