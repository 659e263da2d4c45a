/*
 * Looks up the locations, users, purchase orders, order details and max-min events that a purchase
 * invoice is built from. Each lookup fills a finder object and passes it to a DAL class. Every DAL
 * object is created per call and bound to the instance's shared mapper, so all queries run through
 * the same mapper and its transaction. Company, login and culture come from instance state and are
 * stamped onto the finders, and many order queries set SinFacturar from the IsValidUMPLessInvoice
 * app setting. Order details are enriched in two passes: first the available release events for
 * each line, then max-min events for parts that have a max-min configuration.
 */
using System;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using SupplyTrack.Utilities;
using System.Data.SqlClient;
//using SupplyTrack.Pages.Compras; (declared by no file)
using SupplyTrack.Exceptions;
using Brimelor.D.BLL.Centralizacion2.MayorizacionBLL;
//using DAL2Cntl; (declared by no file)
using Brimelor.D.Contracts.EntityObjects.SIGCMModels;
using Brimelor.D.BLL.DataAccess;
using Brimelor.D.Contracts.EntityObjects.UtilitiesModels;
using Brimelor.D.Contracts.EntityObjects.EntityModels;
using System.Data.SqlTypes;
using SupplyTrack.DAL;
//using SupplyTrack.BLL.Inventario; (declared by no file)
//using SupplyTrack.DAL.Inventario; (declared by no file)
//using SupplyTrack.Objects.ComunObjects; (declared by no file)
//using SupplyTrack.DAL.WebServices.Customs; (declared by no file)
//using SupplyTrack.DAL.ADO.Customs; (declared by no file)
using System.Linq;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region Selects
        /// <summary>
        /// Returns the first active location registered to the current company, or null when the
        /// query finds none; the first row is taken in whatever order the DAL returns them.
        /// </summary>
        public SupplyTrack.Objects.Ubicacion SelectCustomerDefault()
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.IdEntidadUbicacion = this.idCompany;

            IList<Ubicacion> ubicacionList = null;
            ubicacionList = this.SelectLocations(ubicacionFinder);

            if (ubicacionList.Equals(null) || ubicacionList.Count <= 0)
            {
                return null;
            }
            return ubicacionList[0];
        }

        public IList<Ubicacion> SelectCustomer(int idProveedor, bool SCM)
        {
            return SelectCustomerLocations(idProveedor, string.Empty, SCM);
        }

        public IList<Ubicacion> SelectCustomer(int idProveedor, string numeroUbicacion, bool SCM)
        {
            return SelectCustomerLocations(idProveedor, numeroUbicacion, SCM);
        }

        /// <summary>
        /// Chooses the location filter from SCM and idProveedor. With SCM and idProveedor below 1
        /// (for example 0) it searches by the current company and login. With SCM and a positive
        /// id, for example 42, it searches by IdEntidadHijo = 42. Without SCM it ignores
        /// idProveedor and searches locations owned by the current company.
        /// </summary>
        private IList<Ubicacion> SelectCustomerLocations(int idProveedor, string numeroUbicacion, bool SCM)
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.NumeroUbicacion = numeroUbicacion;

            if (SCM == true)
            {
                if (idProveedor < 1)
                {
                    ubicacionFinder.IdCompany = this.idCompany;
                    ubicacionFinder.Login = this.login;
                }
                else
                {
                    ubicacionFinder.IdEntidadHijo = idProveedor;
                }
            }
            else
            {
                ubicacionFinder.IdEntidadUbicacion = this.idCompany;
            }

            IList<Ubicacion> ubicacionList = null;
            ubicacionList = this.SelectLocations(ubicacionFinder);

            return ubicacionList;
        }

        /// <summary>
        /// Looks for a default supplier location only when no user matches the current company and
        /// login. In that case it takes the first entity the company/login query finds and returns
        /// that entity's first active location. When a user is found, or nothing matches, the
        /// result is null.
        /// </summary>
        public SupplyTrack.Objects.Ubicacion SelectSupplierDefault(bool SCM)
        {
            Ubicacion ubicacion = new Ubicacion();
            ubicacion = null;

            UserFinder userFinder = new UserFinder();
            userFinder.IdEntidad = this.idCompany;
            userFinder.Login = this.login;

            IList<User> usuarioList = null;
            usuarioList = this.SelectUser(userFinder);

            if (usuarioList == null || usuarioList.Count < 1)
            {
                EntidadDAL entidadDAL = new EntidadDAL();
                entidadDAL.Map = this.mapper;

                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.IdCompania = this.idCompany;
                entidadFinder.Login = this.login;
                // With SCM, TipoEntidad stays unset, so the entity query is not restricted by
                // type; without it only type "P" entities qualify.
                if (SCM == false)
                {
                    entidadFinder.TipoEntidad = "P";
                }

                IList<Entidad> listEntidad = null;
                try
                {
                    listEntidad = entidadDAL.Select(entidadFinder);
                }
                catch (Exception ex)
                {
                    // The rollback goes through the instance's shared mapper, so a failure here
                    // aborts whatever transaction is open on it, not just this query.
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
                }

                // Only the first entity found is used, so with several matches the result depends
                // on the DAL's row order.
                if (listEntidad != null && listEntidad.Count > 0)
                {
                    UbicacionFinder ubicacionFinder = new UbicacionFinder();
                    ubicacionFinder.IdEntidadUbicacion = listEntidad[0].IdEntidad;

                    IList<Ubicacion> ubicacionList = null;
                    ubicacionList = this.SelectLocations(ubicacionFinder);

                    if (!ubicacionList.Equals(null) && ubicacionList.Count > 0)
                    {
                        ubicacion = ubicacionList[0];
                    }
                }
            }
            return ubicacion;
        }

        /// <summary>
        /// Builds an invoice object carrying only the customer id and pre-sets IdEntidadUbicacion
        /// to idSupplier before handing off to the shared SelectSupplier; which branch runs there
        /// depends on that invoice's Detalles.
        /// </summary>
        public IList<SupplyTrack.Objects.Ubicacion> SelectSupplierSameInvoice(int idSupplier, int idCustomer, string locationNumber,
                                                                              bool SCM)
        {
            FacturaCompra facturaCompra = new FacturaCompra();
            FacturaCompraDAL facturaBLL = new FacturaCompraDAL();

            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.IdCompany = this.idCompany;
            facturaCompra.IdCliente = idCustomer;
            ubicacionFinder.NumeroUbicacion = locationNumber;
            ubicacionFinder.IdEntidadUbicacion = idSupplier;
            return SelectSupplier(facturaCompra, ubicacionFinder, SCM);
        }

        /// <summary>
        /// When idInvoice is positive, the stored invoice and its part details replace the object
        /// built here, so idCustomer only takes effect for an idInvoice of 0 or less. For example,
        /// idInvoice 0 with idCustomer 7 searches suppliers linked to customer 7, while idInvoice
        /// 15 uses invoice 15's own customer and supplier.
        /// </summary>
        public IList<Ubicacion> SelectSupplier(int idInvoice, int idCustomer, string locationNumber, bool SCM)
        {
            FacturaCompra facturaCompra = new FacturaCompra();
            FacturaCompraDAL facturaBLL = new FacturaCompraDAL();

            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.IdCompany = this.idCompany;
            facturaCompra.IdCliente = idCustomer;
            ubicacionFinder.NumeroUbicacion = locationNumber;

            if (idInvoice > 0)
            {
                facturaCompra = facturaBLL.Select(idInvoice);

                facturaCompra.Detalles = this.SelectPartsDetails(idInvoice);
            }

            return SelectSupplier(facturaCompra, ubicacionFinder, SCM);
        }

        /// <summary>
        /// An invoice that already has detail lines is pinned to its own supplier's locations.
        /// Otherwise the search widens to supplier locations linked to the invoice's customer
        /// through IdEntidadPadre, filtered by the current login.
        /// </summary>
        private IList<Ubicacion> SelectSupplier(FacturaCompra facturaCompra, UbicacionFinder ubicacionFinder, bool SCM)
        {
            if (facturaCompra.Detalles != null && facturaCompra.Detalles.Count > 0)
            {
                ubicacionFinder.IdEntidadUbicacion = facturaCompra.IdProveedor;
            }
            else
            {
                // IdCompany is overwritten with -1 here, replacing the company set by the public
                // callers, so the customer link drives this search instead.
                ubicacionFinder.IdCompany = -1;
                ubicacionFinder.IdEntidadPadre = facturaCompra.IdCliente;
                ubicacionFinder.Login = this.login;
                if (SCM == false)
                {
                    // Without SCM only entities of type "P" qualify; with SCM the finder asks for
                    // service suppliers instead.
                    ubicacionFinder.TipoEntidad = "P";
                }
                else
                {
                    ubicacionFinder.OnlyServiceSuppliers = true;
                }
            }

            return this.SelectLocations(ubicacionFinder);
        }

        /// <summary>
        /// Every location lookup in this class ends here. It changes the caller's finder in place
        /// by stamping the current culture and forcing Activo to true, so inactive locations are
        /// never returned through these methods.
        /// </summary>
        private IList<Ubicacion> SelectLocations(UbicacionFinder ubicacionFinder)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = this.mapper;

            ubicacionFinder.Culture = this.culture;
            ubicacionFinder.Activo = true;

            IList<Ubicacion> ubicacionList = null;
            try
            {
                ubicacionList = ubicacionDAL.Select(ubicacionFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }


            return ubicacionList;
        }

        /// <summary>
        /// Loads one invoice detail by id; unlike the location and user wrappers, it does not roll
        /// back the mapper's transaction before rethrowing.
        /// </summary>
        private FacturaDetalle SelectFacturaDetalle(int idDetalleFactura)
        {
            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
            facturaDetalleDAL.Map = this.mapper;

            FacturaDetalle facturaDetalle = new FacturaDetalle();
            try
            {
                facturaDetalle = facturaDetalleDAL.Select(idDetalleFactura);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleDAL; Method:Select;\n" + ex.Message);
            }
            return facturaDetalle;
        }

        /// <summary>
        /// This overload filters users by finder and returns a list; the next one fetches a single
        /// user by login. Both roll back the shared transaction on failure.
        /// </summary>
        private IList<User> SelectUser(UserFinder userFinder)
        {
            UserDAL userDAL = new UserDAL();
            userDAL.Map = this.mapper;
            IList<User> usuarioList = null;
            try
            {
                usuarioList = userDAL.Select(userFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UserDAL; Method:Select;\n" + ex.Message);
            }

            return usuarioList;
        }

        private User SelectUser(string login)
        {
            UserDAL userDAL = new UserDAL();
            userDAL.Map = this.mapper;
            User usuario = null;
            try
            {
                usuario = userDAL.Select(login);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UserDAL; Method:Select;\n" + ex.Message);
            }

            return usuario;
        }

        /// <summary>
        /// Returns active, non-service purchase orders for the given supplier in the current
        /// company. A supplier id below 1 throws validation code 1BLL107 before any query runs.
        /// </summary>
        public IList<OrdenCompra> SelectOrders(int idProveedor)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.Activo = true;
            finder.Service = false;
            // SinFacturar is true only when the IsValidUMPLessInvoice setting is exactly "1"; any
            // other value gives false. The key must be present, since a missing key leaves nothing
            // to call ToString on.
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.Culture = this.culture;
            return this.SelectOrders(finder);
        }

        /// <summary>
        /// Runs the same query as SelectOrders(int) except that Service is true, so it returns
        /// service orders.
        /// </summary>
        public IList<OrdenCompra> SelectServicesOrders(int idProveedor)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.Activo = true;
            finder.Service = true;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.Culture = this.culture;
            return this.SelectOrders(finder);
        }

        /// <summary>
        /// Leaves Service unset and filters by the open flag instead, so both service and
        /// non-service orders can match.
        /// </summary>
        public IList<OrdenCompra> SelectOrders(int idProveedor, bool open)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.Activo = true;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.Culture = this.culture;
            finder.Open = open;
            return this.SelectOrders(finder);
        }

        /// <summary>
        /// Runs the same finder twice. The first query, without SinFacturar, confirms the order
        /// number exists for this supplier and throws 1BLL0041 if not. The second, with SinFacturar
        /// from the setting, throws 1BLL0042 if it is empty, so callers can tell a missing order
        /// from one excluded by that filter. Returns the first match.
        /// </summary>
        public OrdenCompra SelectOrder(int idProveedor, string numeroOrden)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.NumeroOrden = numeroOrden;
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.Activo = true;
            finder.Culture = this.culture;

            IList<OrdenCompra> ordenCompraList = null;
            ordenCompraList = this.SelectOrders(finder);
            if (ordenCompraList == null || ordenCompraList.Count < 1)
            {
                throw new SupplyTrackValidationException("1BLL0041");
            }
            // Only SinFacturar changes between the two queries; every other filter stays as set
            // above.
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            ordenCompraList = this.SelectOrders(finder);
            if (ordenCompraList == null || ordenCompraList.Count < 1)
            {
                throw new SupplyTrackValidationException("1BLL0042");
            }

            return ordenCompraList[0];
        }

        /// <summary>
        /// Looks up an order by number across the whole company, with no supplier filter and with
        /// Compra set. It applies the same two-stage 1BLL0041 / 1BLL0042 check as the overload
        /// above.
        /// </summary>
        public OrdenCompra SelectOrder(string numeroOrden)
        {
            OrdenFinder finder = new OrdenFinder();
            finder.NumeroOrden = numeroOrden;
            finder.IdCompania = this.idCompany;
            finder.Activo = true;
            finder.Culture = this.culture;
            finder.Compra = true;

            IList<OrdenCompra> ordenCompraList = null;
            ordenCompraList = this.SelectOrders(finder);
            if (ordenCompraList == null || ordenCompraList.Count < 1)
            {
                throw new SupplyTrackValidationException("1BLL0041");
            }
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            ordenCompraList = this.SelectOrders(finder);
            if (ordenCompraList == null || ordenCompraList.Count < 1)
            {
                throw new SupplyTrackValidationException("1BLL0042");
            }
            return ordenCompraList[0];
        }

        /// <summary>
        /// Narrows the supplier's active orders to those matching a part id.
        /// </summary>
        public IList<OrdenCompra> SelectOrders(int idProveedor, int idParte)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.IdParte = idParte;
            finder.Activo = true;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.Culture = this.culture;
            return this.SelectOrders(finder);
        }

        /// <summary>
        /// Further narrows by order id and material type, on top of supplier and part.
        /// </summary>
        public IList<OrdenCompra> SelectOrders(int idProveedor, int idParte, int idOrden, int idTipoMaterial)
        {
            if (idProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }

            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = this.idCompany;
            finder.IdProveedor = idProveedor;
            finder.IdParte = idParte;
            finder.Activo = true;
            finder.SinFacturar = ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.Culture = this.culture;
            finder.IdOrden = idOrden;
            finder.IdTipoMaterial = idTipoMaterial;
            return this.SelectOrders(finder);
        }

        /// <summary>
        /// Loads an order by id and rejects it with 1BLL110 when its supplier differs from the
        /// invoice's supplier. Otherwise it attaches the order's details through
        /// SelectOrderDetails(int).
        /// </summary>
        public OrdenCompra SelectOrder(FacturaCompra facturaCompra, int idOrden)
        {
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            ordenCompraDAL.Map = this.mapper;

            OrdenCompra ordenCompra = new OrdenCompra();
            ordenCompra = null;

            try
            {
                ordenCompra = ordenCompraDAL.Select(idOrden);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + ex.Message);
            }

            // The supplier comparison runs before details are loaded, so a mismatched order never
            // gets its details fetched.
            if (facturaCompra.IdProveedor != ordenCompra.IdProveedor)
            {
                throw new SupplyTrackValidationException("1BLL110");
            }

            if (!ordenCompra.Equals(null))
            {
                ordenCompra.Detalles = this.SelectOrderDetails(ordenCompra.IdOrden);
            }
            return ordenCompra;
        }
        /// <summary>
        /// Fills the caller's finder in place with company, supplier, active and SinFacturar
        /// filters. Returns the first matching order with its details, or null when nothing
        /// matches. A supplier id below 1 or an empty order number throws 1BLL111.
        /// </summary>
        public OrdenCompra SelectOrder(FacturaCompra facturaCompra, OrdenFinder ordenFinder)
        {
            // Only the empty string fails this check; a null NumeroOrden passes through to the
            // query.
            if (facturaCompra.IdProveedor < 1 || ordenFinder.NumeroOrden == string.Empty)
            {
                throw new SupplyTrackValidationException("1BLL111");
            }

            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            ordenCompraDAL.Map = this.mapper;

            ordenFinder.IdCompania = this.idCompany;
            ordenFinder.IdProveedor = facturaCompra.IdProveedor;
            ordenFinder.Activo = true;
            ordenFinder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");

            IList<OrdenCompra> lstOrdenCompra = null;
            try
            {
                lstOrdenCompra = ordenCompraDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + ex.Message);
            }

            OrdenCompra ordenCompra = new OrdenCompra();
            ordenCompra = null;

            // Only the first order returned is used; any further matches are ignored.
            if (!lstOrdenCompra.Equals(null) && lstOrdenCompra.Count > 0)
            {
                ordenCompra = lstOrdenCompra[0];
                ordenCompra.Detalles = this.SelectOrderDetails(ordenCompra.IdOrden);
            }

            return ordenCompra;
        }

        /// <summary>
        /// Gathers the order lines behind an invoice. It finds every order linked to the invoice
        /// id, fetches each order's details filtered by the invoice's supplier location, location
        /// and material type, and appends them in order. Returns an empty list, not null, when no
        /// orders are linked.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetailsFromSameInvoice(int idInvoice)
        {
            IList<OrdenDetalle> ordenDetList = null;
            IList<OrdenDetalle> orderDetFinalList = new List<OrdenDetalle>();

            IList<OrdenCompra> ordenList = null;

            SupplyTrack.DAL.OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            ordenCompraDAL.Map = this.mapper;

            OrdenFinder finder = new OrdenFinder();

            // The invoice is loaded first because its location and material type fields drive the
            // detail filter for every order below.
            FacturaCompra facturaCompra = SelectInvoice(idInvoice);

            finder.IdFactura = idInvoice;

            try
            {
                ordenList = ordenCompraDAL.Select(finder);

            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + ex.Message);
            }

            if (ordenList != null && ordenList.Count > 0)
            {
                foreach (var item in ordenList)
                {
                    // Each call also attaches release events and max-min data to the details, so
                    // this loop issues several queries per order.
                    ordenDetList = SelectOrderDetails(item.IdOrden, facturaCompra.IdUbicacionProveedor, facturaCompra.IdUbicacion, facturaCompra.IdTipoMaterial);

                    foreach (var o in ordenDetList)
                    {
                        orderDetFinalList.Add(o);
                    }
                }
            }

            return orderDetFinalList;
        }

        /// <summary>
        /// Selects an order's purchase detail lines of type 'P', filtered by release origin and
        /// destination locations and by material type. It then enriches each line with its
        /// available release events. When the order header loads and the part has a max-min
        /// configuration, it also adds the pending, unreceived max-min events.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int idOrden, int idUbicacionCliente, int idUbicacionFinal, int idTipoMaterial)
        {
            SupplyTrack.DAL.OrdenDetalleDAL orderDetaillDAL = new OrdenDetalleDAL();
            orderDetaillDAL.Map = this.mapper;

            OrdenDetalleFinder finder = new OrdenDetalleFinder();
            finder.IdOrden = idOrden;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.SoloDetalles = true;
            finder.Culture = this.culture;
            finder.Compra = true;
            finder.IdReleaseOriginLocation = idUbicacionCliente;
            finder.IdReleaseDestinationLocation = idUbicacionFinal;
            finder.Type = 'P';
            finder.IdTipoMaterial = idTipoMaterial;

            IList<OrdenDetalle> ordenDetList = null;

            //Se agrego logica para buscar Releases reservados
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(new LoginInfo());
            // A single ReleaseDetailFinder is reused for every line, with only IdOrderDetail
            // changing per pass.
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            // The try covers both the detail query and the release lookups, so a failure in either
            // is reported as an OrdenDetalleDAL error, and neither rolls back the transaction.
            try
            {
                ordenDetList = orderDetaillDAL.Select(finder);
                foreach (var item in ordenDetList)
                {
                    releaseDetailFinder.IdOrderDetail = item.IdPartesXOrdenCompra;
                    item.LstReleaseDetail = releaseDetailBLL.SelectAvailableReleaseEvents(releaseDetailFinder);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            SupplyTrack.Objects.MaxMinConfigFinder maxminConfigFinder = new MaxMinConfigFinder();
            // The order header comes from OrdenDAL through the private SelectOrder(int), and its
            // supplier and destination location scope the max-min search. The (object) cast in the
            // null check below compares references, bypassing any == or != operator Orden may
            // define.
            Orden ordenCompra = this.SelectOrder(idOrden);
            MaxMinEventFinder maxminEventFinder;
            IList<MaxMinConfig> maxminConfigList;
            IList<MaxMinEvent> maxminEventList;

            //MaxMin
            if ((object)ordenCompra != null)
            {
                // The event finder is created once per call and shared by every detail line;
                // IdPartModel and Received are reassigned on each pass.
                maxminEventFinder = new MaxMinEventFinder();
                maxminEventFinder.IdSupplierCustomer = ordenCompra.IdProveedor;
                maxminEventFinder.IdDestinationLocation = ordenCompra.IdUbicacion;
                maxminEventFinder.WithPendingQty = true;
                foreach (OrdenDetalle itemOrder in ordenDetList)
                {
                    maxminConfigFinder.IdPartModel = itemOrder.IdParte;
                    maxminConfigList = this.SelectMaxMinConfig(maxminConfigFinder);
                    if (maxminConfigList.Count > 0)
                    {
                        maxminEventFinder.IdPartModel = itemOrder.IdParte;
                        maxminEventFinder.Received = false;
                        itemOrder.LstMaxMinEvent = this.SelectMaxMinEvent(maxminEventFinder);
                        // The flag is true when at least one pending, unreceived event exists for
                        // the part at this supplier and destination. The second query then narrows
                        // the search to events tied to this exact detail line.
                        itemOrder.MaxMinEvent = (itemOrder.LstMaxMinEvent.Count > 0 ? true : false);
                        if (itemOrder.MaxMinEvent)
                        {
                            //ID - Order Detail 
                            maxminEventFinder.IdOrderDetail = itemOrder.IdPartesXOrdenCompra;
                            maxminEventList = this.SelectMaxMinEvent(maxminEventFinder);
                            if (maxminEventList.Count > 0)
                            {
                                // The first narrowed event supplies the event id, the same id as
                                // text for the release number, and its required quantity. For
                                // example, event 57 requiring 10 gives IdMaxMinEvent 57,
                                // ReleaseNumber "57" and ReleaseQuantity 10. If the narrowed query
                                // is empty, the line keeps the flag but gets no release data.
                                itemOrder.IdMaxMinEvent = maxminEventList[0].IdMaxMinEvent;
                                itemOrder.ReleaseNumber = maxminEventList[0].IdMaxMinEvent.ToString();
                                itemOrder.ReleaseQuantity = maxminEventList[0].RequiredQty;
                            }
                        }
                    }
                }
            }
            // The returned list holds the same detail objects loaded above, enriched in place.
            return ordenDetList;
        }

        /// <summary>
        /// Does the same enrichment as the overload above, but the detail finder carries no
        /// material type filter.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int idOrden, int idUbicacionCliente, int idUbicacionFinal, bool services)
        {
            SupplyTrack.DAL.OrdenDetalleDAL orderDetaillDAL = new OrdenDetalleDAL();
            orderDetaillDAL.Map = this.mapper;

            OrdenDetalleFinder finder = new OrdenDetalleFinder();
            finder.IdOrden = idOrden;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.SoloDetalles = true;
            finder.Culture = this.culture;
            finder.Compra = true;
            finder.IdReleaseOriginLocation = idUbicacionCliente;
            finder.IdReleaseDestinationLocation = idUbicacionFinal;
            finder.Type = 'P';

            IList<OrdenDetalle> ordenDetList = null;

            //Se agrego logica para buscar Releases reservados
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(new LoginInfo());
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            try
            {
                ordenDetList = orderDetaillDAL.Select(finder);
                foreach (var item in ordenDetList)
                {
                    releaseDetailFinder.IdOrderDetail = item.IdPartesXOrdenCompra;
                    item.LstReleaseDetail = releaseDetailBLL.SelectAvailableReleaseEvents(releaseDetailFinder);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            SupplyTrack.Objects.MaxMinConfigFinder maxminConfigFinder = new MaxMinConfigFinder();
            Orden ordenCompra = this.SelectOrder(idOrden);
            MaxMinEventFinder maxminEventFinder;
            IList<MaxMinConfig> maxminConfigList;
            IList<MaxMinEvent> maxminEventList;

            //MaxMin
            if ((object)ordenCompra != null)
            {
                maxminEventFinder = new MaxMinEventFinder();
                maxminEventFinder.IdSupplierCustomer = ordenCompra.IdProveedor;
                maxminEventFinder.IdDestinationLocation = ordenCompra.IdUbicacion;
                maxminEventFinder.WithPendingQty = true;
                foreach (OrdenDetalle itemOrder in ordenDetList)
                {
                    maxminConfigFinder.IdPartModel = itemOrder.IdParte;
                    maxminConfigList = this.SelectMaxMinConfig(maxminConfigFinder);
                    if (maxminConfigList.Count > 0)
                    {
                        maxminEventFinder.IdPartModel = itemOrder.IdParte;
                        maxminEventFinder.Received = false;
                        itemOrder.LstMaxMinEvent = this.SelectMaxMinEvent(maxminEventFinder);
                        itemOrder.MaxMinEvent = (itemOrder.LstMaxMinEvent.Count > 0 ? true : false);
                        if (itemOrder.MaxMinEvent)
                        {
                            //ID - Order Detail 
                            maxminEventFinder.IdOrderDetail = itemOrder.IdPartesXOrdenCompra;
                            maxminEventList = this.SelectMaxMinEvent(maxminEventFinder);
                            if (maxminEventList.Count > 0)
                            {
                                itemOrder.IdMaxMinEvent = maxminEventList[0].IdMaxMinEvent;
                                itemOrder.ReleaseNumber = maxminEventList[0].IdMaxMinEvent.ToString();
                                itemOrder.ReleaseQuantity = maxminEventList[0].RequiredQty;
                            }
                        }
                    }
                }
            }
            return ordenDetList;
        }

        //Method to select MaxMinConfig from DB
        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder finder)
        {
            // This and the following max-min and order wrappers each bind a fresh DAL to the
            // shared mapper. They rethrow failures with a FacturaBLL prefix and do not roll back.
            MaxMinConfigDAL maxmincongDAL = new MaxMinConfigDAL();
            maxmincongDAL.Map = this.mapper;
            try
            {
                return maxmincongDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MAxMinConfigDAL; Method: Select; " + ex.Message);
            }
        }

        //Method to select Order from DB
        private Orden SelectOrder(int idOrder)
        {
            // Reads the order header as an Orden through OrdenDAL, which is separate from the
            // OrdenCompraDAL used by the public order lookups.
            OrdenDAL ordenDAL = new OrdenDAL();
            ordenDAL.Map = this.mapper;
            try
            {
                return ordenDAL.Select(idOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: OrdenDAL; Method: Select; " + ex.Message);
            }
        }

        //Method to select MaxMinEvent from DB
        public IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder finder)
        {
            // Public so callers can query max-min events by finder; the enrichment above calls it
            // up to twice per detail line.
            MaxMinEventDAL maxminEventDAL = new MaxMinEventDAL();
            maxminEventDAL.Map = this.mapper;
            try
            {
                return maxminEventDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MaxMinEventDAL; Method: Select; " + ex.Message);
            }
        }

        //Select MaxMinEvent by id
        public MaxMinEvent SelectMaxMinEvent(int idMaxMinEvent)
        {
            MaxMinEventDAL maxminEventDAL = new MaxMinEventDAL();
            maxminEventDAL.Map = this.mapper;
            try
            {
                return maxminEventDAL.Select(idMaxMinEvent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MaxMinEventDAL; Method: Select; " + ex.Message);
            }
        }

        //Update MaxMinEvent
        public void UpdateMaxMinEvent(MaxMinEvent maxminEvent)
        {
            // Runs the update on the shared mapper, alongside the reads made through it.
            MaxMinEventDAL maxminEventDAL = new MaxMinEventDAL();
            maxminEventDAL.Map = this.mapper;
            try
            {
                maxminEventDAL.Update(maxminEvent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: MaxMinEventDAL; Method: Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Plain detail lookup used by the SelectOrder overloads. It applies the same purchase
        /// filter and SinFacturar setting but no location, material type, release or max-min
        /// enrichment.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int idOrden)
        {
            SupplyTrack.DAL.OrdenDetalleDAL orderDetaillDAL = new OrdenDetalleDAL();
            orderDetaillDAL.Map = this.mapper;

            OrdenDetalleFinder finder = new OrdenDetalleFinder();
            finder.IdOrden = idOrden;
            finder.SinFacturar =
                ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            finder.SoloDetalles = true;
            finder.Culture = this.culture;
            finder.Compra = true;

            IList<OrdenDetalle> ordenDetList = null;
            try
            {
                ordenDetList = orderDetaillDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            return ordenDetList;
        }
        #endregion

    }
}
