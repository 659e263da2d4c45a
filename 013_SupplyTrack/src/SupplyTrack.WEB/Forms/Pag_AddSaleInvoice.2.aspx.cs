/*
 * Loads a sale invoice's parties and totals into the page, and clears them when there is no
 * invoice. Each Show_ method takes the party data stored on the Factura, or an entity looked up by
 * id. It resolves country, state and city ids to names through CatalogoBLL. It then writes the
 * values into display labels and into matching hidden fields, which go back with the form on the
 * next postback. When given null or a non-positive id, it blanks those controls instead. Together
 * with the carrier and location checks, these methods call permisosEditLocation to set edit rights
 * from the entity's IsDummy flag. CargaTotales formats the invoice amounts and labels each expense
 * with the currency picked in cmbCurrency on the invoice date.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections;
using System.Data;

using Brimelor.Framework.Web.Reporting;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using IBatisNet.DataMapper;
using BrimelorD.Logic.TimbradoHandlers;
using BrimelorD.Logic.OrderHandlers;
using BrimelorD.Logic.InventoryHandlers;
using BrimelorD.Logic.ReleaseRequestHandler;
using BrimelorD.Logic.CaseHandlers;
using edtFTPnetExt;
using BrimelorD.Logic.AlertHandlers;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

using XmlV2XmlNameSpace = BrimelorD.Logic.XmlHandlers.Version2;
using XmlV2Class = BrimelorD.Logic.XmlHandlers.Version2.XmlClass;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.SqlServer.Dts.Runtime;


#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region ENUM

        /// <summary>
        /// Zero-based indexes into grdPurchaseInvoiceItems.Columns, used by casting to int (as in
        /// Show_Customer). Each value must match the position of the column in the grid, or the
        /// wrong column is shown or hidden.
        /// </summary>
        private enum grdPurchaseInvoiceItemsColumns
        {
            Hazmat = 0,
            Exception = 1,
            IdOrders = 2,
            IdFactura = 3,
            IdDetalleFactura = 4,
            Item = 5,
            ReferenceNumber = 6,
            Order = 7,
            eDocument = 8,
            ReleaseRequest = 9,
            Fraccion = 10,
            USFraccion = 11,
            CantidadUMT = 12,
            UMT = 13,
            NumeroParteCompania = 14,
            Descripcion = 15,
            DescripcionEN = 16,
            TotalWeight = 17,
            NetWeight = 18,
            CantidadUMP = 19,
            UMP = 20,
            CantidadUMC = 21,
            UMC = 22,
            Impuesto = 23,
            PrecioUnitario = 24,
            Importe = 25,
            ValorAgregadoUnitario = 26,
            Total = 27,
            PaisOrigen = 28,
            CategoriaItem = 29,
            Notes = 30,
            EditMode = 31,
            DeleteMode = 32,
            See = 33,
            BlockPTG = 34,
            BodyChkSelect = 35,
            CommentBlock = 36,
            MultiDeleteMode = 37,

        }

        /// <summary>
        /// Invoice state with explicit integer values 0, 1 and 2.
        /// </summary>
        protected enum InvoiceStatusIndicator
        {
            Open = 0,
            Closed = 1,
            Canceled = 2

        }

        /// <summary>
        /// Authorization outcome of an invoice, with explicit values 0 (not set), 1 and 2.
        /// </summary>
        protected enum InvoiceAuthorizationStatus
        {
            NotSet = 0,
            Authorized = 1,
            Rejected = 2

        }
        #endregion

        private decimal quantity = 0.0M;
        private decimal unitaryPrice = 0.0M;
        private decimal amount = 0.0M;
        private decimal taxes = 0.0M;
        private decimal totalG = 0.0M;
        private decimal totalEstimated = 0.0M;
        private string ligadoAEmbarque = string.Empty;

        /// <summary>
        /// Fills the carrier section from the carrier data stored on the invoice, plus the number
        /// and id of the carrier entity. When factura is non-null, carrier is dereferenced straight
        /// away, so both must be supplied together. A null factura clears the section and removes
        /// carrier edit rights.
        /// </summary>
        protected void Show_Carrier(Objects.Factura factura, Objects.Transportista carrier)
        {

            if (factura != null)
            {
                CatalogoBLL Catalogobll = new CatalogoBLL(getLoginInfo());

                Catalogo Country = new Catalogo();
                Catalogo State = new Catalogo();
                Catalogo City = new Catalogo();

                // A catalog row is fetched only for ids that have a value. Otherwise the empty
                // Catalogo stays in place and its Nombre is used as the fallback name.
                if (factura.CarrierPais.HasValue)
                {
                    Country = Catalogobll.Select(factura.CarrierPais.Value);
                }


                if (factura.CarrierEstado.HasValue)
                {
                    State = Catalogobll.Select(factura.CarrierEstado.Value);
                }


                if (factura.CarrierCiudad.HasValue)
                {
                    City = Catalogobll.Select(factura.CarrierCiudad.Value);
                }

               

               
                hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;

                lblInfoCarrierName.Text = factura.CarrierRazonSocial;
                
                lblInfoCarrierAdress.Text = factura.CarrierDireccion;
                // The as String check is only a null test. A stored name wins even when empty:
                // CarrierCiudadNombre "" with CarrierCiudad 5 shows a blank city, not the catalog
                // name for id 5.
                lblInfoCarrierCity.Text = (factura.CarrierCiudadNombre as String != null) ? factura.CarrierCiudadNombre : City.Nombre;
                lblInfoCarrierZipCode.Text = factura.CarrierCodigoPostal;
                lblInfoCarrierState.Text = (factura.CarrierEstadoNombre as String != null) ? factura.CarrierEstadoNombre : State.Nombre;
                // Country has no stored-name fallback. It is always the catalog name, which is
                // empty when CarrierPais has no value.
                lblInfoCarrierCountry.Text = Country.Nombre;

                hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;

                hdnCarrierRazonSocial.Value = factura.CarrierRazonSocial;
                hdnCarrierTaxId.Value = factura.CarrierTaxId;
                hdnCarrierDireccion.Value = factura.CarrierDireccion;
                // ToString on a nullable int yields an empty string when there is no value, so the
                // hidden id is blank rather than "0".
                hdnCarrierIdPais.Value = factura.CarrierPais.ToString();
                hdnCarrierIdEstado.Value = factura.CarrierEstado.ToString();
                hdnCarrierEstado.Value = factura.CarrierEstadoNombre;
                hdnCarrierIdCiudad.Value = factura.CarrierCiudad.ToString();
                hdnCarrierCiudad.Value = factura.CarrierCiudadNombre;
                hdnCarrierCodigoPostal.Value = factura.CarrierCodigoPostal;




                // Looks the carrier up again by its entity number, to decide whether location
                // fields may be edited.
                TransportistaBLL transportistaBLL = new TransportistaBLL(getLoginInfo());
                EntidadFinder ef = new EntidadFinder();
                ef.NumeroEntidad = txtCarrierLocation.Text.Trim();
                // Session["IdCompania"] must exist and hold an integer; otherwise ToString or
                // int.Parse throws.
                ef.IdCompania = int.Parse(Session["IdCompania"].ToString());

                // For a multilocation request, the company is replaced by the one FacturaBLL
                // resolves from the query-string id and IdInvoice. That query value must parse as
                // an integer.
                if (Request.QueryString["IdPedMultilocation"] != null)
                {
                    FacturaBLL bll = new FacturaBLL(getLoginInfo());
                    ef.IdCompania = bll.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
                }

                IList<Transportista> transportistaList = new List<Transportista>();

                // A validation failure is shown in lblExceptions and the list stays empty. Because
                // of that, the permission call below is skipped.
                try
                {
                    transportistaList = transportistaBLL.Select(ef);
                }
                catch (Exceptions.SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Edit rights change only on exactly one match. With zero or several carriers
                // found, this branch leaves permissions as they were.
                if (transportistaList.Count == 1)
                    permisosEditLocation(3,transportistaList[0].IsDummy);

                // Only the populated branch calls udpGeneral.Update; the cleared branch does not.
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
                // inicializarHdnCarrierLocation is left to reset the carrier hidden fields set in
                // the branch above, which this branch does not blank itself.
                inicializarHdnCarrierLocation();
                

                // The first argument is 3 for the carrier and 1 in Show_Customer and
                // Show_Supplier. False is passed because no entity is loaded.
                permisosEditLocation(3, false);
            }
        }

        /// <summary>
        /// Fills the customer (receptor) section from the receptor data stored on the invoice, the
        /// customer entity and its location. entidad and customer must be non-null whenever factura
        /// is.
        /// </summary>
        protected void Show_Customer(Objects.Factura factura, Objects.Entidad entidad, Objects.Ubicacion customer)
        {
            if (factura != null)
            {
                CatalogoBLL Catalogobll = new CatalogoBLL(getLoginInfo());

                Catalogo Country = new Catalogo();
                Catalogo State = new Catalogo();
                Catalogo City = new Catalogo();

                // A missing id becomes 0, and 0 skips the catalog lookup. A stored id of 0 is
                // therefore treated the same as no id.
                int idPais = (factura.ReceptorIdPais.HasValue) ? factura.ReceptorIdPais.Value : 0;
                int idEstado = (factura.ReceptorIdEstado.HasValue) ? factura.ReceptorIdEstado.Value : 0;
                int idCiudad = (factura.ReceptorIdCiudad.HasValue) ? factura.ReceptorIdCiudad.Value : 0;


                if (idPais != 0)
                {
                    Country = Catalogobll.Select(idPais);
                }

                if (idEstado != 0)
                {
                    State = Catalogobll.Select(idEstado);
                }


                if (idCiudad != 0)
                {
                    City = Catalogobll.Select(idCiudad);
                }

                lblInfoCustomerEntityNumber.Text = entidad.NumeroEntidad;

                lblInfoCustomerName.Text = factura.ReceptorRazonSocial;
                // The four address parts are joined with single spaces. Null parts add nothing, so
                // a missing interior number leaves a double space, e.g. "Main 12  Centro".
                lblInfoCustomerAdress.Text = factura.ReceptorStreet + " " + factura.ReceptorExtNumber + " " + factura.ReceptorIntNumber + " " + factura.ReceptorNeighborhood;
                // Stored city name first, catalog name when it is null; the same rule applies to
                // state below.
                lblInfoCustomerCity.Text = (factura.ReceptorCiudad as String != null) ? factura.ReceptorCiudad : City.Nombre; ;
                lblInfoCustomerZipCode.Text = factura.ReceptorCodigoPostal;
                lblInfoCustomerState.Text = (factura.ReceptorEstado as String != null) ? factura.ReceptorEstado : State.Nombre;
                lblInfoCustomerCountry.Text = Country.Nombre;
                lblInfoCustomerTaxId.Text = factura.ReceptorTaxId;

                hdnReceptorRazonSocial.Value = factura.ReceptorRazonSocial;
                hdnReceptorTaxId.Value = factura.ReceptorTaxId;
                hdnReceptorIdPais.Value = factura.ReceptorIdPais.ToString();
                hdnReceptorIdEstado.Value = factura.ReceptorIdEstado.ToString();
                hdnReceptorEstado.Value = factura.ReceptorEstado;
                hdnReceptorIdCiudad.Value = factura.ReceptorIdCiudad.ToString();
                hdnReceptorCiudad.Value = factura.ReceptorCiudad;
                hdnReceptorCodigoPostal.Value = factura.ReceptorCodigoPostal;
                
                hdnReceptorStreet.Value = factura.ReceptorStreet;
                hdnReceptorExtNumber.Value = factura.ReceptorExtNumber;
                hdnReceptorIntNumber.Value = factura.ReceptorIntNumber;
                hdnReceptorNeighborhood.Value = factura.ReceptorNeighborhood;

                // The location section reuses the receptor address from the invoice, not address
                // fields of the location object. Only the number and type come from customer.
                txtCustomerLocation.Text = customer.NumeroUbicacion;

                lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                lblInfoCustomerLocationAddress.Text = factura.ReceptorStreet + " " + factura.ReceptorExtNumber + " " + factura.ReceptorIntNumber + " " + factura.ReceptorNeighborhood;
                lblInfoCustomerLocationCity.Text = (factura.ReceptorCiudad as String != null) ? factura.ReceptorCiudad : City.Nombre; 
                lblInfoCustomerLocationZipCode.Text = factura.ReceptorCodigoPostal;
                lblInfoCustomerLocationState.Text = (factura.ReceptorEstado as String != null) ? factura.ReceptorEstado : State.Nombre; 
                lblInfoCustomerLocationCountry.Text = Country.Nombre;
                // One flag drives both the bank table and its label.
                tblBank.Visible = lblBank.Visible = customer.Bank;



                // Ids are taken from the location object, while the entity number label above
                // comes from entidad.
                hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                hdnCustomerId.Value = customer.IdEntidad.ToString();
                hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;

                // The PTG block column, the selection column and both buttons are shown only when
                // the entity emits CTM and the user has role "1529". Nothing here hides them
                // otherwise, so they keep their earlier visibility.
                if (entidad.EmitsCTM && new SecurityBLL(getLoginInfo()).IsInRole("1529"))
                {
                    grdPurchaseInvoiceItems.Columns[(int)grdPurchaseInvoiceItemsColumns.BlockPTG].Visible = true;
                    grdPurchaseInvoiceItems.Columns[(int)grdPurchaseInvoiceItemsColumns.BodyChkSelect].Visible = true;
                    btnBlockPTG.Visible = true;
                    btnUnblockPTG.Visible = true;
                }

                // The customer's dummy flag decides whether its location data can be edited.
                permisosEditLocation(1, entidad.IsDummy);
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

                // The receptor hidden fields set in the populated branch are handed to
                // inicializarHdnCostumerLocation, instead of being blanked one by one here.
                inicializarHdnCostumerLocation();

                permisosEditLocation(1, false);
            }
        }

        /// <summary>
        /// True shows the four separate address rows (street, exterior and interior number,
        /// neighborhood) and hides the single address row; false does the reverse.
        /// </summary>
        public void mostrarCamposDireccionSeparados(bool bandera)
        {
            trEditarDireccion.Visible = !bandera;
            trEditarStreet.Visible = bandera;
            trEditarExtNumber.Visible = bandera;
            trEditarIntNumber.Visible = bandera;
            trEditarNeighborhood.Visible = bandera;

            // The dialog is made taller, 320 against 240, to fit four rows instead of one.
            if (bandera)
                dlgEditLocationInfo.Height = 320;
            else
                dlgEditLocationInfo.Height = 240;
        }


        /// <summary>
        /// Resolves the attachment type from the fileType key, asks AttachedFileBLL whether this
        /// file name may be added to the document, and stores it only if allowed and not over
        /// 2097152 bytes (2 × 1024 × 1024). A file of 2097152 bytes is stored; one of 2097153 bytes
        /// is skipped with no message. The content type is always passed as "application/pdf",
        /// whatever fileType is.
        /// </summary>
        public void AttachFiles(DocumentGeneralType doc, Int32 idDoc, string fileType, byte[] fileData, string fileName)
        {
            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder atf = new AttachmentTypeFinder();
            atf.Key = fileType;
            AttachmentType att = attachmentTypeBLL.SelectAttachmentTypeByKey(atf);
            // The initial true is always replaced by the result of CanAttachFile, which runs even
            // for files that will be rejected for size.
            bool canAttachFile = true;
            canAttachFile = attachedFileBLL.CanAttachFile(doc, idDoc, att.IdAttachmentType, fileName);

            //Maximo permitido 2MG
            if (!(fileData.Length > 2097152))
            {
                if (canAttachFile)
                {
                    attachedFileBLL.AttachFile(doc, idDoc, att, fileData, string.Empty, fileName, "application/pdf");
                }
            }
        }

        #region "Funciones..."
        /// <summary>
        /// For a positive id, loads the entity through SelectByIdUbicacion and copies the first row
        /// into the "on behalf of" display inputs and hidden fields. If no row comes back, every
        /// field keeps its current value. A zero or negative id clears the section.
        /// </summary>
        public void Show_CompanyShipper(int IdCompanyShipper)
        {
            if (IdCompanyShipper > 0)
            {
                EntidadBLL bll = new EntidadBLL(getLoginInfo());
                EntidadFinder finder = new EntidadFinder() { IdEntidad = IdCompanyShipper };
                IList<Entidad> ent = bll.SelectByIdUbicacion(finder);
                if (ent.Count > 0)
                {
                    // The text box shows "number / company name", while the id goes into its own
                    // hidden field.
                    txtAutoBehalfCompany.Text = ent[0].NumeroEntidad + " / " + ent[0].RazonSocial;
                    hdnIdCompanyShipper.Value = ent[0].IdEntidad.ToString();
                    inpInfoBehalfName.Value = ent[0].RazonSocial;
                    // Street is a string, so each ' ' char is appended as text, giving the four
                    // parts separated by single spaces.
                    inpBehalfAddress.Value = ent[0].Street + ' ' + ent[0].ExtNumber + ' ' + ent[0].IntNumber + ' ' + ent[0].Neighborhood;
                    // City and postal code share one display input, e.g. "Monterrey 64000".
                    inpInfoBehalfCity.Value = ent[0].Ciudad + " " + ent[0].CP;
                    inpInfoBehalfState.Value = ent[0].Estado;
                    inpInfoBehalfCountry.Value = ent[0].Pais;
                    hdnCompanyShipperRazonSocial.Value = ent[0].RazonSocial;
                    hdnCompanyShipperTaxId.Value = ent[0].RFC;
                    hdnCompanyShipperIdPais.Value = ent[0].IdPais.ToString();
                    hdnCompanyShipperIdEstado.Value = ent[0].IdEstado.ToString();
                    hdnCompanyShipperEstado.Value = ent[0].Estado;
                    hdnCompanyShipperIdCiudad.Value = ent[0].IdCiudad.ToString();
                    hdnCompanyShipperCiudad.Value = ent[0].Ciudad;
                    hdnCompanyShipperCodigoPostal.Value = ent[0].CP;
                    hdnCompanyShipperStreet.Value = ent[0].Street;
                    hdnCompanyShipperExtNumber.Value = ent[0].ExtNumber;
                    hdnCompanyShipperIntNumber.Value = ent[0].IntNumber;
                    hdnCompanyShipperNeighborhood.Value = ent[0].Neighborhood;
                }
            }
            else
            {
                txtAutoBehalfCompany.Text = string.Empty;
                // Id fields are reset to "-1" rather than empty, unlike the text fields.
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

        /// <summary>
        /// Same pattern as Show_CompanyShipper, for the deliver-to entity. A positive id with no
        /// row found leaves the fields unchanged, and a zero or negative id clears them, with "-1"
        /// in the id fields.
        /// </summary>
        public void Show_DeliverTo(int IdDeliverTo)
        {
            if (IdDeliverTo > 0)
            {
                EntidadBLL bll = new EntidadBLL(getLoginInfo());
                EntidadFinder finder = new EntidadFinder() { IdEntidad = IdDeliverTo };
                IList<Entidad> ent = bll.SelectByIdUbicacion(finder);
                if (ent.Count > 0)
                {
                    txtDeliverTo.Text = ent[0].NumeroEntidad + " / " + ent[0].RazonSocial;
                    hdnDeliverTo.Value = ent[0].IdEntidad.ToString();
                    inpInfoDeliverToName.Value = ent[0].RazonSocial;
                    inpDeliverToAddress.Value = ent[0].Street + ' ' + ent[0].ExtNumber + ' ' + ent[0].IntNumber + ' ' + ent[0].Neighborhood;
                    // City and postal code are combined here as well, e.g. "Laredo 78040".
                    inpDeliverToCity.Value = ent[0].Ciudad + " " + ent[0].CP;
                    inpDeliverToState.Value = ent[0].Estado;
                    inpDeliverToCountry.Value = ent[0].Pais;
                    hdnDeliverToRazonSocial.Value = ent[0].RazonSocial;
                    hdnDeliverToTaxId.Value = ent[0].RFC;
                    hdnDeliverToIdPais.Value = ent[0].IdPais.ToString();
                    hdnDeliverToIdEstado.Value = ent[0].IdEstado.ToString();
                    hdnDeliverToEstado.Value = ent[0].Estado;
                    hdnDeliverToIdCiudad.Value = ent[0].IdCiudad.ToString();
                    hdnDeliverToCiudad.Value = ent[0].Ciudad;
                    hdnDeliverToCodigoPostal.Value = ent[0].CP;
                    hdnDeliverToStreet.Value = ent[0].Street;
                    hdnDeliverToExtNumber.Value = ent[0].ExtNumber;
                    hdnDeliverToIntNumber.Value = ent[0].IntNumber;
                    hdnDeliverToNeighborhood.Value = ent[0].Neighborhood;
                }
            }
            else
            {
                txtDeliverTo.Text = string.Empty;
                // The deliver-to id is reset to "-1", matching the other cleared id fields.
                hdnDeliverTo.Value = "-1";
                inpInfoDeliverToName.Value = string.Empty;
                inpDeliverToAddress.Value = string.Empty;
                inpDeliverToCity.Value = string.Empty;
                inpDeliverToState.Value = string.Empty;
                inpDeliverToCountry.Value = string.Empty;
                hdnDeliverToRazonSocial.Value = string.Empty;
                hdnDeliverToTaxId.Value = string.Empty;
                hdnDeliverToIdPais.Value = "-1";
                hdnDeliverToIdEstado.Value = "-1";
                hdnDeliverToEstado.Value = string.Empty;
                hdnDeliverToIdCiudad.Value = "-1";
                hdnDeliverToCiudad.Value = string.Empty;
                hdnDeliverToCodigoPostal.Value = string.Empty;
                hdnDeliverToStreet.Value = string.Empty;
                hdnDeliverToExtNumber.Value = string.Empty;
                hdnDeliverToIntNumber.Value = string.Empty;
                hdnDeliverToNeighborhood.Value = string.Empty;
            }
        }

        /// <summary>
        /// Fills the supplier (emisor) section from the emisor data stored on the invoice, the
        /// supplier entity and its location. It then enables location validation and sets the
        /// invoice-number validator for the location's country. A null factura clears the section
        /// and disables the seller autocomplete.
        /// </summary>
        private void Show_Supplier(Objects.Factura factura, Objects.Entidad entidad, Objects.Ubicacion customer)
        {
            if (factura != null)
            {
                CatalogoBLL Catalogobll = new CatalogoBLL(getLoginInfo());

                Catalogo Country = new Catalogo();
                Catalogo State = new Catalogo();
                Catalogo City = new Catalogo();

                // As in Show_Customer, a null id becomes 0 and 0 skips the catalog lookup.
                int idPais = (factura.EmisorIdPais.HasValue) ? factura.EmisorIdPais.Value : 0;
                int idEstado = (factura.EmisorIdEstado.HasValue) ? factura.EmisorIdEstado.Value : 0;
                int idCiudad = (factura.EmisorIdCiudad.HasValue) ? factura.EmisorIdCiudad.Value : 0;


                if (idPais != 0)
                {
                    Country = Catalogobll.Select(idPais);
                }

                if (idEstado != 0)
                {
                    State = Catalogobll.Select(idEstado);
                }


                if (idCiudad != 0)
                {
                    City = Catalogobll.Select(idCiudad);
                }

                lblInfoSupplierEntityNumber.Text = entidad.NumeroEntidad;
                lblInfoSupplierName.Text = factura.EmisorRazonSocial;
                // The address is joined with single spaces, so missing parts leave extra spaces.
                lblInfoSupplierAdress.Text = factura.EmisorStreet + " " +
                                             factura.EmisorExtNumber + " " +
                                             factura.EmisorIntNumber + " " +
                                             factura.EmisorNeighborhood;

                lblInfoSupplierCity.Text = (factura.EmisorCiudad as String != null) ? factura.EmisorCiudad : City.Nombre; 
                lblInfoSupplierZipCode.Text = factura.EmisorCodigoPostal;
                lblInfoSupplierState.Text = (factura.EmisorEstado as String != null) ? factura.EmisorEstado : State.Nombre; 
                lblInfoSupplierCountry.Text = Country.Nombre;
                lblInfoSupplierTaxId.Text = factura.EmisorTaxId;
                // Only the location number and type come from customer; the location address
                // repeats the emisor address from the invoice.
                txtSupplierLocation.Text = customer.NumeroUbicacion;
                lblInfoSupplierLocationType.Text = customer.TipoUbicacion;
                lblInfoSupplierLocationAddress.Text = factura.EmisorStreet + " " +
                                                      factura.EmisorExtNumber + " " +
                                                      factura.EmisorIntNumber + " " +
                                                      factura.EmisorNeighborhood;

                lblInfoSupplierLocationCity.Text = (factura.EmisorCiudad as String != null) ? factura.EmisorCiudad : City.Nombre;
                lblInfoSupplierLocationZipCode.Text = factura.EmisorCodigoPostal;
                lblInfoSupplierLocationState.Text = (factura.EmisorEstado as String != null) ? factura.EmisorEstado : State.Nombre; 
                lblInfoSupplierLocationCountry.Text = Country.Nombre;


                hdnSupplierLocationId.Value = customer.IdUbicacion.ToString();
                hdnSupplierId.Value = customer.IdEntidad.ToString();
                // The location box and its validate button are switched on only here. The cleared
                // branch does not switch them off.
                txtSupplierLocation.Enabled = true;
                hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                btnValidateSupplierLocation.Enabled = true;

                // Seteando los hiddens
                hdnEmisorRazonSocial.Value = factura.EmisorRazonSocial;
                hdnEmisorTaxId.Value = factura.EmisorTaxId;
                hdnEmisorIdPais.Value = factura.EmisorIdPais.ToString();
                hdnEmisorIdEstado.Value = factura.EmisorIdEstado.ToString();
                hdnEmisorEstado.Value = factura.EmisorEstado;
                hdnEmisorIdCiudad.Value = factura.EmisorIdCiudad.ToString();
                hdnEmisorCiudad.Value = factura.EmisorCiudad;
                hdnEmisorCodigoPostal.Value = factura.EmisorCodigoPostal;
                hdnEmisorStreet.Value = factura.EmisorStreet;
                hdnEmisorExtNumber.Value = factura.EmisorExtNumber;
                hdnEmisorIntNumber.Value = factura.EmisorIntNumber;
                hdnEmisorNeighborhood.Value = factura.EmisorNeighborhood;

                // AddFilterToAC runs after the supplier hidden fields are set.
                AddFilterToAC();

                // The revInvoiceNumber validator is enabled according to FacturaBLL's answer for
                // this country. When IdPais is 0 or less, the validator keeps whatever state it
                // had.
                if (customer.IdPais > 0)
                {
                    FacturaBLL dbf = new FacturaBLL(getLoginInfo());
                    bool isValidFormat = dbf.ValidNumberInvoice(customer.IdPais);
                    this.revInvoiceNumber.Enabled = isValidFormat;
                }

                // Supplier edit rights come from the entity's dummy flag, with the same first
                // argument 1 as the customer.
                permisosEditLocation(1, entidad.IsDummy);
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
                // Dropping this session key with the rest of the supplier state means no supplier
                // id is left over from an earlier selection.
                Session.Remove("tmpSalesIdSupplier");

                // On this control, Enabled is called as a method with false, not set as a
                // property.
                txtAutoCompSeller.Enabled(false);
            }
        }

        /// <summary>
        /// Writes the invoice's totals, weights and expenses into the page with format "N4". That
        /// format gives four decimals with group separators for the current culture, e.g. 1234.5
        /// shows as "1,234.5000" in en-US. A null invoice changes nothing.
        /// </summary>
        public void CargaTotales(Objects.Factura objfactura)
        {
            if (objfactura != null)
            {
                //Se agrega impresión en Dólares
                lblImpuestosTotales.Text = objfactura.Impuestos.ToString("N4");
                lblRetencionesTotales.Text = objfactura.Retenciones.ToString("N4");
                // Representa lo que se ha pagado por adelantado
                txtAdvances.Text = objfactura.Anticipos.ToString("N4");
                lblTotalDolares.Text = objfactura.ValorDolar.ToString("N4");
                lblTotalFactorMonedaTotal.Text = objfactura.Total.ToString("N4");
                txtPesoBrutoTotal.Text = objfactura.TotalGrossWeight.ToString("N4");
                txtPesoNetoTotal.Text = objfactura.TotalNetWeight.ToString("N4");

                //CALCULO DE GASTOS
                txtSeguros.Text = objfactura.Seguros.ToString("N4");
                txtFlete.Text = objfactura.Fletes.ToString("N4");
                txtEmbalajes.Text = objfactura.Embalajes.ToString("N4");
                txtOtros.Text = objfactura.OtrosIncrementables.ToString("N4");
                txtValorSeguros.Text = objfactura.ValorSeguros.ToString("N4");

                //Obtener la moneda seleccionada en el control 
                int idCurrency = int.Parse(cmbCurrency.SelectedValue);

                LoginInfo LI = getLoginInfo();
                CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(LI);
                CatCurrency catCurrency = new CatCurrency();

                DateTime currencyDate;
                // If reading the invoice date throws, today's date is used. The rate lookup then
                // uses the current date, not the invoice date.
                try
                {
                    currencyDate = dteInvoice.SelectedDate;
                }
                catch
                {
                    currencyDate = DateTime.Now;
                }


                // The currency is looked up for that id on that date, and its ISO code labels
                // every expense field below.
                catCurrency = catCurrencyBLL.SelectCurrency(idCurrency, currencyDate);

                //Habilitar la moneda de cada  GASTO
                lblMonedaSeguros.Text = catCurrency.CodigoISO3;
                lblMonedaEmbalajes.Text = catCurrency.CodigoISO3;
                lblMonedaOtros.Text = catCurrency.CodigoISO3;
                lblMonedaFlete.Text = catCurrency.CodigoISO3;
                lblMonedaValorSeguros.Text = catCurrency.CodigoISO3;
            }
        }

        /// <summary>
        /// Parses with decimal.TryParse in the current culture and returns 0 for null, empty or
        /// unparsable text. For example, "12.5" returns 12.5 and "abc" returns 0, so a real zero
        /// can't be told apart from bad input.
        /// </summary>
        public decimal ConvertToDecimal(string campo)
        {

            decimal Convertido = 0;

            bool esDecimal = decimal.TryParse(campo, out Convertido);
            return Convertido;
        }
        #endregion


        /// <summary>
        /// Being static, this value is shared by every instance of the page in the application
        /// domain, not kept per request or per user.
        /// </summary>
        private static Boolean ConfigPaking = false;

    }
}
