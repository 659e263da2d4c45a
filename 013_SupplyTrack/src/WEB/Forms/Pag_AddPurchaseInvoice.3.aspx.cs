using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.Web.Controls;
#endif
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
#if false
using SupplyTrack.Web.Tools;
#endif
using SupplyTrack.BLL;
using System.Collections.Generic;
using System.Data;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Contents.Misc.Document;
using Brimelor.Shared.Contents.Misc.Document.Container;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using System.Collections;



namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {

        #region "Metodos"


        #region "LLENADO Y BUSCA COMBOS"


        public void ShowPlace(int idPais, int idEstado, int idCiudad)
        {

            DataView dw;
            string cnEmpire = ApplicationSettings.ConnectionString;
            string selectedCountryId = this.dropCountry.SelectedValue;

            dw = clsCatalogos.ConsultaCatalogo(cnEmpire, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dw.Sort = " nombre asc ";
            LlenarCombo(dropCountry, dw, "Nombre", "IdCatalogo", true);


            if (dropCountry.Items.FindByValue(Request.Params[this.postEventArgumentID]) != null)
            {
                dropCountry.SelectedValue = Request.Params[this.postEventArgumentID];
            }

            if (dropCountry.SelectedValue != selectedCountryId)
            {
                LlenarComboEstado(int.Parse(dropCountry.SelectedValue), -1);
                if (idEstado > 0)
                {
                    if (dropState.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropState.SelectedValue = idEstado.ToString();
                        if (idCiudad > 0)
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else
                            {
                                dropCity.SelectedValue = "-1";
                            }
                        }
                        else
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else
                            {
                                dropCity.SelectedValue = "-1";
                            }
                        }
                    }
                }
                else
                {
                    if (dropState.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropState.SelectedValue = idEstado.ToString();
                        if (idCiudad > 0)
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else
                            {
                                dropCity.SelectedValue = "-1";
                            }
                        }
                        else
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else
                            {
                                dropCity.SelectedValue = "-1";
                            }
                        }
                    }
                    else
                    {
                        dropState.SelectedValue = "-1";
                    }
                }
            }
        }
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();

                if (AgregarItem)
                {
                    ListItem itm = new ListItem("(---)", "-1");
                    if (dv.Count == 0) itm.Text = LocRM.GetString("NoRegistros");
                    cbo.Items.Insert(0, itm);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
            }
        }
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            try
            {
                if (idPais == -1)
                {
                    dropState.Items.Clear();
                }
                else
                {
                    DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dw.Sort = " Nombre asc ";
                    LlenarCombo(dropState, dw, "Nombre", "IdCatalogo", true);
                    dropState.SelectedValue = idEstado.ToString();
                    LlenarComboCiudad(idEstado, -1);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
            }
        }
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            try
            {
                if (idEstado == -1)
                {
                    dropCity.Items.Clear();
                }
                else
                {
                    DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dw.Sort = " Nombre asc ";
                    LlenarCombo(dropCity, dw, "Nombre", "IdCatalogo", true);
                    dropCity.SelectedValue = idCiudad.ToString();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
            }
        }
        protected void dropCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dropCity.Items.Clear();
                LlenarComboEstado(int.Parse(dropCountry.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException ex)
            {
            }
        }

        protected void dropState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException ex)
            {
            }
        }

        protected void hdnCompanyChange_event(object sender, EventArgs e)
        {
            EntidadBLL entidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            IList<Entidad> lstEntidad = new List<Entidad>();

            UbicacionFinder ufinder = new UbicacionFinder();
            ufinder.IdUbicacion = Int32.Parse(hdnIdCompanyShipper.Value);

            UbicacionBLL locationBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            IList<Ubicacion> lstUbicacion;
            lstUbicacion = locationBLL.Select(ufinder);

            EntidadFinder finder =
            new EntidadFinder();
            finder.IdEntidad = lstUbicacion[0].IdEntidad;
            try
            {
                lstEntidad = entidadBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
            if (lstEntidad.Count == 1) permisosEditLocation(2, lstEntidad[0].IsDummy);

            dlgInvoiceTemplate.VisibleOnLoad = false;
        }

        public void inicializarHdnSupplierLocation()
        {
            hdnEmisorRazonSocial.Value = string.Empty;
            hdnEmisorTaxId.Value = string.Empty;
            hdnEmisorStreet.Value = string.Empty;
            hdnEmisorExtNumber.Value = string.Empty;
            hdnEmisorIntNumber.Value = string.Empty;
            hdnEmisorNeighborhood.Value = string.Empty;
            hdnEmisorIdPais.Value = "-1";
            hdnEmisorIdEstado.Value = "-1";
            hdnEmisorEstado.Value = string.Empty;
            hdnEmisorIdCiudad.Value = "-1";
            hdnEmisorCiudad.Value = string.Empty;
            hdnEmisorCodigoPostal.Value = string.Empty;
            btnEditSupplierLocation.Visible = false;
            udpGeneral.Update();
        }
        public void inicializarHdnCostumerLocation()
        {
            hdnReceptorRazonSocial.Value = string.Empty;
            hdnReceptorTaxId.Value = string.Empty;
            hdnReceptorStreet.Value = string.Empty;
            hdnReceptorExtNumber.Value = string.Empty;
            hdnReceptorIntNumber.Value = string.Empty;
            hdnReceptorNeighborhood.Value = string.Empty;
            hdnReceptorIdPais.Value = "-1";
            hdnReceptorIdEstado.Value = "-1";
            hdnReceptorEstado.Value = string.Empty;
            hdnReceptorIdCiudad.Value = "-1";
            hdnReceptorCiudad.Value = string.Empty;
            hdnReceptorCodigoPostal.Value = string.Empty;
        }
        public void inicializarHdnCompanyShipLocation()
        {
            hdnCompanyShipperRazonSocial.Value = string.Empty;
            hdnCompanyShipperTaxId.Value = string.Empty;
            hdnCompanyShipperStreet.Value = string.Empty;
            hdnCompanyShipperExtNumber.Value = string.Empty;
            hdnCompanyShipperIntNumber.Value = string.Empty;
            hdnCompanyShipperNeighborhood.Value = string.Empty;
            hdnCompanyShipperIdPais.Value = "-1";
            hdnCompanyShipperIdEstado.Value = "-1";
            hdnCompanyShipperEstado.Value = string.Empty;
            hdnCompanyShipperIdCiudad.Value = "-1";
            hdnCompanyShipperCiudad.Value = string.Empty;
            hdnCompanyShipperCodigoPostal.Value = string.Empty;
            btnEditCompanyShipperLocation.Style.Add("display", "none");
            udpGeneral.Update();
            
        }
        public void inicializarHdnDeliverLocation()
        {
            hdnDeliverToRazonSocial.Value = string.Empty;
            hdnDeliverToTaxId.Value = string.Empty;
            hdnDeliverToStreet.Value = string.Empty;
            hdnDeliverToExtNumber.Value = string.Empty;
            hdnDeliverToIntNumber.Value = string.Empty;
            hdnDeliverToNeighborhood.Value = string.Empty;
            hdnDeliverToIdPais.Value = "-1";
            hdnDeliverToIdEstado.Value = "-1";
            hdnCompanyShipperEstado.Value = string.Empty;
            hdnDeliverToIdCiudad.Value = "-1";
            hdnCompanyShipperCiudad.Value = string.Empty;
            hdnDeliverToCodigoPostal.Value = string.Empty;
        }
        public void inicializarHdnCarrierLocation()
        {
            hdnCarrierRazonSocial.Value = string.Empty;
            hdnCarrierTaxId.Value = string.Empty;
            hdnCarrierDireccion.Value = string.Empty;
            hdnCarrierIdPais.Value = "-1";
            hdnCarrierIdEstado.Value = "-1";
            hdnCarrierEstado.Value = string.Empty;
            hdnCarrierIdCiudad.Value = "-1";
            hdnCarrierCiudad.Value = string.Empty;
            hdnCarrierCodigoPostal.Value = string.Empty;
            DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dw.Sort = " nombre asc ";
            LlenarCombo(dropCountry, dw, "Nombre", "IdCatalogo", true);
            btnEditCarrierLocation.Visible = false;
            udpGeneral.Update();


        }
        #endregion

        public void permisosEditLocation(int entidad,bool isdummy)
        {
            switch (entidad)
            {
                case (int)Enums.EntidadComplemento.SupplierLocation:
                    if (((!String.IsNullOrEmpty(hdnSupplierLocationId.Value) && hdnSupplierLocationId.Value != null && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1674") && isdummy) || (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1675") && !String.IsNullOrEmpty(this.hdnSupplierLocationId.Value) && this.hdnSupplierLocationId.Value != null)))                        
                    {
                        btnEditSupplierLocation.Visible = true;
                    }
                    else btnEditSupplierLocation.Visible = false;
                    break;
                case (int)Enums.EntidadComplemento.CompanyShipperLocation:
                    if (((!String.IsNullOrEmpty(hdnIdCompanyShipper.Value) && hdnIdCompanyShipper.Value != null && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1674") && isdummy) || (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1675") && !String.IsNullOrEmpty(this.hdnIdCompanyShipper.Value) && this.hdnIdCompanyShipper.Value != null)))                    
                    {
                        btnEditCompanyShipperLocation.Style.Add("display", "");
                    }
                    else btnEditCompanyShipperLocation.Style.Add("display", "none");
                    break;
               
                case (int)Enums.EntidadComplemento.CarrierLocation:
                    if (((!String.IsNullOrEmpty(hdnCarrierLocationNumber.Value) && hdnCarrierLocationNumber.Value != null && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1674") && isdummy) || (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1675") && !String.IsNullOrEmpty(this.hdnCarrierLocationNumber.Value) && this.hdnCarrierLocationNumber.Value != null)))                        


                    {
                        btnEditCarrierLocation.Visible = true;
                    }
                    else btnEditCarrierLocation.Visible = false;
                    break;
            }
            udpGeneral.Update();
        }

        protected void Show_Supplier(Factura factura, Entidad entidad, Ubicacion supplier)
        {
            if (factura != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
                Catalogo pais = new Catalogo();
                Catalogo estado = new Catalogo();
                Catalogo ciudad = new Catalogo();
                pais = objCatalogoBLL.Select(factura.EmisorIdPais.Value);

                if (factura.EmisorIdEstado.HasValue)
                {
                    estado = objCatalogoBLL.Select(factura.EmisorIdEstado.Value);
                }
                if (factura.EmisorIdCiudad.HasValue)
                {
                    ciudad = objCatalogoBLL.Select(factura.EmisorIdCiudad.Value);
                }

                lblInfoSupplierEntityNumber.Text = entidad.NumeroEntidad;
                lblInfoSupplierName.Text = factura.EmisorRazonSocial;
                lblInfoSupplierAdress.Text = factura.EmisorStreet + ' ' + factura.EmisorExtNumber + ' ' + factura.EmisorIntNumber + ' ' + factura.EmisorNeighborhood;
                lblInfoSupplierCity.Text = factura.EmisorCiudad != null ? factura.EmisorCiudad : ciudad.Nombre;
                lblInfoSupplierZipCode.Text = factura.EmisorCodigoPostal;
                lblInfoSupplierState.Text = factura.EmisorEstado != null ? factura.EmisorEstado : estado.Nombre;
                lblInfoSupplierCountry.Text = pais.Nombre;
                lblInfoSupplierTaxId.Text = factura.EmisorTaxId;


                txtSupplierLocation.Text = supplier.NumeroUbicacion;
                lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                lblInfoSupplierLocationAddress.Text = factura.EmisorStreet + ' ' + factura.EmisorExtNumber + ' ' + factura.EmisorIntNumber + ' ' + factura.EmisorNeighborhood;
                lblInfoSupplierLocationCity.Text = factura.EmisorCiudad != null ? factura.EmisorCiudad : ciudad.Nombre;
                lblInfoSupplierLocationZipCode.Text = factura.EmisorCodigoPostal;
                lblInfoSupplierLocationState.Text = factura.EmisorEstado != null ? factura.EmisorEstado : estado.Nombre;
                lblInfoSupplierLocationCountry.Text = pais.Nombre;
                hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                hdnSupplierId.Value = supplier.IdEntidad.ToString();
                hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                hdnEmisorRazonSocial.Value = factura.EmisorRazonSocial;
                hdnEmisorTaxId.Value = factura.EmisorTaxId;
                hdnEmisorStreet.Value = factura.EmisorStreet;
                hdnEmisorExtNumber.Value = factura.EmisorExtNumber;
                hdnEmisorIntNumber.Value = factura.EmisorIntNumber;
                hdnEmisorNeighborhood.Value = factura.EmisorNeighborhood;
                hdnEmisorIdPais.Value = factura.EmisorIdPais.ToString();
                hdnEmisorIdEstado.Value = factura.EmisorIdEstado.ToString();
                hdnEmisorEstado.Value = !String.IsNullOrEmpty(factura.EmisorEstado) ? factura.EmisorEstado.ToString() : "";
                hdnEmisorIdCiudad.Value = factura.EmisorIdCiudad.ToString();
                hdnEmisorCiudad.Value = !String.IsNullOrEmpty(factura.EmisorCiudad) ? factura.EmisorCiudad.ToString() : "";
                hdnEmisorCodigoPostal.Value = factura.EmisorCodigoPostal;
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
                inicializarHdnSupplierLocation();
            }
            permisosEditLocation((int)Enums.EntidadComplemento.SupplierLocation,entidad.IsDummy);
        }

        protected void Show_Carrier(Factura factura, Transportista carrier)
        {
            if (factura != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
                Catalogo pais = new Catalogo();
                Catalogo estado = new Catalogo();
                Catalogo ciudad = new Catalogo();
                if (factura.CarrierPais.HasValue)
                {
                    pais = objCatalogoBLL.Select(factura.CarrierPais.Value);
                }
                if (factura.CarrierEstado.HasValue)
                {
                    estado = objCatalogoBLL.Select(factura.CarrierEstado.Value);
                }
                if (factura.CarrierCiudad.HasValue)
                {
                    ciudad = objCatalogoBLL.Select(factura.CarrierCiudad.Value);
                }

                hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;

                lblInfoCarrierName.Text = factura.CarrierRazonSocial != null ? factura.CarrierRazonSocial : "";
                lblInfoCarrierAdress.Text = factura.CarrierDireccion != null ? factura.CarrierDireccion : "";
                lblInfoCarrierCity.Text = factura.CarrierCiudadNombre != null ? factura.CarrierCiudadNombre : ciudad.Nombre;
                lblInfoCarrierZipCode.Text = factura.CarrierCodigoPostal != null ? factura.CarrierCodigoPostal : "";
                lblInfoCarrierState.Text = factura.CarrierEstadoNombre != null ? factura.CarrierEstadoNombre : estado.Nombre;
                lblInfoCarrierCountry.Text = pais.Nombre;

                hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;
                hdnCarrierRazonSocial.Value = factura.CarrierRazonSocial != null ? factura.CarrierRazonSocial : "";
                hdnCarrierTaxId.Value = factura.CarrierTaxId;
                hdnCarrierDireccion.Value = factura.CarrierDireccion != null ? factura.CarrierDireccion : "";
                hdnCarrierIdPais.Value = factura.CarrierPais.HasValue ? factura.CarrierPais.ToString() : "" ;
                hdnCarrierIdEstado.Value = factura.CarrierEstado.HasValue ? factura.CarrierEstado.ToString() : "";
                hdnCarrierEstado.Value = factura.CarrierEstadoNombre != null ? factura.CarrierEstadoNombre : "";
                hdnCarrierIdCiudad.Value = factura.CarrierCiudad.HasValue ? factura.CarrierCiudad.ToString() : "";
                hdnCarrierCiudad.Value = factura.CarrierCiudadNombre != null ? factura.CarrierCiudadNombre : "";
                hdnCarrierCodigoPostal.Value = factura.CarrierCodigoPostal != null ? factura.CarrierCodigoPostal : "";

                EntidadFinder entityFinder =
                    new EntidadFinder();
                entityFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                entityFinder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());

                TransportistaBLL carrierBLL = new TransportistaBLL(SupplyTrackPage.getLoginInfo());
                IList<Transportista> lstShipper = new List<Transportista>();

                if (Request.QueryString["IdPedMultilocation"] != null)
                {
                    FacturaBLL invoiceBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    entityFinder.IdCompania = invoiceBLL.GetMultiLocationEntityIdCompany(Int32.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
                }

                try
                {
                    lstShipper = carrierBLL.Select(entityFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                }
                if (lstShipper.Count == 1) permisosEditLocation((int)Enums.EntidadComplemento.CarrierLocation, lstShipper[0].IsDummy);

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
                permisosEditLocation((int)Enums.EntidadComplemento.CarrierLocation, false);
                inicializarHdnCarrierLocation();   
            }
        }
        public void mostrarCamposDireccionSeparados(bool bandera)
        {
            trEditarDireccion.Visible = !bandera;
            trEditarStreet.Visible = bandera;
            trEditarExtNumber.Visible = bandera;
            trEditarIntNumber.Visible = bandera;
            trEditarNeighborhood.Visible = bandera;

            if (bandera)
                dlgEditLocationInfo.Height = 380;
            else
                dlgEditLocationInfo.Height = 240;
        }
        public void AttachFiles(DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            AttachedFileBLL fileBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());

            AttachmentTypeBLL attach = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeFinder ffinder = new AttachmentTypeFinder();

            ffinder.Key = fileType;
            AttachmentType tp = attach.SelectAttachmentTypeByKey(ffinder);
            bool puedeAdjuntar = true;
            puedeAdjuntar = fileBLL.CanAttachFile(doc, idDoc, tp.IdAttachmentType, fileName);
            if (fileData.Length <= 2097152)
            {
                if (puedeAdjuntar)
                {
                    fileBLL.AttachFile(doc, idDoc, tp, fileData, string.Empty, fileName, "application/pdf");
                }
            }

        }
        public void Show_CompanyShipper(int IdCompanyShipper)
        {

            if (IdCompanyShipper > 0)
            {
                EntidadBLL companyShipperBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder cscFinder = new EntidadFinder() { IdEntidad = IdCompanyShipper };

                IList<Entidad> clCompanyShipper = companyShipperBLL.SelectByIdUbicacion(cscFinder);

                if (clCompanyShipper.Count > 0)
                {
                    txtAutoBehalfCompany.Text = clCompanyShipper[0].NumeroEntidad + " / " + clCompanyShipper[0].RazonSocial;
                    hdnIdCompanyShipper.Value = clCompanyShipper[0].IdEntidad.ToString();
                    inpInfoBehalfName.Value = clCompanyShipper[0].RazonSocial;
                    inpBehalfAddress.Value = clCompanyShipper[0].Street + ' ' + clCompanyShipper[0].ExtNumber + ' ' + clCompanyShipper[0].IntNumber + ' ' + clCompanyShipper[0].Neighborhood;
                    inpInfoBehalfCity.Value = clCompanyShipper[0].Ciudad + " " + clCompanyShipper[0].CP;
                    inpInfoBehalfState.Value = clCompanyShipper[0].Estado;
                    inpInfoBehalfCountry.Value = clCompanyShipper[0].Pais;
                    hdnCompanyShipperRazonSocial.Value = clCompanyShipper[0].RazonSocial;
                    hdnCompanyShipperTaxId.Value = clCompanyShipper[0].RFC;
                    hdnCompanyShipperIdPais.Value = clCompanyShipper[0].IdPais.ToString();
                    hdnCompanyShipperIdEstado.Value = clCompanyShipper[0].IdEstado.ToString();
                    hdnCompanyShipperEstado.Value = clCompanyShipper[0].Estado;
                    hdnCompanyShipperIdCiudad.Value = clCompanyShipper[0].IdCiudad.ToString();
                    hdnCompanyShipperCiudad.Value = clCompanyShipper[0].Ciudad;
                    hdnCompanyShipperCodigoPostal.Value = clCompanyShipper[0].CP;

                    hdnCompanyShipperStreet.Value = clCompanyShipper[0].Street;
                    hdnCompanyShipperExtNumber.Value = clCompanyShipper[0].ExtNumber;
                    hdnCompanyShipperIntNumber.Value = clCompanyShipper[0].IntNumber;
                    hdnCompanyShipperNeighborhood.Value = clCompanyShipper[0].Neighborhood;
                }
            }
            else
            {
                txtAutoBehalfCompany.Text = string.Empty;
                hdnIdCompanyShipper.Value = "-1";
                inpInfoBehalfName.Value = string.Empty;
                inpBehalfAddress.Value = string.Empty;
                inpInfoBehalfCity.Value = string.Empty;
                inpInfoBehalfState.Value = string.Empty;
                inpInfoBehalfCountry.Value = string.Empty;
                hdnCompanyShipperRazonSocial.Value = string.Empty;
                hdnCompanyShipperTaxId.Value = string.Empty;
                hdnCompanyShipperIdPais.Value = "-1";
                hdnCompanyShipperIdEstado.Value = "-1";
                hdnCompanyShipperEstado.Value = string.Empty;
                hdnCompanyShipperIdCiudad.Value = "-1";
                hdnCompanyShipperCiudad.Value = string.Empty;
                hdnCompanyShipperCodigoPostal.Value = string.Empty;
                hdnCompanyShipperStreet.Value = string.Empty;
                hdnCompanyShipperExtNumber.Value = string.Empty;
                hdnCompanyShipperIntNumber.Value = string.Empty;
                hdnCompanyShipperNeighborhood.Value = string.Empty;
            }
        }
        public void Show_DeliverTo(int IdDeliverTo)
        {

            if (IdDeliverTo > 0)
            {
                EntidadBLL companyShipperBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder cscFinder = new EntidadFinder() { IdEntidad = IdDeliverTo };

                IList<Entidad> clCompanyShipper = companyShipperBLL.SelectByIdUbicacion(cscFinder);

                if (clCompanyShipper.Count > 0)
                {
                    txtAutoDeliverTo.Text = clCompanyShipper[0].NumeroEntidad + " / " + clCompanyShipper[0].RazonSocial;
                    hdnDeliverTo.Value = clCompanyShipper[0].IdEntidad.ToString();
                    inpDeliverToName.Value = clCompanyShipper[0].RazonSocial;
                    inpDeliverToAddress.Value = clCompanyShipper[0].Street + ' ' + clCompanyShipper[0].ExtNumber + ' ' + clCompanyShipper[0].IntNumber + ' ' + clCompanyShipper[0].Neighborhood;
                    inpDeliverToCity.Value = clCompanyShipper[0].Ciudad + " " + clCompanyShipper[0].CP;
                    inpDeliverToState.Value = clCompanyShipper[0].Estado;
                    inpDeliverToCountry.Value = clCompanyShipper[0].Pais;
                    hdnCompanyShipperRazonSocial.Value = clCompanyShipper[0].RazonSocial;
                    hdnCompanyShipperTaxId.Value = clCompanyShipper[0].RFC;
                    hdnCompanyShipperIdPais.Value = clCompanyShipper[0].IdPais.ToString();
                    hdnCompanyShipperIdEstado.Value = clCompanyShipper[0].IdEstado.ToString();
                    hdnCompanyShipperEstado.Value = clCompanyShipper[0].Estado;
                    hdnCompanyShipperIdCiudad.Value = clCompanyShipper[0].IdCiudad.ToString();
                    hdnCompanyShipperCiudad.Value = clCompanyShipper[0].Ciudad;
                    hdnCompanyShipperCodigoPostal.Value = clCompanyShipper[0].CP;


                    hdnCompanyShipperStreet.Value = clCompanyShipper[0].Street;
                    hdnCompanyShipperExtNumber.Value = clCompanyShipper[0].ExtNumber;
                    hdnCompanyShipperIntNumber.Value = clCompanyShipper[0].IntNumber;
                    hdnCompanyShipperNeighborhood.Value = clCompanyShipper[0].Neighborhood;
                }
            }
            else
            {
                txtAutoDeliverTo.Text = string.Empty;
                hdnDeliverTo.Value = "-1";
                inpDeliverToName.Value = string.Empty;
                inpDeliverToAddress.Value = string.Empty;
                inpDeliverToCity.Value = string.Empty;
                inpDeliverToState.Value = string.Empty;
                inpDeliverToCountry.Value = string.Empty;
                hdnCompanyShipperRazonSocial.Value = string.Empty;
                hdnCompanyShipperTaxId.Value = string.Empty;
                hdnCompanyShipperIdPais.Value = "-1";
                hdnCompanyShipperIdEstado.Value = "-1";
                hdnCompanyShipperEstado.Value = string.Empty;
                hdnCompanyShipperIdCiudad.Value = "-1";
                hdnCompanyShipperCiudad.Value = string.Empty;
                hdnCompanyShipperCodigoPostal.Value = string.Empty;
                hdnCompanyShipperStreet.Value = string.Empty;
                hdnCompanyShipperExtNumber.Value = string.Empty;
                hdnCompanyShipperIntNumber.Value = string.Empty;
                hdnCompanyShipperNeighborhood.Value = string.Empty;
            }
        }

    }
        #endregion







}
