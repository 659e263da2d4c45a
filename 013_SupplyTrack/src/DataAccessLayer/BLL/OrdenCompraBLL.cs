/*
 * Business logic for orders and for records built from purchase-order XML: it reads an order for
 * authorization, updates that authorization, and inserts or updates locations and companies. The
 * two order methods share the inherited mapper: each gives it to a new DAL, begins a transaction,
 * commits, and on failure rolls back if a session is open before rethrowing. createLocation and
 * createCompany look up country, then state, then city through CatalogoBLL, each lookup keyed by
 * codes from the one before. Only the first failed lookup is logged. The record is inserted or
 * updated only when no failure was flagged, and the returned flag is true only when a lookup
 * failed while idLogWebService was positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Events;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Transactions;
using System.ServiceModel;
namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL:GenericBLL<OrdenCompra,OrdenCompraDAL,int,OrdenFinder>
    {
         /// <summary>
         /// Selecciona toda la informacion de una orden de compra para su autorización
         /// </summary>
         /// <param name="IdOrden">Id de la Orden de Compra</param>
         /// <returns></returns>
         public OrdenCompra SelectOrdenCompraAuthorizedById(int IdOrden)
         {
             // A new DAL is created on each call; assigning the mapper makes its query run inside
             // the transaction opened below.
             OrdenCompraDAL dal = new OrdenCompraDAL();
             OrdenCompraFinder finder = new OrdenCompraFinder();
             finder.IdOrden = IdOrden;
             dal.Map = mapper;
             OrdenCompra param = new OrdenCompra();
             try
             {
                 // Even this read runs between BeginTransaction and CommitTransaction, so it uses
                 // the same session-handling path as the update methods.
                 mapper.BeginTransaction();
                 param = dal.SelectOrdenCompraAuthorizedById(finder);
                 mapper.CommitTransaction();
             }
             catch (Exception ex)
             {
                 // Rollback is attempted only when the mapper reports an open session, and the
                 // exception is rethrown in either case, so callers always see the failure.
                 if (mapper.IsSessionStarted)
                     mapper.RollBackTransaction();
                 throw ex;
             }
             // This replaces the placeholder OrdenCompra created above with whatever the DAL
             // returned; when an exception occurs this line is never reached.
             return param;
         }

         /// <summary>
         /// Actualiza la autorizacion de una orden de compra
         /// </summary>
         /// <param name="param">parametros a modificar</param>
         public void UpdateAuthorizedPO(OrdenCompra param)
         {
             OrdenCompraDAL dal = new OrdenCompraDAL();
             dal.Map = mapper;
             try
             {
                 mapper.BeginTransaction();
                 dal.UpdateAuthorizedPO(param);
                 // The commit comes before the notification objects below, so the update is
                 // already persisted if creating one of them throws; that exception still reaches
                 // the catch and is rethrown.
                 mapper.CommitTransaction();
                 // Compra picks which notification object is built: purchase-order authorization
                 // when true, sales-order authorization otherwise.
                 if (param.Compra)
                 {
                     using (PurchaseOrderAuthorized PurchaseOrderAuthorized = new PurchaseOrderAuthorized())
                     {
                         // An IdOrdenCompra of -1 means "use IdOrden instead": IdOrdenCompra -1
                         // with IdOrden 57 gives 57, while IdOrdenCompra 12 gives 12. The object
                         // is disposed as soon as the using block ends, right after the id is set.
                         PurchaseOrderAuthorized.IdPurchaseOrder = param.IdOrdenCompra == -1 ? param.IdOrden : param.IdOrdenCompra;
                     }
                 }
                 else
                 {
                     using (SalesOrderAuthorized oSalesOrderAuthorized = new SalesOrderAuthorized())
                     {
                         // Same -1 fallback rule as the purchase branch, applied to the
                         // sales-order id.
                         oSalesOrderAuthorized.IdSaleOrder = param.IdOrdenCompra == -1 ? param.IdOrden : param.IdOrdenCompra;
                     }
                 }
             }
             catch (Exception ex)
             {
                 if (mapper.IsSessionStarted)
                     mapper.RollBackTransaction();
                 throw ex;
             }
         }


        /// <summary>
        /// Crear Ubicaciones mediante purchase order 
        /// </summary>
        /// <param name="purchaseOrder">the purchase order</param>
        /// <param name="location">Location</param>
        /// <param name="log">Log Info obj</param>
        /// <param name="idEntity">idEntity</param>
        /// <param name="idLogWebService">idLogWebService (optional)</param>
        /// <returns>returns true if a catalog lookup failed and was registered, otherwise false</returns>
        public bool createLocation(XmlV2Class.Purchase_Order.PurchaseOrderHeader purchaseOrder
                                , XmlV2Class.Purchase_Order.Location location
                                , XmlV2Class.Purchase_Order.Log log
                                , int idEntity
                                , int idLogWebService)
        {
            EntidadFinder finder = new EntidadFinder();
            EntidadDAL dal = new EntidadDAL();
            IList<Entidad> e = new List<Entidad>();
            Ubicacion ubicacion = new Ubicacion();
            bool bolad = false;
            int i = 0;
            finder.IdEntidad = idEntity;
            // The entity is read by idEntity; if the list is empty, e[0] below throws
            // ArgumentOutOfRangeException before any catalog lookup is made.
            e = dal.SelectentityById(finder);

            // Each XML field contributes only its first element's value; LocationNumber is read as
            // a single value.
            ubicacion.Activo = location.Active.First.Value;
            ubicacion.IdEntidad = e[0].IdEntidad;
            ubicacion.Descripcion = location.Description2.First.Value;
            ubicacion.CP = location.ZIPCode.First.Value;
            ubicacion.Domicilio = location.Address.First.Value;
            ubicacion.NumeroUbicacion = location.LocationNumber.Value;
            // Locations built here never carry an IdAduana and always have
            // AutoReleaseFinalConfirmation set to true.
            ubicacion.IdAduana = null;
            ubicacion.AutoReleaseFinalConfirmation = true;

            Catalogo catalData = new Catalogo();
            Catalogo catalState = new Catalogo();
            Catalogo catalCity = new Catalogo();
            CatalogoBLL catalBLL = new CatalogoBLL(li);
            // Country and state ISO codes go into StringVar3 and the city code into StringVar2,
            // the fields the catalog select methods filter on.
            catalData.StringVar3        = location.ISOCountry.First.Value;
            catalState.StringVar3       = location.ISOState.First.Value;
            catalCity.StringVar2        = location.ISOCity.First.Value;
            Catalogo catalReturned  = catalBLL.selectCatalogoCountry(catalData);

            if (catalReturned != null)
            {
                // Nacional is set to true only when the resolved country matches the entity's own
                // IdPais; otherwise it keeps whatever value a new Ubicacion has.
                if (catalReturned.IdCatalogo == e[0].IdPais)
                {
                    ubicacion.Nacional = true;
                }

                // The state search is narrowed by the country's StringVar3, so the state code is
                // matched only within that country.
                catalState.StringVar1 = catalReturned.StringVar3;

                ubicacion.IdPais = catalReturned.IdCatalogo;
                Catalogo catalReturnedState = catalBLL.selectCatalogoState(catalState);

                if (catalReturnedState != null)
                {
                    // The city search is narrowed by both the country's and the state's StringVar3
                    // codes, plus the city code set earlier.
                    catalCity.StringVar1    = catalReturned.StringVar3;
                    catalCity.StringVar3    = catalReturnedState.StringVar3;

                    ubicacion.IdEstado      = catalReturnedState.IdCatalogo;
                    ubicacion.Estado        = catalReturnedState.StringVar3;

                    Catalogo catalReturnedCity = catalBLL.selectCatalogoCity(catalCity);

                    if (catalReturnedCity != null)
                    {
                        ubicacion.IdCiudad  = catalReturnedCity.IdCatalogo;
                    }
                    else
                    {
                        // The log text is appended whenever the lookup fails. The web-service log
                        // entry, and the flag that stops the upsert, happen only when
                        // idLogWebService is positive.
                        log.LogText.Append().Value = LogMessages.CityNotFound;
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                                LogMessages.CityNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                            bolad = true;
                        }
                    }

                }
                else
                {
                    log.LogText.Append().Value = LogMessages.StateNotFound;
                    if (idLogWebService > 0)
                    {
                        WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                            LogMessages.StateNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                        bolad = true;
                    }
                }

            }
            else
            {
                log.LogText.Append().Value = LogMessages.CountryNotFound;
                if (idLogWebService > 0)
                {
                    WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                        LogMessages.CountryNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                    bolad = true;
                }
            }

            // With idLogWebService 0 or less, a failed lookup leaves bolad false, so execution
            // still reaches the upsert with the country, state or city id left unset.
            if (!bolad)
            {
                Catalogo catalDataType      = new Catalogo();
                catalDataType.StringVar1    = location.Type2.First.Value;
                Catalogo catalTypeLocation  = catalBLL.selectCatalogoTypeUbicaciones(catalDataType);

                // A failed location-type lookup is neither logged nor flagged; IdTipoUbicacion
                // simply stays unset.
                if (catalTypeLocation != null)
                {
                    ubicacion.IdTipoUbicacion = catalTypeLocation.IdCatalogo;
                }

                UbicacionBLL locationBLL    = new UbicacionBLL(li);
                // selectLocationEntity decides between insert and update: no match inserts, and a
                // match updates the existing row.
                Ubicacion locationReturned  = locationBLL.selectLocationEntity(ubicacion);
                if (locationReturned == null)
                {
                    // The id returned by Insert is kept only in i; the method returns bolad, which
                    // is false on this path.
                    i = locationBLL.Insert(ubicacion);
                    return bolad;
                }
                else
                {
                    // Copying the existing IdUbicacion makes Update overwrite the matched row
                    // instead of creating a duplicate.
                    ubicacion.IdUbicacion   = locationReturned.IdUbicacion;
                    i = locationReturned.IdUbicacion;
                    locationBLL.Update(ubicacion);
                    return bolad;
                }


            }
            else
                return bolad;
        }

        /// <summary>
        /// Create company and it is callded by the Purchase order parser
        /// </summary>
        /// <param name="purchaseOrder">purchaseOrder</param>
        /// <param name="company">Obj Entity</param>
        /// <param name="log">Log obj</param>
        /// <param name="idLogWebService">idLogWebService (optional)</param>
        /// <returns>returns true if a catalog lookup failed and was registered, otherwise false</returns>
        public bool createCompany(XmlV2Class.Purchase_Order.PurchaseOrderHeader purchaseOrder
               , XmlV2Class.Purchase_Order.Entity company
               , XmlV2Class.Purchase_Order.Log log
               , int idLogWebService)
        {
            bool bolad = false;

            EntidadBLL bllEntidad = new EntidadBLL(li);
            Entidad ent = new Entidad();
            int i = 0;

            // As with locations, each XML field contributes only its first element's value, while
            // CompanyNumber is read as a single value.
            ent.NumeroCorporativo = company.CorporateNumber.First.Value;
            ent.NumeroEntidad = company.CompanyNumber.Value;
            ent.RazonSocial = company.CompanyName.First.Value;
            ent.Dir1 = company.Address.First.Value;
            ent.CP = company.ZIPCode.First.Value;
            ent.Telefono1 = company.PhoneNumber1.First.Value;
            ent.Telefono2 = company.PhoneNumber2.First.Value;
            ent.Fax = company.Fax.First.Value;
            ent.RFC = company.Taxid.First.Value;
            ent.PgWeb1 = company.Url.First.Value;
            ent.Activo = company.Active.First.Value;
            ent.URLLogo = company.Urllogo.First.Value;
            // Productor is true only for an exact, case-sensitive match of PRODUCER or
            // TRADER_PRODUCER; for example, "producer" or "TRADER" gives false.
            ent.Productor = company.BusinessOrderType.First.Value == "PRODUCER" ||
                            company.BusinessOrderType.First.Value == "TRADER_PRODUCER";
            ent.NombreCorto = company.ShortName.First.Value;

            Catalogo catalData = new Catalogo();
            Catalogo catalState = new Catalogo();
            Catalogo catalCity = new Catalogo();
            CatalogoBLL catalBLL = new CatalogoBLL(li);
            catalData.StringVar3 = company.ISOCountry.First.Value;
            catalState.StringVar3 = company.ISOState.First.Value;
            catalCity.StringVar2 = company.ISOCity.First.Value;
            Catalogo catalReturned = catalBLL.selectCatalogoCountry(catalData);

            if (catalReturned != null)
            {
                // Besides the ids, the company also stores the country's and the state's
                // StringVar3 codes in Pais and Estado.
                catalState.StringVar1 = catalReturned.StringVar3;

                ent.IdPais = catalReturned.IdCatalogo;
                ent.Pais = catalReturned.StringVar3;
                Catalogo catalReturnedState = catalBLL.selectCatalogoState(catalState);

                if (catalReturnedState != null)
                {
                    catalCity.StringVar1 = catalReturned.StringVar3;
                    catalCity.StringVar3 = catalReturnedState.StringVar3;

                    ent.IdEstado = catalReturnedState.IdCatalogo;
                    ent.Estado = catalReturnedState.StringVar3;

                    Catalogo catalReturnedCity = catalBLL.selectCatalogoCity(catalCity);

                    if (catalReturnedCity != null)
                    {
                        ent.IdCiudad = catalReturnedCity.IdCatalogo;
                    }
                    else
                    {
                        // As in createLocation, the log text is always appended on a failed
                        // lookup, but the registry entry and flag require a positive
                        // idLogWebService.
                        log.LogText.Append().Value = LogMessages.CityNotFound;
                        if (idLogWebService > 0)
                        {
                            WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                                LogMessages.CityNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                            bolad = true;
                        }
                    }
                }
                else
                {
                    log.LogText.Append().Value = LogMessages.StateNotFound;
                    if (idLogWebService > 0)
                    {
                        WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                            LogMessages.StateNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                        bolad = true;
                    }
                }
            }
            else
            {
                log.LogText.Append().Value = LogMessages.CountryNotFound;
                if (idLogWebService > 0)
                {
                    WebServiceClass.RegisterLog(li, idLogWebService, purchaseOrder.Node,
                        LogMessages.CountryNotFound, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, purchaseOrder.Node));
                    bolad = true;
                }
            }
            if (!bolad)
            {
                // The business-line (Giro) lookup is done only for producers and is keyed by Name;
                // when it finds nothing, IdGiro stays unset and nothing is logged.
                if (ent.Productor)
                {
                    Catalogo catalDataBor = new Catalogo();
                    catalDataBor.Name = company.BusinessOrderType.First.Value;
                    Catalogo catalReturnedBor = catalBLL.selectCatalogoGiro(catalDataBor);
                    if (catalReturnedBor != null)
                    {
                        ent.IdGiro = catalReturnedBor.IdCatalogo;
                    }
                }

                User login = new User();
                UserBLL logBll = new UserBLL(li);
                // The contact login and email come from the user whose login equals li.Login; if
                // no user is found, both fields stay unset.
                login.Login = li.Login;
                User loginReturned = logBll.SelectUserLoginEmail(login);
                if (loginReturned != null)
                {
                    ent.LoginContacto = loginReturned.Login;
                    ent.Email = loginReturned.Email;
                }
                // Definedtype turns the XML Type2 text into a single character, and entities typed
                // 'C' skip the IdEntidadP assignment.
                ent.Tipo = bllEntidad.Definedtype(company.Type2.First.Value);
                if (ent.Tipo != 'C')
                {
                    EntidadDAL dalEnt = new EntidadDAL();
                    Entidad entReturned = new Entidad();
                    ent.IdEntidadP = entReturned.IdEntidad;
                }
                // LastTranfer is stamped with local time whether the entity ends up inserted or
                // updated.
                ent.LastTranfer = DateTime.Now;
                EntidadDAL entDAL = new EntidadDAL();
                // ExistEntity decides between insert and update: null inserts a new entity, and a
                // match updates it under the matched id.
                Entidad entityReturned = entDAL.ExistEntity(ent);
                if (entityReturned == null)
                {
                    i = entDAL.Insert(ent);
                    return bolad;
                }
                else
                {
                    // Copying the matched IdEntidad makes Update target the existing entity; the
                    // method then returns bolad, which is false on this path.
                    ent.IdEntidad = entityReturned.IdEntidad;
                    i = entityReturned.IdEntidad;
                    entDAL.Update(ent);
                    return bolad;
                }
            }
            else
                return bolad;
        }
    }
} 
