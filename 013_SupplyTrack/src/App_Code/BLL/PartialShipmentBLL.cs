/*
 * Partial-shipment business logic: most members create a new PartialShipmentDAL and return its
 * result unchanged, while the rest build outbound XML. Fill_TripOPTIMA gathers several sources
 * into a trip: the shipment, its USA shipment, catalog, entity and setting lookups,
 * Fill_Mercancias lines and get_Trailers containers. SentToOPTIMA serializes that trip, wraps it
 * in a SOAP envelope with a settings token, posts it through CallWebServices and reads
 * SendTripFileResult. get_Trailers stores a container-count flag in the moreTwo field, which
 * SentToOPTIMA reads afterwards on the same instance. GenerateXMLELLETEC assembles a Data document
 * from GetAppInfo, GetITNHeader and GetInvoiceDetail, each switching fields on the ELLETEC flag,
 * and ValidateFielsdXML checks those sources for missing values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ServiceModel.Web;
using System.IO;
using System.Text;
using System.Xml;
using System.ServiceModel;
using System.Web.Services;
using System.Security;
using System.Security.Permissions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for PartialShipmentBLL
    /// </summary>
    public class PartialShipmentBLL : GenericBLL<SupplyTrack.Objects.PartialShipment, SupplyTrack.DAL.PartialShipmentDAL, int, SupplyTrack.Objects.PartialShipment>
    {

        #region Variables locales
        private SupplyTrack.DAL.PartialShipmentDAL objPartialShipmentDAL = new SupplyTrack.DAL.PartialShipmentDAL();
        //*Flag para saber si existé mas de 2 contenedores
        private bool moreTwo = false;
        #endregion

        #region Constructor
        /// <summary>
        /// The LoginInfo goes only to the base constructor; every other BLL created in this class
        /// is built from the inherited li rather than from this parameter directly.
        /// </summary>
        public PartialShipmentBLL(SupplyTrack.Objects.LoginInfo li): base(li)
        { }
        #endregion

        /// <summary>
        /// Like most forwarding members here, it builds a fresh PartialShipmentDAL per call and
        /// returns its answer unchanged; no Map is assigned on it, whereas
        /// ExisteRelacionDetalleFacturaPartialShipmentDetail and UpdateShipmentCustomBroker set Map
        /// from the inherited mapper first.
        /// </summary>
        internal bool ExistsPartialShipment(SupplyTrack.Objects.PartialShipment objPartialShipment)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.ExistsPartialShipment(objPartialShipment);
        }


        /// <summary>
        /// Hands the whole PartialShipment object to the DAL, so the caller must fill whichever of
        /// its properties the DAL update reads; nothing is validated in this layer and nothing is
        /// returned.
        /// </summary>
        internal void UpdateITNStatus(SupplyTrack.Objects.PartialShipment objPartialShipment)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            objPartialShipmentDAL.UpdateITNStatus(objPartialShipment);
        }


        /// <summary>
        /// Internal, so only code in the same assembly can reach it; the shipment found for the
        /// invoice number comes back exactly as the DAL returns it, including when no row matches.
        /// </summary>
        internal SupplyTrack.Objects.PartialShipment SelectShipmentByInvoiceNumber(string invoiceNumber)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SelectShipmentByInvoiceNumber(invoiceNumber);
        }


        /// <summary>
        /// Same pass-through as the invoice lookup, keyed by the reference string; the parameter is
        /// forwarded unchanged, so no trimming or normalising happens in this layer.
        /// </summary>
        internal SupplyTrack.Objects.PartialShipment SelectShipmentByEntryNumber(string reference)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SelectShipmentByEntryNumber(reference);
        }

        /// <summary>
        /// No precondition is checked here; the comment on IsShipmentRelatedToAPedimento states
        /// that a shipment tied to a pedimento must not be deleted, so callers need to make that
        /// check before calling this.
        /// </summary>
        public void DeletePartialShipment(SupplyTrack.Objects.PartialShipment objPartialShipment)
        {
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            partialShipmentDAL.DeletePartialShipment(objPartialShipment);
        }

        /// <summary>
        /// Selecciona el conteo de Embarques por Prepedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public int SelectCountPartialShipmentByIdPedimento(int IdPrepedimento)
        {
            // The DAL's integer is returned without adjustment and with no caching in this layer.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new SupplyTrack.DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SelectCountPartialShipmentByIdPedimento(IdPrepedimento);
        }


        /// <summary>
        /// Search for PartialShipment
        /// </summary>
        /// <returns>IList<PartialShipment></returns>
        public IList<SupplyTrack.Objects.PartialShipment> SearchPartialShipments(SupplyTrack.Objects.PartialShipment partialShipmentOBJ)
        {
            // The PartialShipment acts as the search filter and goes to the DAL untouched; the
            // list returned is whatever the DAL builds from the properties it reads.
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            return partialShipmentDAL.SearchPartialShipments(partialShipmentOBJ);
        }

        /// <returns>IList<Pedimento></returns>
        public IList<SupplyTrack.Objects.Pedimento> SearchPedimentosForPartialShipmentsReport(int idPartialShipment)
        {
            // Looks up the pedimentos used by the partial shipments report for one shipment id;
            // SearchPedimentosForPartialShipment near the end is the non-report variant.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SearchPedimentosForPartialShipmentsReport(idPartialShipment);
        }

        /// <summary>
        /// Edita el numero de pedimento del embarque
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        public void EditEntryNumberFromShipment(int IdPartialShipment)
        {
            // The DAL receives nothing but the shipment id; no new entry number value is passed in
            // from this layer.
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            partialShipmentDAL.EditEntryNumberFromShipment(IdPartialShipment);
        }


        /// <summary>
        /// Valida si el embarque está modulado
        /// </summary>
        /// <param name="idPartialShipment"></param>
        /// <returns>true: está modulado</returns>
        public bool IsShipmentModulated(int idPartialShipment) {
            // Returns the DAL's true or false answer for whether the shipment is modulated, with
            // no further logic in this layer.
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            return partialShipmentDAL.IsShipmentModulated(idPartialShipment);
        }

        /// <summary>
        /// Valida si el embarque está relacionado a algun Pedimento
        ///   * Si tiene relacion con un pedimento NO se puede eliminar el embarque
        /// </summary>
        /// <param name="idPartialShipment"></param>
        /// <returns></returns>
        public bool IsShipmentRelatedToAPedimento(int idPartialShipment) {
            // A true result is the signal that blocks deleting the shipment; DeletePartialShipment
            // itself does not call this.
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            return partialShipmentDAL.IsShipmentRelatedToAPedimento(idPartialShipment);
        }

        /// <summary>
        /// Libera Embarques para Traficos x Factura
        /// </summary>
        /// <param name="partialShipment">Embarque</param>
        public void LiberarMercanciaFacturas(SupplyTrack.Objects.PartialShipment partialShipment)
        {
            // Releases goods per invoice through the DAL; unlike LiberarMercanciaEmbarques, no
            // PartialShipmentModulated object is created afterwards.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            objPartialShipmentDAL.LiberarMercanciaFacturas(partialShipment);
        }

        /// <summary>
        /// Libera Embarques para Traficos x Embarque
        /// </summary>
        /// <param name="partialShipment">Embarque</param>
        public void LiberarMercanciaEmbarques(SupplyTrack.Objects.PartialShipment partialShipment)
        {
            // The DAL release runs first; the event object below is only created after that call
            // returns without throwing.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            objPartialShipmentDAL.LiberarMercanciaEmbarques(partialShipment);

            // The event object's only touched members are the IdPartialShipment setter and Dispose
            // at the end of the using block, so anything it does has to happen in one of those
            // two.
            using (SupplyTrack.Events.PartialShipmentModulated partialShipmentModulated = new SupplyTrack.Events.PartialShipmentModulated()) {
                partialShipmentModulated.IdPartialShipment = partialShipment.IdPartialShipment;
            }
        }

        /// <summary>
        /// Llenar los datos del Trip de optima
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        /// <returns></returns>
        public trip Fill_TripOPTIMA(int IdPartialShipment)
        {
            // Created outside the try so it can be returned after it; when the shipment exists but
            // usaShipment is null, the trip comes back with only trailer1 and trailer2 set.
            trip objTrip = new trip();

            try
            {
                //Obtenemos el SCAC Code del parámetro
                SettingsBLL settingsWS = new SettingsBLL(this.li);
                Nullable<int> SCACCode;
                SCACCode = default(Nullable<int>);
                // The preparer SCAC setting is read for the login's company; if it yields no
                // value, SCACCode.Value below throws InvalidOperationException, which the catch
                // logs and rethrows.
                SCACCode = settingsWS.SelectPreparedSCAC(this.li.IdCompany);

                //Obtener el Shipment
                SupplyTrack.Objects.PartialShipment shipment = new SupplyTrack.Objects.PartialShipment();
                // Uses the Select inherited from GenericBLL, keyed by the same id that is used for
                // the USA shipment, merchandise and trailer lookups.
                shipment = this.Select(IdPartialShipment);

                //Entidad Business Logic
                SupplyTrack.BLL.EntidadBLL EntidBLL = new SupplyTrack.BLL.EntidadBLL(this.li);

                //Entidad finder
                SupplyTrack.Objects.Entidad entidad = new Objects.Entidad();
                SupplyTrack.Objects.EntidadFinder entidadFinder = new SupplyTrack.Objects.EntidadFinder();

                //Obtener la instancia del shipment usa
                SupplyTrack.BLL.USAShipmentBLL USAShipBLL = new SupplyTrack.BLL.USAShipmentBLL(this.li);
                SupplyTrack.Objects.USAShipment usaShipment = new SupplyTrack.Objects.USAShipment();
                // The USA shipment record is found by the partial shipment id; it supplies the
                // arrival date, both ports, the invoice type and the consignee for the trip.
                usaShipment = USAShipBLL.SelectUSAShipmentByIdShipment(IdPartialShipment);

                //Variable catalago local
                SupplyTrack.BLL.CatalogoBLL CatalogoBLL = new SupplyTrack.BLL.CatalogoBLL(this.li);

                // Both records are required to fill the trip body; if either lookup returns null
                // this whole block is skipped.
                if (shipment != null && usaShipment != null)
                {
                    // IdTransportista is nullable; .Value throws when it has no value, sending
                    // control to the catch before any trip field is set.
                    entidadFinder.IdEntidad = shipment.IdTransportista.Value;
                    objTrip.preparerSCAC = SCACCode.Value;

                    entidad = EntidBLL.SelectScacCode(entidadFinder);
                    // The carrier SCAC comes from the entity that SelectScacCode returns for the
                    // carrier id placed in the finder.
                    objTrip.carrierSCAC = entidad.ScacCode;

                    // ShipmentNumber is nullable: ToString on a Nullable<int> without a value
                    // gives an empty string, whereas the .Value.ToString calls further down throw
                    // instead.
                    objTrip.tripNumber = shipment.ShipmentNumber.ToString();

                    //*Fecha Arribo
                    if (usaShipment.ArrivalDate.HasValue)
                    {
                        // Formatting to ddMMyyyy and parsing back with the invariant culture drops
                        // the time of day, and the value is then written as eight digits, year
                        // first; without an ArrivalDate the field stays unset.
                        string conFecha = usaShipment.ArrivalDate.Value.ToString("ddMMyyyy");
                        DateTime resulFecha = DateTime.ParseExact(conFecha, "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                        objTrip.arrivalDate = resulFecha.ToString("yyyyMMdd");
                    }

                    //*Port Arrival
                    SupplyTrack.BLL.CountryPortCodeBLL countryPortCodeBLL = new SupplyTrack.BLL.CountryPortCodeBLL(this.li);
                    SupplyTrack.Objects.CountryPortCode countryPortCode = new SupplyTrack.Objects.CountryPortCode();
                    // The arrival port catalog row is looked up by IdPortArrivalCode; its Code
                    // becomes arrivalPort and its IdCity leads to the country on the following
                    // lines.
                    countryPortCode = countryPortCodeBLL.Select(usaShipment.IdPortArrivalCode);

                    //LLenamos el objeto con el pais
                    objTrip.arrivalPort = countryPortCode.Code;

                    SupplyTrack.Objects.Catalogo catalogo = new Objects.Catalogo();
                    // The arrival country is taken from StringVar1 of the catalog entry for the
                    // port's city, not from a separate country id.
                    catalogo = CatalogoBLL.Select(countryPortCode.IdCity);
                    objTrip.arrivalcountry = catalogo.StringVar1;
                    
                    //Invoice Type
                    SupplyTrack.BLL.InvoiceTypeBLL invoiceTypeBLL = new SupplyTrack.BLL.InvoiceTypeBLL(this.li);
                    string invoiceType = string.Empty;
                    // The invoice type text is fetched as a string for IdInvoiceType and copied
                    // into the trip as is.
                    invoiceType = invoiceTypeBLL.SelectInvoiceTypeById(usaShipment.IdInvoiceType);
                    objTrip.invoiceType = invoiceType;

                    objTrip.shipment = new shipment();

                    // Compra selects the control number source: with Compra the ITN is used,
                    // falling back to the shipment number when the ITN is empty, and entry stays
                    // unset; otherwise the entry number record is used.
                    if (shipment.Compra)
                    { //Si es ITN
                        objTrip.shipment = new shipment();
                        // When the ITN is empty and ShipmentNumber has no value, .Value throws and
                        // the catch logs and rethrows.
                        objTrip.shipment.controlNumber = string.IsNullOrEmpty(shipment.ITN) ? shipment.ShipmentNumber.Value.ToString() : shipment.ITN; ;
                    }
                    else {

                        //Entry Type
                        SupplyTrack.BLL.EntryTypeBLL entryTypeBLL = new SupplyTrack.BLL.EntryTypeBLL(this.li);
                        SupplyTrack.BLL.EntryNumberBLL entryNumberBLL = new SupplyTrack.BLL.EntryNumberBLL(this.li);
                        SupplyTrack.Objects.clsEntryNumber entryNumber = new SupplyTrack.Objects.clsEntryNumber();
                        // Looks up the entry number record by IdEntryNumber; the two assignments
                        // after it both tolerate a null record.
                        entryNumber = entryNumberBLL.Select(shipment.IdEntryNumber);
                        //*Control Number
                        objTrip.shipment.controlNumber = entryNumber != null && !string.IsNullOrEmpty(entryNumber.EntryNumber) ? entryNumber.EntryNumber : shipment.ShipmentNumber.Value.ToString();
                        // controlNumber above falls back to the shipment number when the record or
                        // its EntryNumber is missing, while entry gets an empty string only when
                        // the record itself is null, so a record with a null EntryNumber leaves
                        // entry null.
                        objTrip.shipment.entry = entryNumber != null ? entryNumber.EntryNumber : "";
                    }

                    //*Port Lading
                    SupplyTrack.BLL.LadingPortBLL ladingPortBLL = new SupplyTrack.BLL.LadingPortBLL(this.li);
                    // -1 marks no lookup result; only a positive port id is copied, so zero or a
                    // negative value leaves portOfLading at its default.
                    int ladingPort = -1;
                    ladingPort = ladingPortBLL.SelectLadingPortById(usaShipment.IdPortLading);

                    //LLenamos el objeto con el pais
                    if (ladingPort > 0)
                        objTrip.shipment.portOfLading = ladingPort;

                    catalogo = new Objects.Catalogo();
                    // Country of origin uses StringVar3 of the catalog entry for the shipment's
                    // IdCountry, whereas the arrival country used StringVar1; a null catalog
                    // result leaves the field unset.
                    catalogo = CatalogoBLL.Select(shipment.IdCountry);
                    if (catalogo != null)
                        objTrip.shipment.CountryOfOrigin = catalogo.StringVar3;


                    //*Shipment Reference Number
                    objTrip.shipment.referenceNumber = shipment.ShipmentNumber.ToString();

                    // The shipper object is always created; with Compra it stays empty, otherwise
                    // it is filled from the company entity found by IdCompania.
                    objTrip.shipment.shipper = new shipper();
                    //*Datos shipper
                    if (shipment.Compra)
                    {
                    }
                    else
                    {
                        EntidBLL = new SupplyTrack.BLL.EntidadBLL(this.li);
                        entidadFinder = new SupplyTrack.Objects.EntidadFinder();
                        entidad = new SupplyTrack.Objects.Entidad();
                        entidadFinder.IdEntidad = shipment.IdCompania;
                        // FirstOrDefault yields null when no entity matches, and the next line
                        // then throws into the catch.
                        entidad = EntidBLL.Select(entidadFinder).FirstOrDefault();

                        objTrip.shipment.shipper.name = entidad.RazonSocial;
                        objTrip.shipment.shipper.address = entidad.Dir1;

                        catalogo = new Objects.Catalogo();
                        catalogo = CatalogoBLL.Select(entidad.IdCiudad);
                        // One catalog row, the entity's city, supplies both the city name and,
                        // through StringVar1, the country; the state comes from a second row via
                        // StringVar3.
                        objTrip.shipment.shipper.city = catalogo.Name;

                        objTrip.shipment.shipper.country = catalogo.StringVar1;
                        objTrip.shipment.shipper.zip = entidad.CP;

                        catalogo = new Objects.Catalogo();
                        catalogo = CatalogoBLL.Select(entidad.IdEstado);
                        objTrip.shipment.shipper.state = catalogo.StringVar3;

                        objTrip.shipment.shipper.contact = entidad.Contacto;
                        objTrip.shipment.shipper.contactPhone = entidad.Telefono1;
                        objTrip.shipment.shipper.contactEmail = entidad.Email;
                    }

                    //*Datos Consignee
                    objTrip.shipment.consignee = new consignee();
                    // Looked up with the Select overload that takes an id; EntidBLL may be the
                    // instance replaced in the shipper branch, which is built the same way. A null
                    // consignee leaves the consignee object empty.
                    SupplyTrack.Objects.Entidad Consignee = EntidBLL.Select(usaShipment.IdConsignee);

                    if (Consignee != null)
                    {
                        objTrip.shipment.consignee.name = Consignee.RazonSocial;
                        objTrip.shipment.consignee.address = Consignee.Dir1;

                        catalogo = new Objects.Catalogo();
                        catalogo = CatalogoBLL.Select(Consignee.IdCiudad);
                        objTrip.shipment.consignee.city = catalogo.Name;

                        objTrip.shipment.consignee.country = catalogo.StringVar1;
                        objTrip.shipment.consignee.zip = Consignee.CP;

                        catalogo = new Objects.Catalogo();
                        catalogo = CatalogoBLL.Select(Consignee.IdEstado);
                        objTrip.shipment.consignee.state = catalogo.StringVar3;

                        objTrip.shipment.consignee.contact = Consignee.Contacto;
                        objTrip.shipment.consignee.contactEmail = Consignee.Email;
                        objTrip.shipment.consignee.contactPhone = Consignee.Telefono1;
                    }
                    
                    //Merchandise
                    objTrip.shipment.merchandise = Fill_Mercancias(IdPartialShipment);
                }

                // Runs outside the body block and sets moreTwo as a side effect, which
                // SentToOPTIMA reads afterwards; the shipment's plate number goes on every
                // trailer.
                tripTrailer1[] trailers = get_Trailers(IdPartialShipment, shipment.PlateNumber);

                // Up to two trailers are mapped: with one container trailer2 is null, and with
                // none both are null.
                objTrip.trailer1 = trailers.Length > 0 ? trailers[0] : null;
                objTrip.trailer2 = trailers.Length > 1 ? trailers[1] : null;
            }
            catch (Exception ex)
            {
                // Errors are logged through ErrorLogBLL before being rethrown, so the log entry
                // exists even if the caller swallows the exception.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }

            return objTrip;
        }

        /// <summary>
        /// Obtiene Plca y Tipo Caja
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        /// <returns></returns>
        private tripTrailer1[] get_Trailers(int IdPartialShipment, string plate)
        {
            //*Trailers
            IList<tripTrailer1> trailer1LST = new List<tripTrailer1>();
            tripTrailer1 trailer;

            // Each container of the shipment becomes a tripTrailer1, but only the first two in
            // list order, since the trip has just the trailer1 and trailer2 slots.
            SupplyTrack.BLL.ContainerBLL containerBLL = new SupplyTrack.BLL.ContainerBLL(this.li);
            SupplyTrack.BLL.CatalogoBLL catalogoBLL = new SupplyTrack.BLL.CatalogoBLL(this.li); ;
            SupplyTrack.Objects.Catalogo catalogo;
            IList<SupplyTrack.Objects.Container> Containers = containerBLL.SelectContainerByIdPartialShipment(IdPartialShipment);

            // Set before the loop and kept on the instance, so each call overwrites the previous
            // value: with 3 containers moreTwo is true and 2 trailers come back; with 2 or fewer
            // it is false.
            moreTwo = Containers.Count > 2;
            for (int i = 0; i < 2 && i < Containers.Count; i++)
            { //Máximo 2 contenedores
                trailer = new tripTrailer1();

                //Tipo de Contenedor
                if (Containers[i].IdContainerType.HasValue)
                {
                    catalogo = new SupplyTrack.Objects.Catalogo();
                    // The container type id is resolved through the equipment catalog, and a null
                    // Codigo becomes an empty string, so type is never null for a mapped trailer.
                    catalogo = catalogoBLL.SelectCatalogoEquipmentByIdCatalogo(Containers[i].IdContainerType.Value);

                    trailer.type = catalogo.Codigo != null ? catalogo.Codigo : "";
                }
                else
                {
                    trailer.type = "";
                }


                // equipmentNumber is copied from the Container's container property with no
                // formatting.
                trailer.equipmentNumber = Containers[i].container;



                trailer.plate = plate; //No.De Placas
                // Plate state and country are sent as empty strings rather than null, so
                // XmlSerializer still writes them as empty elements.
                trailer.platestate = ""; //Estado de Placas
                trailer.platecountry = ""; //País de Placas

                trailer1LST.Add(trailer);
            }

            // ToArray gives a zero-length array, not null, when there are no containers, which the
            // Length checks in Fill_TripOPTIMA rely on.
            return trailer1LST.ToArray();
        }

        /// <summary>
        /// Fill Merchandise Elements with Partial Shipment
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        /// <returns></returns>
        public merchandise[] Fill_Mercancias(int IdPartialShipment)
        {
            //Detalle de Factura
            SupplyTrack.BLL.PartialShipmentDetailBLL partialShipmentDetailBLL = new BLL.PartialShipmentDetailBLL(this.li);
            // Shipment detail lines drive the output: one merchandise entry per line, in the order
            // the DAL returns them.
            IList<PartialShipmentDetail> PartialShipmentsDet = partialShipmentDetailBLL.DetailsXShipment(IdPartialShipment);

            // Stays null when there are no detail lines, so the trip's merchandise is null rather
            // than an empty array.
            merchandise[] merchandises = null;
            if (PartialShipmentsDet.Count > 0)
            {
                int items = PartialShipmentsDet.Count();
                merchandises = new merchandise[items];

                // Each line's invoice detail, fetched inside the loop, supplies the invoice-level
                // total weight and quantity used to prorate the weight.
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(this.li);
                FacturaDetalle DetalleFactura = new FacturaDetalle();

                decimal weightInKg = 0.0m;
                for (int i = 0; i < items; i++)
                {
                    //Detalle de factura del embarque
                    DetalleFactura = facturaDetalleBLL.SelectFacturaDetalleIdDetalleFactura(PartialShipmentsDet[i].IdDetalleFactura);

                    //*Description 
                    merchandises[i] = new merchandise();
                    // Blank or whitespace descriptions leave desc unset; others pass through
                    // RemoveSpecialCharacters with its flag set to true.
                    if (!string.IsNullOrWhiteSpace(PartialShipmentsDet[i].Descripcion))
                        merchandises[i].desc = SupplyTrack.Tools.ClassTools.RemoveSpecialCharacters(PartialShipmentsDet[i].Descripcion, true);

                    // Quantity is rounded to one decimal with decimal.Round's default banker's
                    // rounding: 12.46 gives 12.5, 12.45 gives 12.4 and 12.55 gives 12.6.
                    merchandises[i].bulks = decimal.Round(Convert.ToDecimal(PartialShipmentsDet[i].CantidadUMC), 1);
                    merchandises[i].bulksUOM = PartialShipmentsDet[i].CUM;
                    

                    //Weight UM
                    SettingsBLL settingsBLL = new SettingsBLL(this.li);
                    // Reads the WeightMeasureUnits setting and keeps the text before the first
                    // comma, so "K,LB" gives "K"; a new SettingsBLL reads the setting again for
                    // every line.
                    merchandises[i].grossUOM = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits").StringResult.Split(',').FirstOrDefault();

                    //Weights
                    if (DetalleFactura != null && DetalleFactura.TotalWeight > 0)
                    {
                        // Weight is prorated from the invoice line: TotalWeight 100 over invoice
                        // quantity 40 is 2.5 per unit, and 10 shipped gives 25.0 after rounding.
                        // An invoice CantidadUMC of zero with a positive weight throws
                        // DivideByZeroException.
                        weightInKg = decimal.Round(DetalleFactura.TotalWeight / DetalleFactura.CantidadUMC * Convert.ToDecimal(PartialShipmentsDet[i].CantidadUMC), 1);
                    }
                    
                    //WeightInKg
                    merchandises[i].grossWeight = weightInKg;
                    // grossUOM is set to "K" for every item, matching the kilogram figure placed
                    // in grossWeight.
                    merchandises[i].grossUOM = "K";

                }
            }

            return merchandises;
        }



        /// <summary>
        /// Validación de Preembarques en OPTIMA
        /// </summary>
        /// <param name="IdPartialShipment"> Id Embarque</param> 
        public string SentToOPTIMA(int IdPartialShipment)
        {
            try
            {
                // The SOAP envelope wraps a SendTripFile whose Contents is the trip XML as text
                // and whose Token comes from settings.
                EnvelopeOPTIMA objPedimento = new EnvelopeOPTIMA();
                SendTripFile objpre = new SendTripFile();
                string perform_response = string.Empty;
                //Encabezado
                trip objTrip = new trip();

                string objPedInnerXml = string.Empty;

                // Fill_TripOPTIMA must run before moreTwo is read at the end, because get_Trailers
                // inside it sets that flag.
                objTrip = Fill_TripOPTIMA(IdPartialShipment);

                //*Obtenemos el string del XML
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                //*Serialización del objTrip a un Documento String
                // Lets store the xml document in a string format so we can check it out after we save it

                objPedInnerXml = this.GetXMLTrip(objTrip).InnerXml;

                //*Cuerpo
                objpre.Contents = objPedInnerXml.Replace("<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + "utf-8" + '"' + "?>", "").Replace(" xmlns:xsi=" + '"' + "http://www.w3.org/2001/XMLSchema-instance" + '"' + " xmlns:xsd=" + '"' + "http://www.w3.org/2001/XMLSchema" + '"', "");
                // Contents, set above, is the trip's InnerXml with the XML declaration and the xsi
                // and xsd namespace declarations removed by exact text match; GetXMLTrip's
                // serializer adds those declarations because it is given no namespaces. The token
                // comes from the Token_OPTIMA setting.
                objpre.Token = new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("Token_OPTIMA").StringResult;


                //*Asignación del cuerpo
                Body objBody = new Body();
                // The envelope body holds only the SendTripFile request.
                objBody.SendTripFile = objpre;
                objPedimento.Body = objBody;



                //Serializamos el Envelope
                var sw = GetXMLOPTIMA(objPedimento);
                String perform_text_xml = sw.InnerXml.ToString();
                //*NOMBRE DEL ARCHIVO
                string time = DateTime.Today.TimeOfDay.ToString();

                XmlDocument retDocument = new XmlDocument();

                // The serialized envelope goes to the external web service configured under the
                // name held in the WSOPTIMA setting; CallWebServices throws if that name is empty
                // or has no configuration.
                retDocument = CallWebServices(sw, new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("WSOPTIMA").StringResult);
                
                //*Seleccionamos el nodo a leer el resultado de OPTIMA
                XmlNamespaceManager nm = new XmlNamespaceManager(retDocument.NameTable);
                nm.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                nm.AddNamespace("tem", "http://tempuri.org/");
                // Selects soap:Body in the SOAP 1.1 envelope namespace; the first element inside
                // Body is then walked for SendTripFileResult.
                XmlNodeList nodeBodyRoot = retDocument.SelectNodes("/soap:Envelope/soap:Body", nm);

                // SelectSingleNode(".") returns the node itself, so the loop runs over the
                // children of Body's first child. If Body is absent, nodeBodyRoot[0] is null and
                // this line throws into the catch.
                for (int i = 0; i < nodeBodyRoot[0].FirstChild.SelectSingleNode(".").ChildNodes.Count; i++)
                {
                    XmlNode bodyNode = nodeBodyRoot[0].FirstChild.SelectSingleNode(".").ChildNodes[i];
                    switch (bodyNode.Name)
                    {
                        // Only SendTripFileResult is read, taking the value of its first child;
                        // with no such node, or one without children, the result stays an empty
                        // string.
                        case "SendTripFileResult":
                            if (bodyNode.FirstChild != null)
                                perform_response = bodyNode.FirstChild.Value;
                            break;
                    }
                }

                // moreTwo reflects the containers counted during this call's Fill_TripOPTIMA; the
                // resource message is appended after an HTML line break.
                if (moreTwo)
                    perform_response = perform_response + "<br>" + Resources.SupplyTrack.ContainersMoreThanTwo;

                return perform_response;
            }
            catch (Exception ex)
            {
                // Logs and rethrows as Fill_TripOPTIMA does, so a failure raised inside that
                // method is logged twice, once there and once here.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }
        }

        /// <summary>
        /// Recupera un XmlDocument serializado de un EnvelopeOPTIMA
        /// </summary>
        /// <param name="tripFile">Envelope de un EnvelopeOPTIMA</param>
        /// <returns>XmlDocument con la información del EnvelopeOPTIMA necesaria para el webservice.</returns>
        public System.Xml.XmlDocument GetXMLOPTIMA(EnvelopeOPTIMA tripFile)
        {

            try
            {

                MemoryStream memoryStream = new MemoryStream();
                System.Xml.Serialization.XmlSerializerNamespaces xmlSerNs = new System.Xml.Serialization.XmlSerializerNamespaces();
                // Registering soapenv and tem makes the serializer use those prefixes for their
                // namespaces instead of generated ones.
                xmlSerNs.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                xmlSerNs.Add("tem", "http://tempuri.org/");


                //*IT WILL RETURN A MEMORYSTREAM WILL A SERIALIZED FILE
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                // Indentation only changes whitespace in the document that is loaded below.
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(EnvelopeOPTIMA));
                // Serialization writes into memoryStream through the UTF-8 text writer, leaving
                // the position at the end of the data.
                xmlSer.Serialize(xmlTextWriter, tripFile, xmlSerNs);


                // The stream must be rewound after writing; otherwise Load starts at the end and
                // finds no root element.
                memoryStream.Position = 0;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(memoryStream);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("tem", "http://tempuri.org/");

                //Eliminar el prefijo con la referencia, si no, OPTIMA no lee correctamente el archivo.
                //d4p1
                xmlDoc.DocumentElement.RemoveAttribute("xmlns:d4p1");
                // RemoveAttribute works by qualified name on the root element only and does
                // nothing when the attribute is absent, so nested elements keep any such
                // declarations.
                xmlDoc.DocumentElement.RemoveAttribute("d4p1:type");

                xmlDoc.DocumentElement.RemoveAttribute("xmlns:q1");

                MemoryStream stream = new MemoryStream();
                xmlDoc.Save(stream);

                //closing streams
                memoryStream.Close();
                stream.Close();
                xmlTextWriter.Close();

                // The document is returned after the streams are closed; once loaded, XmlDocument
                // holds its own nodes and no longer depends on the stream.
                return xmlDoc;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Recupera un XmlDocument serializado de un trip
        /// </summary>
        /// <param name="objTrip">Trip a serializar</param>
        /// <returns>XmlDocument con la información del trip.</returns>
        public System.Xml.XmlDocument GetXMLTrip(trip objTrip)
        {

            try
            {

                MemoryStream memoryStream = new MemoryStream();



                //*IT WILL RETURN A MEMORYSTREAM WILL A SERIALIZED FILE
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(trip));
                // No XmlSerializerNamespaces is passed, so the serializer adds xmlns:xsi and
                // xmlns:xsd to the root; SentToOPTIMA removes exactly that text from InnerXml.
                xmlSer.Serialize(xmlTextWriter, objTrip);

                // As in GetXMLOPTIMA, the stream is rewound so Load reads the serialized data from
                // the start.
                memoryStream.Position = 0;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(memoryStream);

                MemoryStream stream = new MemoryStream();
                xmlDoc.Save(stream);

                //closing streams
                memoryStream.Close();
                stream.Close();
                xmlTextWriter.Close();

                // Unlike GetXMLOPTIMA, no root attributes are removed here; the cleanup of the
                // trip text happens in SentToOPTIMA.
                return xmlDoc;
            }
            catch (Exception ex)
            {
                // Failures surface as a plain Exception that keeps only the message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends an XML file using an WebService.
        /// </summary>
        /// <param name="XmlData"></param>
        /// <returns></returns>
        private XmlDocument CallWebServices(XmlDocument XmlData, string p_NameWS)
        {
            try
            {
                // An empty service name fails before any lookup; this exception and the one for a
                // missing configuration are caught below and rethrown with the same message.
                if (string.IsNullOrEmpty(p_NameWS))
                {
                    throw new Exception(Resources.Errors.WSNameIsNullOrEmpty);
                }
                XmlDocument _xmlDocResult = new XmlDocument();

                WebServiceExternalBLL webServiceExternalBLL = new WebServiceExternalBLL(this.li);
                //Lets bring the complete information about WebServices
                IList<Objects.WebServiceExternal> lstWebServiceExternal = webServiceExternalBLL.Select(new Objects.WebServiceExternal() { Name = p_NameWS });

                // Configurations are filtered by Name, and only the first match is used when
                // several share it.
                if (lstWebServiceExternal.Count > 0)
                {
                    Objects.WebServiceExternal webServiceExternal = lstWebServiceExternal[0];
                    // The request document is attached to the configuration object, which is then
                    // passed whole to CallWebService; the object is modified in place.
                    webServiceExternal.XmlData = XmlData;
                    _xmlDocResult = webServiceExternalBLL.CallWebService(webServiceExternal);
                }
                else
                {
                    // #NameWS# in the resource text is replaced with the requested name, so the
                    // message identifies which configuration is missing.
                    throw new Exception(Resources.SupplyTrack.ThereIsNotConfigurationForWS.Replace("#NameWS#", p_NameWS));
                }

                return _xmlDocResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Metodo que valida si un detalle de factura se encuentra ya asignado a un embarque.
        /// </summary>
        /// <param name="idDetalleFactura"></param>
        /// <returns></returns>
        public bool ExisteRelacionDetalleFacturaPartialShipmentDetail(int idDetalleFactura)
        {
            SupplyTrack.DAL.PartialShipmentDAL dao = new DAL.PartialShipmentDAL();
            // This and UpdateShipmentCustomBroker are the only members that hand the inherited
            // mapper to the DAL before calling it.
            dao.Map = this.mapper;
            return dao.ExisteRelacionDetalleFacturaPartialShipmentDetail(idDetalleFactura);
        }

        /// <summary>
        /// Metodo que selecciana los embarques relacioniados a una factura
        /// </summary>
        /// <param name="idPartialShipment"></param>
        /// <returns></returns>
        public IList<SupplyTrack.Objects.PartialShipment> SelectPartialShipmentByIdFactura(int idPartialShipment)
        {
            // The integer is passed through unchanged as the DAL's only argument, and the DAL's
            // list comes back as is.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SelectPartialShipmentByIdFactura(idPartialShipment);
        }

        public SupplyTrack.Objects.PartialShipment SelectPartialShipmentByIdDetalleFactura(int idDetalleFactura)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the single shipment object the DAL provides for one invoice detail id.
            return objPartialShipmentDAL.SelectPartialShipmentByIdDetalleFactura(idDetalleFactura);
        }

        public IList<SupplyTrack.Objects.PartialShipment> SelectContainersPartialShipmentByRemesa(int idRemesa)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Pass-through keyed by remesa id, with the list returned exactly as the DAL builds
            // it.
            return objPartialShipmentDAL.SelectContainersPartialShipmentByRemesa(idRemesa);
        }

        public XmlDocument GetXMLELLETECFile(int IdPartialShipment, bool ELLETEC, IList<Container> lstContainer)
        {
            // The result is GenerateXMLELLETEC's document; the caller's container list supplies
            // the header's container numbers and seals.
            XmlDocument xmlDoc = new XmlDocument();
            //ITN
            xmlDoc = GenerateXMLELLETEC(IdPartialShipment, ELLETEC, lstContainer);
            return xmlDoc;
        }
        /// <summary>
        /// The three parts are built before the try, so their exceptions reach the caller
        /// unwrapped, while serialization errors are rewrapped as a plain Exception.
        /// </summary>
        public XmlDocument GenerateXMLELLETEC(int IdPartialShipment, bool ELLETEC, IList<Container> lstContainer)
        {
            global::Data dataEntry = new global::Data();
            // ApplicationInformation, Header and Detail each do their own lookups; the ELLETEC
            // flag is passed to all three and chooses which field set each fills.
            dataEntry.ApplicationInformation = this.GetAppInfo(this.li.IdCompany, ELLETEC);
            dataEntry.Header = this.GetITNHeader(IdPartialShipment, ELLETEC, lstContainer);
            dataEntry.Detail = this.GetInvoiceDetail(IdPartialShipment, ELLETEC);
            //Serialize dataEntry
            XmlDocument xmlDoc = new XmlDocument ();
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                System.Xml.Serialization.XmlSerializerNamespaces xmlSerNs = new System.Xml.Serialization.XmlSerializerNamespaces();
                // Same prefix registration and root attribute cleanup as GetXMLOPTIMA, applied
                // here to the Data root.
                xmlSerNs.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                xmlSerNs.Add("tem", "http://tempuri.org/");


                //*IT WILL RETURN A MEMORYSTREAM WILL A SERIALIZED FILE
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(global::Data));
                xmlSer.Serialize(xmlTextWriter, dataEntry, xmlSerNs);


                // Rewound before loading, as in the other serializers, so Load reads from the
                // start of the data.
                memoryStream.Position = 0;
                
                xmlDoc.Load(memoryStream);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("tem", "http://tempuri.org/");
                // These declarations are removed from the root element only when present; absent
                // attributes are ignored.
                xmlDoc.DocumentElement.RemoveAttribute("xmlns:d4p1");
                xmlDoc.DocumentElement.RemoveAttribute("d4p1:type");

                xmlDoc.DocumentElement.RemoveAttribute("xmlns:q1");

                MemoryStream stream = new MemoryStream();
                xmlDoc.Save(stream);

                //closing streams
                memoryStream.Close();
                stream.Close();
                xmlTextWriter.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            // xmlDoc is created before the try so that the loaded document is still in scope here
            // on success.
            return xmlDoc;
        }

        public global::DataApplicationInformation GetAppInfo(int IdCompany, bool ELLETEC)
        {
            SupplyTrack.BLL.SettingsBLL settingsBLL = new BLL.SettingsBLL(li);
            global::DataApplicationInformation DatoAppInfo = new global::DataApplicationInformation();
            SupplyTrack.Objects.Settings obj = new Settings();

            // True reads SelectAppInfoITN and copies its plain fields; a null settings result
            // throws on the first field access.
            if (ELLETEC)
            {
                obj = settingsBLL.SelectAppInfoITN(IdCompany);
                DatoAppInfo.Action = obj.Action;
                DatoAppInfo.ExporterName = obj.ExporterNameShipment;
                DatoAppInfo.Module = obj.Module;
                DatoAppInfo.SoftwareProvider = obj.SoftwareProvider;
                DatoAppInfo.Version = obj.Version;
            }
            else
            {
                // False reads SelectAppInfoITNRBS and copies the matching RBS-suffixed fields into
                // the same five properties.
                obj = settingsBLL.SelectAppInfoITNRBS(IdCompany);
                DatoAppInfo.Action = obj.ActionRBS;
                DatoAppInfo.ExporterName = obj.ExporterNameShipmentRBS;
                DatoAppInfo.Module = obj.ModuleRBS;
                DatoAppInfo.SoftwareProvider = obj.SoftwareProviderRBS;
                DatoAppInfo.Version = obj.VersionRBS;
            }

            return DatoAppInfo;
        }

        public global::DataHeader GetITNHeader(int IdPartialShipment, bool ELLETEC, IList<Container> lstContainer)
        {
            SupplyTrack.Objects.ELLETECFileData ELLETECFileDataOBJ = new SupplyTrack.Objects.ELLETECFileData();
            SupplyTrack.BLL.ContainerBLL ContainerBLL = new SupplyTrack.BLL.ContainerBLL(this.li);
            global::DataHeader DatoHeader = new global::DataHeader();
            IList<SealXContainer> lstSeals = new List<SealXContainer>();
            IList<SealXContainer> lstSeals2 = new List<SealXContainer>();
            string SealsXContainers = string.Empty;
            bool coincidemos = false;

            // The header data row for the shipment; when it is null, the returned DataHeader holds
            // only its defaults.
            ELLETECFileDataOBJ = SelectHeaderPartialShipmentForELLETEC(IdPartialShipment);

            if (ELLETECFileDataOBJ != null)
            {
                // Consignee is set for both flag values; the detailed consignee and exporter
                // fields are set only when ELLETEC is true.
                DatoHeader.Consignee = ELLETECFileDataOBJ.Consignee;
                if (ELLETEC)
                {
                    DatoHeader.ConsigneeAddress = ELLETECFileDataOBJ.ConsigneeAddress;
                    DatoHeader.ConsigneeCity = ELLETECFileDataOBJ.ConsigneeCity;
                    DatoHeader.ConsigneeCountry = ELLETECFileDataOBJ.ConsigneeCountry;
                    DatoHeader.ConsigneeName = ELLETECFileDataOBJ.ConsigneeName;
                    DatoHeader.ConsigneeState = ELLETECFileDataOBJ.ConsigneeState;
                    // Convert.ToInt32 on the zip string returns 0 for null and throws
                    // FormatException for empty or non-numeric text; the exporter zip below is
                    // checked for empty first.
                    DatoHeader.ConsigneeZipCode = Convert.ToInt32(ELLETECFileDataOBJ.ConsigneeZipCode);
                    DatoHeader.ExporterAddress = ELLETECFileDataOBJ.ExporterAddress;
                    DatoHeader.ExporterCity = ELLETECFileDataOBJ.ExporterCity;
                    DatoHeader.ExporterContact = ELLETECFileDataOBJ.ExporterContact;
                    DatoHeader.ExporterCountry = ELLETECFileDataOBJ.ExporterCountry;
                    DatoHeader.ExporterName = ELLETECFileDataOBJ.ExporterName;
                    DatoHeader.ExporterPhone = ELLETECFileDataOBJ.ExporterPhone;
                    DatoHeader.ExporterState = ELLETECFileDataOBJ.ExporterState;
                    DatoHeader.ExporterTAXID = ELLETECFileDataOBJ.ExporterTAXID;
                    if (!string.IsNullOrEmpty(ELLETECFileDataOBJ.ExporterZipCode))
                    {
                        DatoHeader.ExporterZipCode = Convert.ToInt32(ELLETECFileDataOBJ.ExporterZipCode);
                    }
                    // "d" is the short date pattern of the current culture, so the text depends on
                    // the server's culture settings.
                    DatoHeader.ExportDate = ELLETECFileDataOBJ.ExportDate.ToString("d");
                }
                else
                {
                    string newdateResult = string.Empty;
                    // For the non-ELLETEC file the date is six digits, day then month then
                    // two-digit year: day 5 gives "05", month 9 gives "09", and Substring(2) keeps
                    // the last two digits of the four-digit year.
                    string day = ELLETECFileDataOBJ.ExportDate.Day.ToString("D2");
                    string month = ELLETECFileDataOBJ.ExportDate.Month.ToString("D2");
                    string year = ELLETECFileDataOBJ.ExportDate.Year.ToString("D2").Substring(2);
                    newdateResult = day + month + year;
                    DatoHeader.ExportDate = newdateResult;
                }

                DatoHeader.CountryDestination = ELLETECFileDataOBJ.CountryDestination;
                DatoHeader.CustomerReference = ELLETECFileDataOBJ.CustomerReference;
                DatoHeader.Exporter = ELLETECFileDataOBJ.Exporter;
                // ExportPort is held as a string and converted here; null becomes 0 and
                // non-numeric text throws.
                DatoHeader.ExportPort = Convert.ToInt32(ELLETECFileDataOBJ.ExportPort);
                DatoHeader.ExportState = ELLETECFileDataOBJ.ExportState;
                DatoHeader.HazMat = ELLETECFileDataOBJ.HazMat;
                DatoHeader.MOT = ELLETECFileDataOBJ.MOT;
                DatoHeader.SCAC = ELLETECFileDataOBJ.SCAC;
                DatoHeader.StateDestination = ELLETECFileDataOBJ.StateDestination;
                // Container numbers follow the order of lstContainer, which comes from the caller
                // rather than from a lookup here.
                DatoHeader.Container = new string[lstContainer.Count];
                for (int i = 0; i < lstContainer.Count; i++)
                {
                    DatoHeader.Container[i] = lstContainer[i].container;
                    // Seals are read per container and their non-empty values are joined with
                    // commas in container order, so seals "S1" and "" on the first container and
                    // "S2" on the second give "S1,S2".
                    lstSeals = ContainerBLL.SelectSealsByIdContainer(lstContainer[i].IdContainer);

                    foreach (SupplyTrack.Objects.SealXContainer item in lstSeals)
                    {
                        coincidemos = false;

                        foreach (var itemSeals2 in lstSeals2)
                        {
                            if (item.Seal == itemSeals2.Seal)
                            {
                                coincidemos = true;
                                break;
                            }
                        }

                        if (!coincidemos)
                        {
                            // Empty or null seals are skipped, so no blank entries reach the
                            // joined text.
                            if (!string.IsNullOrEmpty(item.Seal))
                            {
                                if (string.IsNullOrEmpty(SealsXContainers))
                                {
                                    SealsXContainers = item.Seal;
                                }
                                else
                                {
                                    SealsXContainers = SealsXContainers + "," + item.Seal;
                                }
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(SealsXContainers))
                {
                    // The joined text is split back into an array, so a seal value that itself
                    // contains a comma becomes two entries; with no seals at all, Seal stays null.
                    string[] seals = SealsXContainers.Split(',');
                    DatoHeader.Seal = new string[seals.Count()];
                    DatoHeader.Seal = seals;
                }
                // The non-ELLETEC file carries port of unloading, filing option and SED label only
                // when they are positive or non-empty, and both zip codes are cleared to null.
                if (!ELLETEC)
                {
                    if (ELLETECFileDataOBJ.PortUnloading > 0)
                    {
                        DatoHeader.PortUnloading = ELLETECFileDataOBJ.PortUnloading;
                    }
                    if (ELLETECFileDataOBJ.FilingOption > 0)
                    {
                        DatoHeader.FilingOption = ELLETECFileDataOBJ.FilingOption;
                    }
                    if (!string.IsNullOrEmpty(ELLETECFileDataOBJ.SEDLabel))
                    {
                        DatoHeader.SEDLabel = ELLETECFileDataOBJ.SEDLabel;
                    }
                    DatoHeader.ConsigneeZipCode = default(Nullable<int>);
                    DatoHeader.ExporterZipCode = default(Nullable<int>);
                }
                // GrossWeight is copied for both flag values.
                DatoHeader.GrossWeight = ELLETECFileDataOBJ.GrossWeight;
            }

            return DatoHeader;
        }

        public global::DataInvoice[] GetInvoiceDetail(int IdPartialShipment, bool ELLETEC)
        {
            BLL.PartialShipmentDetailBLL psDetailBLL = new BLL.PartialShipmentDetailBLL(li);
            // Detail lines for the shipment in DAL order; each carries its invoice number, which
            // is what groups them into invoices below.
            IList<SupplyTrack.Objects.PartialShipmentDetail> lstPartialShipment = psDetailBLL.DetailsXShipmentToELLETEC(IdPartialShipment);
            IList<string> lstInvoiceNumbers = new List<string>();
            bool coincidemos = false;
            global::DataInvoice[] facturas = null;
            global::HTS[] HTSs = null;

            //NumerosFacturaDistintos
            foreach (var item in lstPartialShipment)
            {
                // This loop collects the distinct invoice numbers in first-seen order: lines for
                // invoices A, B, A, C give A, B, C.
                coincidemos = false;

                foreach (var itemInvoiceNumber in lstInvoiceNumbers)
                {
                    if (itemInvoiceNumber == item.NumeroFactura)
                    {
                        coincidemos = true;
                        break;
                    }
                }

                if (!coincidemos)
                {
                    lstInvoiceNumbers.Add(item.NumeroFactura);
                }
            }

            // With no detail lines the method returns null rather than an empty array.
            if (lstInvoiceNumbers.Count > 0)
            {
                int numeroFacturas = lstInvoiceNumbers.Count;
                int numeroFraciones = lstPartialShipment.Count;
                facturas = new global::DataInvoice[numeroFacturas];

                for (int j = 0; j < numeroFacturas; j++)
                {
                    int conteoFraccionesPorFactura = 0;
                    facturas[j] = new global::DataInvoice();
                    facturas[j].InvoiceNumber = lstInvoiceNumbers[j].ToString();
                    string sInvoiceNumber = lstInvoiceNumbers[j].ToString();

                    // The first pass counts this invoice's lines to size its HTS array.
                    for (int k = 0; k < numeroFraciones; k++)
                    {
                        if (lstPartialShipment[k].NumeroFactura == sInvoiceNumber)
                        {
                            conteoFraccionesPorFactura++;
                        }
                    }

                    HTSs = new global::HTS[conteoFraccionesPorFactura];
                    facturas[j].HTS = new global::HTS[conteoFraccionesPorFactura];
                    int incrementaFraccion = conteoFraccionesPorFactura;
                    for (int i = 0; i < numeroFraciones; i++)
                    {
                        if (lstPartialShipment[i].NumeroFactura == sInvoiceNumber)
                        {
                            incrementaFraccion--;
                            HTSs[incrementaFraccion] = new global::HTS();
                            facturas[j].HTS[incrementaFraccion] = new global::HTS();
                            // ELLETEC sends the description as ClaveProducto and the raw Value;
                            // the other file sends part number, marks, HTS text without ampersands
                            // and the fraction as HTSNumber.
                            if (ELLETEC)
                            {
                                HTSs[incrementaFraccion].ClaveProducto = lstPartialShipment[i].Descripcion;
                                HTSs[incrementaFraccion].FraccionArancelaria = lstPartialShipment[i].FraccionArancelaria;
                                HTSs[incrementaFraccion].Value = lstPartialShipment[i].Value;
                            }
                            else
                            {
                                HTSs[incrementaFraccion].LicenseValue = lstPartialShipment[i].LicenseValue;
                                HTSs[incrementaFraccion].PartNo = lstPartialShipment[i].NumeroParte;
                                // HTSDescription must not be null here, or Replace throws.
                                HTSs[incrementaFraccion].HTSDescription = lstPartialShipment[i].HTSDescription.Replace("&", "");
                                HTSs[incrementaFraccion].Marks = lstPartialShipment[i].Marks;
                                HTSs[incrementaFraccion].HTSNumber = lstPartialShipment[i].FraccionArancelaria;
                                // Convert.ToInt32 rounds half to even before the cast back to
                                // decimal: 10.5 gives 10, 11.5 gives 12 and 10.6 gives 11.
                                HTSs[incrementaFraccion].Value = (Decimal)Convert.ToInt32(lstPartialShipment[i].Value);
                            }

                            HTSs[incrementaFraccion].ECCN = lstPartialShipment[i].ECCN;
                            HTSs[incrementaFraccion].GrossWeight = lstPartialShipment[i].GrossWeight;
                            HTSs[incrementaFraccion].LicenseCode = lstPartialShipment[i].LicenseCode;
                            HTSs[incrementaFraccion].LicenseNumber = lstPartialShipment[i].LicenseNumber;
                            HTSs[incrementaFraccion].OriginIndicator = lstPartialShipment[i].OriginIndicator;
                            HTSs[incrementaFraccion].Qty1 = Convert.ToDecimal(lstPartialShipment[i].CantidadUMT);

                            // Qty2 and Unit2 are sent only for a positive second quantity;
                            // Qty2Specified follows the XmlSerializer convention of controlling
                            // whether Qty2 is written, and keeps its default otherwise.
                            if (lstPartialShipment[i].CantidadUMT2 > 0)
                            {
                                HTSs[incrementaFraccion].Qty2 = Convert.ToDecimal(lstPartialShipment[i].CantidadUMT2);
                                HTSs[incrementaFraccion].Unit2 = lstPartialShipment[i].UMT2;
                                HTSs[incrementaFraccion].Qty2Specified = true;
                            }
                            else
                            {
                                HTSs[incrementaFraccion].Qty2 = default(Nullable<decimal>);
                                HTSs[incrementaFraccion].Unit2 = null;
                            }

                            HTSs[incrementaFraccion].Unit1 = lstPartialShipment[i].UMT;
                            // The slot in facturas[j].HTS ends up holding the same HTS object that
                            // was built in HTSs.
                            facturas[j].HTS[incrementaFraccion] = HTSs[incrementaFraccion];
                        }
                    }
                }
            }

            return facturas;
        }

        public SupplyTrack.Objects.ELLETECFileData SelectHeaderPartialShipmentForELLETEC(int IdPartialShipment)
        {
            SupplyTrack.DAL.PartialShipmentDAL objPartialShipmentDAL = new SupplyTrack.DAL.PartialShipmentDAL();
            // Returns the header data row used by both GetITNHeader and ValidateFielsdXML,
            // straight from the DAL.
            return objPartialShipmentDAL.SelectHeaderPartialShipmentForELLETEC(IdPartialShipment);
        }


        /// <summary>
        /// Copies each address into the service's ArrayOfString in order, with no trimming or
        /// filtering; a null array throws on the foreach.
        /// </summary>
        public SupplyTrack.WSNotificationsEngine.ArrayOfString parse_address_list(string[] arrEmails)
        {
            SupplyTrack.WSNotificationsEngine.ArrayOfString emailAddressList = new SupplyTrack.WSNotificationsEngine.ArrayOfString();

            //// parse the emails if supplied
			foreach (string email in arrEmails)
			{
                emailAddressList.Add(email);
			}

            return emailAddressList;
        }

        //Regresa el XML en un Byte convertido a String
        public byte[] getByteFile(System.Xml.XmlDocument xmlDoc)
        {
            byte[] bytesFile;
            String sbody = string.Empty;


            // The bytes are produced with Encoding.Default, which on .NET Framework is the
            // system's active code page, so the output depends on the server's code page.
            sbody = xmlDoc.InnerXml;
            //Se convierten en bytes los datos del archivo
            bytesFile = System.Text.Encoding.Default.GetBytes(sbody);

            return bytesFile;
        }

        //regresa la lista de contenedores que se enviaran al xml
        public IList<Container> ContainersToXMLFile()
        {
            IList<Container> containers = new List<Container>();

            return containers;
        }

        /// <summary>
        /// Gathers readable messages rather than throwing; an empty list means every checked field
        /// had a value. The same message can appear more than once, for example Consignee from both
        /// a complement and the header data.
        /// </summary>
        public IList<string> ValidateFielsdXML(int IdPartialShipment, bool ELLETEC)
        { 
            IList<string> lstErrores = new List<string>();
            ComplementShipmentBLL csBLL = new BLL.ComplementShipmentBLL(this.li);
            Objects.ComplementShipment cs = new SupplyTrack.Objects.ComplementShipment();
            IList<Objects.ComplementShipment> lstComplemenShipment = new List<SupplyTrack.Objects.ComplementShipment>();
            
            XmlDocument xmlDoc = new XmlDocument ();

            BLL.PartialShipmentDetailBLL psDetailBLL = new BLL.PartialShipmentDetailBLL(this.li);

            cs.IdPartialShipment = IdPartialShipment;
            // Complement shipments with a matching IdPartialShipment are fetched, and each one
            // found is checked on its own.
            lstComplemenShipment = csBLL.Select(cs);
            lstErrores = new List<string>();
            
            // When no complement exists, this section adds only NoComplementos.
            if (lstComplemenShipment.Count == 0)
            {
                lstErrores.Add(Resources.SupplyTrack.NoComplementos);
            }
            foreach (Objects.ComplementShipment it in lstComplemenShipment)
            {
                // Ids count as missing unless positive, so both 0 and negative values report an
                // error.
                if (!(it.IdExporter > 0))
                {
                    lstErrores.Add(Resources.SupplyTrack.Exporter);
                }

                if (string.IsNullOrEmpty(it.USPPI))
                {
                    lstErrores.Add(Resources.SupplyTrack.USPPI);
                }

                if (!(it.IdConsignee > 0))
                {
                    lstErrores.Add(Resources.SupplyTrack.Consignee);
                }

                if (!(it.IdExportPort > 0))
                {
                    lstErrores.Add(Resources.SupplyTrack.ExportPort);
                }


                if (!it.ExportDate.HasValue)
                {
                    lstErrores.Add(Resources.SupplyTrack.ExportDate);
                }

                // Port of unloading, filing option and SED label are required only for the
                // non-ELLETEC file, matching where GetITNHeader writes them.
                if (!ELLETEC)
                {
                    if (!(it.PortUnloading > 0))
                    {
                        lstErrores.Add(Resources.SupplyTrack.PortUnloading);
                    }
                    if (!(it.FilingOption > 0))
                    {
                        lstErrores.Add(Resources.SupplyTrack.FilingOption);
                    }

                    if (string.IsNullOrEmpty(it.SEDLabel))
                    {
                        lstErrores.Add(Resources.SupplyTrack.SEDLabel);
                    }

                
                }
            }

            SettingsBLL settingsBLL = new SettingsBLL(this.li);
            SupplyTrack.Objects.Settings objSettings = new Objects.Settings();
            if (ELLETEC)
            {
                objSettings = settingsBLL.SelectAppInfoITN(this.li.IdCompany);
                // Mirrors the settings that GetAppInfo uses; a Version of 0 passes, and only a
                // negative one fails.
                if (objSettings == null || string.IsNullOrEmpty(objSettings.Action) || string.IsNullOrEmpty(objSettings.ExporterNameShipment) || string.IsNullOrEmpty(objSettings.Module) || string.IsNullOrEmpty(objSettings.SoftwareProvider) || objSettings.Version < 0)
                {
                    lstErrores.Add(Resources.SupplyTrack.NoInformacionAplicacion);
                }
            }
            else
            {
                objSettings = settingsBLL.SelectAppInfoITNRBS(this.li.IdCompany);
                if (objSettings == null || string.IsNullOrEmpty(objSettings.ActionRBS) || string.IsNullOrEmpty(objSettings.ExporterNameShipmentRBS) || string.IsNullOrEmpty(objSettings.ModuleRBS) || string.IsNullOrEmpty(objSettings.SoftwareProviderRBS) || objSettings.VersionRBS < 0)
                {
                    lstErrores.Add(Resources.SupplyTrack.NoInformacionAplicacion);
                }
            }

            SupplyTrack.Objects.ELLETECFileData fileData = new SupplyTrack.Objects.ELLETECFileData();
            fileData = this.SelectHeaderPartialShipmentForELLETEC(IdPartialShipment);
            // When no header data row exists, all header checks are skipped without adding a
            // message.
            if (fileData != null)
            {
                if (string.IsNullOrEmpty(fileData.Consignee))
                {
                    lstErrores.Add(Resources.SupplyTrack.Consignee);
                }
                // The consignee and exporter detail fields and SCAC are checked only when ELLETEC
                // is false.
                if (!ELLETEC)
                {
                    if (string.IsNullOrEmpty(fileData.ConsigneeAddress))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.Address);
                    }

                    if (string.IsNullOrEmpty(fileData.ConsigneeCity))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.City);
                    }

                    if (string.IsNullOrEmpty(fileData.ConsigneeCountry))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.Country);
                    }
                    if (string.IsNullOrEmpty(fileData.ConsigneeName))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.Name);
                    }
                    if (string.IsNullOrEmpty(fileData.ConsigneeState))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.State);
                    }
                    if (string.IsNullOrEmpty(fileData.ConsigneeZipCode))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Consignee + ": " + Resources.SupplyTrack.ZipCode);
                    }
                    if (string.IsNullOrEmpty(fileData.ExporterAddress))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter + ": " + Resources.SupplyTrack.Address);
                    }
                    if (string.IsNullOrEmpty(fileData.ExporterCity))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter + ": " + Resources.SupplyTrack.City);

                    }
                    if (string.IsNullOrEmpty(fileData.ExporterCountry))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter + ": " + Resources.SupplyTrack.Country);
                    }
                    if (string.IsNullOrEmpty(fileData.ExporterName))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter);
                    }
                    if (string.IsNullOrEmpty(fileData.ExporterTAXID))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter + ": " + Resources.SupplyTrack.TaxId);
                    }
                    if (string.IsNullOrEmpty(fileData.ExporterZipCode))
                    {
                        lstErrores.Add(Resources.SupplyTrack.Exporter + ": " + Resources.SupplyTrack.ZipCode);
                    }
                    if (string.IsNullOrEmpty(fileData.SCAC))
                    {
                        lstErrores.Add("SCAC");
                    }
                }

                if (string.IsNullOrEmpty(fileData.CustomerReference))
                {
                    lstErrores.Add(Resources.SupplyTrack.ShipmentNumber);
                }
                if (string.IsNullOrEmpty(fileData.Exporter))
                {
                    lstErrores.Add(Resources.SupplyTrack.Exporter + " USPPI");
                }
                if (string.IsNullOrEmpty(fileData.ExportPort))
                {
                    lstErrores.Add(Resources.SupplyTrack.ExportPort);
                }
                if (string.IsNullOrEmpty(fileData.HazMat))
                {
                    lstErrores.Add(Resources.SupplyTrack.Hazmat);
                }
                // MOT must be positive to pass.
                if (!(fileData.MOT > 0))
                {
                    lstErrores.Add("MOT");
                }
                if (string.IsNullOrEmpty(fileData.CountryDestination))
                {
                    lstErrores.Add(Resources.SupplyTrack.CountryDestination);
                }

                if (string.IsNullOrEmpty(fileData.StateDestination))
                {
                    lstErrores.Add(Resources.SupplyTrack.DestinationState);
                }

                if (string.IsNullOrEmpty(fileData.ExportState))
                {
                    lstErrores.Add(Resources.SupplyTrack.ExportState);
                }
            }

            IList<Objects.PartialShipmentDetail> lstPartialShipment = new List<SupplyTrack.Objects.PartialShipmentDetail>();
            // Each detail line is checked for fraction, license code and origin indicator, and the
            // message names the invoice number and item so the line can be found.
            lstPartialShipment = psDetailBLL.DetailsXShipmentToELLETEC(IdPartialShipment);

            foreach (Objects.PartialShipmentDetail item in lstPartialShipment)
            {
                if (string.IsNullOrEmpty(item.FraccionArancelaria))
                {
                    lstErrores.Add(Resources.SupplyTrack.Invoice + ": " + item.NumeroFactura + " Item: " + item.Item + ": " + Resources.SupplyTrack.FraccionHTS);
                }

                if (string.IsNullOrEmpty(item.LicenseCode))
                {
                    lstErrores.Add(Resources.SupplyTrack.Invoice + ": " + item.NumeroFactura + " Item: " + item.Item + ": " + Resources.SupplyTrack.LicenseCode);
                }
                if (string.IsNullOrEmpty(item.OriginIndicator))
                {
                    lstErrores.Add(Resources.SupplyTrack.Invoice + ": " + item.NumeroFactura + " Item: " + item.Item + ": " + Resources.SupplyTrack.OriginIndicator);
                }
            }



            // Returns the accumulated messages; no XML is built by this method.
            return lstErrores;
        }


        public string SelectCAATByIdRemesa(int idRemesa)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new SupplyTrack.DAL.PartialShipmentDAL();
            // Returns the DAL's string for the remesa id unchanged.
            return objPartialShipmentDAL.SelectCAATByIdRemesa(idRemesa);
        }

        /// <summary>
        /// Selecciona el Id de Embarque  para un Pedimento Parte II con facturación por Embarque
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public IList<SupplyTrack.Objects.PartialShipment> SelectIdPartialShipmentByIdPedimento(int IdPrepedimento)
        {
            // Returns the shipment objects the DAL selects for the prepedimento id.
            DAL.PartialShipmentDAL objPartialShipmentDAL = new SupplyTrack.DAL.PartialShipmentDAL();
            return objPartialShipmentDAL.SelectIdPartialShipmentByIdPedimento(IdPrepedimento);
        }

        /// <summary>
        /// Selecciona los contenedores para un embarque
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        public IList<SupplyTrack.Objects.Remesa> SelectContainerPartialShipmentByPartialShipment(int IdPartialShipment)
        {
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns Remesa objects for the shipment's containers, straight from the DAL.
            return partialShipmentDAL.SelectContainerPartialShipmentByPartialShipment(IdPartialShipment);
        }

        public string SelectEdocumentByIdPartialShipment(int idPartialShipment)
        {
            DAL.PartialShipmentDAL partialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the DAL's string for SelectEdocumentByIdPartialShipment unchanged.
            return partialShipmentDAL.SelectEdocumentByIdPartialShipment(idPartialShipment);
        }

        /// <returns>IList<Pedimento></returns>
        public IList<SupplyTrack.Objects.Pedimento> SearchPedimentosForPartialShipment(int idPartialShipment)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Pass-through of the pedimentos for one shipment;
            // SearchPedimentosForPartialShipmentsReport is the separate report variant.
            return objPartialShipmentDAL.SearchPedimentosForPartialShipment(idPartialShipment);
        }

        /// <summary>
        /// Actualiza el número de Embarques relacionados a un pedimento Parte II     
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        public void ActualizarEmbarque(int IdPrepedimento)
        {
            // Renumbering happens only for a Parte II pedimento; for any other, the method returns
            // without touching the data.
            bool EsParteII = new BLL.PedimentoBLL(this.li).IsPedimentoParteII(IdPrepedimento);
            if (EsParteII)
            {
                DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
                IList<SupplyTrack.Objects.PartialShipment> lstPartialShipment = objPartialShipmentDAL.SelectEmbarqueXPedimento(IdPrepedimento);
                if (lstPartialShipment.Count > 0)
                {
                    // Shipments are numbered 1, 2, 3 and onward in the order the DAL lists them,
                    // so three shipments get 1, 2 and 3 whatever numbers they held before.
                    int ConsecutivoEmbarque = 1;
                    // One object is reused for every update with only ShipmentNumber and
                    // IdPartialShipment set; each UpdateShipmentNumber is a separate call, so a
                    // failure partway leaves the earlier shipments already renumbered.
                    SupplyTrack.Objects.PartialShipment objPartialShipment = new SupplyTrack.Objects.PartialShipment();
                    foreach (SupplyTrack.Objects.PartialShipment item in lstPartialShipment)
                    {
                        objPartialShipment.ShipmentNumber = ConsecutivoEmbarque;
                        objPartialShipment.IdPartialShipment = item.IdPartialShipment;
                        objPartialShipmentDAL.UpdateShipmentNumber(objPartialShipment);
                        ConsecutivoEmbarque++;
                    }
                }
            }
        }

        public void UpdateShipmentCustomBroker(int idPartialShipment, int idCustomBroker)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // A PartialShipmentFTP carries just the two ids for the update, and Map is set from
            // the inherited mapper before the DAL call.
            Objects.PartialShipmentFTP partialShipmentBroker = new Objects.PartialShipmentFTP();
            partialShipmentBroker.IdPartialShipment = idPartialShipment;
            partialShipmentBroker.IdCustomBroker = idCustomBroker;

            objPartialShipmentDAL.Map = this.mapper;
            objPartialShipmentDAL.UpdateShipmentCustomBroker(partialShipmentBroker);
        }

        public IList<SupplyTrack.Objects.PartialShipment> SelectEmbarqueXDetallePedimento(int IdDetallePrepedimento)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the shipments linked to one prepedimento detail id as the DAL lists them.
            return objPartialShipmentDAL.SelectEmbarqueXDetallePedimento(IdDetallePrepedimento);
        }

        public IList<SupplyTrack.Objects.PartialShipment> SelectEmbarqueXRemesa(int IdRemesa)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the shipments for a remesa id; SelectShipmentByRemesa below returns a single
            // int for the same key.
            return objPartialShipmentDAL.SelectEmbarqueXRemesa(IdRemesa);
        }


        /// <summary>
        /// Metodo que retorna el consecutivo de embarque.
        /// </summary>
        /// <param name="idPartialShipment"></param>
        /// <returns></returns>
        public int SelectShipmentNumberByID(int idPartialShipment)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the shipment's consecutive number as an int from the DAL.
            return objPartialShipmentDAL.SelectShipmentNumberByID(idPartialShipment);
        }

        public string SelectCreatedByID(int idPartialShipment)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the DAL's CreatedBy string for the shipment id.
            return objPartialShipmentDAL.SelectCreatedByID(idPartialShipment);
        }

        /// <summary>
        /// Metodo para montar objeto con la información suficiente para que el webservice envie
        /// al conciliador las locaciones.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<Objects.ObjectWS> GetListEmbarquesByNumber(SupplyTrack.Objects.PartialShipment obj)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // The PartialShipment serves as the filter, and the ObjectWS list comes back as the
            // DAL builds it.
            return objPartialShipmentDAL.GetListEmbarquesByNumber(obj);
        }

        public IList<int> GetIdFacturaByIdPartialShipment(int IdEmbarque)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the invoice ids linked to the shipment id as a list of integers.
            return objPartialShipmentDAL.GetIdFacturaByIdPartialShipment(IdEmbarque);
        }

        public IList<SupplyTrack.Objects.PartialShipment> SelectShipmentsByInvoice(FacturaDetalleFinder finder)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // The FacturaDetalleFinder is passed straight to the DAL as the filter.
            return objPartialShipmentDAL.SelectShipmentsByInvoice(finder);
        }

        public IList<SupplyTrack.Objects.PartialShipment> SelectPedimentoRemesaByInvoice(int IdFactura)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns the shipments with their pedimento and remesa data for one invoice id, as
            // the DAL builds them.
            return objPartialShipmentDAL.SelectPedimentoRemesaByInvoice(IdFactura);
        }

        public int SelectShipmentByRemesa(int IdRemesa)
        {
            DAL.PartialShipmentDAL objPartialShipmentDAL = new DAL.PartialShipmentDAL();
            // Returns a single int for the remesa id; what it holds when nothing matches depends
            // on the DAL.
            return objPartialShipmentDAL.SelectShipmentByRemesa(IdRemesa);
        }
    }
}
