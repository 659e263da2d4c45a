/*
 * Turns the numbers, codes and names that arrive from web-service requests into database ids or
 * user logins. Each method runs one lookup through a business-layer class. Most methods fill a
 * finder object, call a select method and return the first row's id, or a sentinel when nothing
 * matches: -1 for ids, an empty string for logins, and 1 as a found flag for link-table checks.
 * The methods are static, share no state and build their own business objects on every call.
 * Callers chain them by passing an id from ValidCompany into company-scoped checks such as
 * ValidLocation, ValidCostCenter or ValidLine. A few helpers create or refresh catalog and
 * part-supplier records, and two others normalize strings.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using System.Configuration;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Apart from the ones in addPartXSuppler, every business object in this class is built with a
    /// new LoginInfo instead of LoginInfo.CurrentLoginInfo. Anything the business layer reads from
    /// its LoginInfo therefore comes from a default-constructed instance.
    /// </summary>
    public class WebServiceValidation
    {
        /// <summary>
        /// Result codes published for callers of the web services. The lookup methods below return
        /// ids, logins or booleans rather than these values.
        /// </summary>
        public enum ResultMessages
        {
            OK,
            ERROR,
            LOGMESSAGES,
            USERPASSWORDNOTAUTHORIZED,
            XMLNOTVALID,
            INVALIDPARAMETERS,
            USERNOTAUTHORIZED,
        }

        /// <summary>
        /// Finds a child entity under IdParentEntity by its number and a one-letter type. The char
        /// is stored in the finder as a one-character string, so 'S' becomes "S". Returns the first
        /// match's IdEntidad, or -1 when SelectChildEntity returns no rows.
        /// </summary>
        public static int ValidChildEntity(int IdParentEntity, string ChildEntityNumber, char ChildType)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.EntidadBLL myInstrument = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());

            Finder.IdEntidad = IdParentEntity;
            Finder.NumeroEntidadH = ChildEntityNumber;
            Finder.Type = ChildType.ToString();

            IList<Entidad> Entidades = myInstrument.SelectChildEntity(Finder);
            // When several rows match, the first one returned by the business layer wins. The same
            // first-row rule holds for every list-based lookup in this class.
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }

        /// <summary>
        /// Same criteria as ValidChildEntity except that Type is never set. The finder goes to
        /// SelectChildEntityByType instead of SelectChildEntity.
        /// </summary>
        public static int ValidChildEntityByType(int IdParentEntity, string ChildEntityNumber)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.EntidadBLL myInstrument = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());

            Finder.IdEntidad = IdParentEntity;
            Finder.NumeroEntidadH = ChildEntityNumber;

            IList<Entidad> Entidades = myInstrument.SelectChildEntityByType(Finder);
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }

        /// <summary>
        /// Resolves a company by its entity number through SelectCompanyNumber and returns its
        /// IdEntidad, or -1. ValidCompanyXNumber and ValidTransportCompany fill the same finder
        /// field but call different select methods, so they can give different answers for the same
        /// number.
        /// </summary>
        public static int ValidCompany(string CompanyNumber)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.CompaniaBLL myInstrument = new SupplyTrack.BLL.CompaniaBLL(new LoginInfo());

            Finder.NumeroEntidad = CompanyNumber;

            IList<Compania> Entidades = myInstrument.SelectCompanyNumber(Finder);
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }

        /// <summary>
        /// Matches a location inside one company on its number and its description together. Both
        /// values go into the same finder, and the first match's IdUbicacion is returned, or -1.
        /// </summary>
        public static int ValidLocation(int IdCompany, string LocationNumber, string LocationDescription)
        {
            int result = -1;

            SupplyTrack.BLL.UbicacionBLL myInstrument = new SupplyTrack.BLL.UbicacionBLL(new LoginInfo());

            IList<Ubicacion> Locations;

            UbicacionFinder Finder = new UbicacionFinder();
            Finder.NumeroUbicacion = LocationNumber;
            Finder.IdEntidad = IdCompany;
            Finder.Descripcion = LocationDescription;
            Locations = myInstrument.SelectLocationOfCompany(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdUbicacion;
            }

            return result;
        }

        /// <summary>
        /// Returns the Login of the first user matching UserName rather than an id. An empty string
        /// means no match, so callers should test with string.IsNullOrEmpty instead of comparing to
        /// -1.
        /// </summary>
        public static string ValidUserName(string UserName)
        {
            string result = string.Empty;

            SupplyTrack.BLL.UserBLL myInstrument = new SupplyTrack.BLL.UserBLL(new LoginInfo());

            IList<User> users;

            UserFinder Finder = new UserFinder();
            Finder.UserName = UserName;
            users = myInstrument.SelectByUserName(Finder);

            if (users.Count > 0)
            {
                result = users[0].Login;
            }

            return result;
        }

        /// <summary>
        /// Looks a user up by employee number and returns that user's Login, or an empty string
        /// when no user matches.
        /// </summary>
        public static string ValidEmployeeNumber(string EmployeeNumber)
        {
            string result = string.Empty;

            SupplyTrack.BLL.UserBLL myInstrument = new SupplyTrack.BLL.UserBLL(new LoginInfo());

            IList<User> users;

            UserFinder Finder = new UserFinder();
            Finder.NumeroEmpleado = EmployeeNumber;            
            users = myInstrument.SelectUserByEmployeeNumber(Finder);

            if (users.Count > 0)
            {
                result = users[0].Login;
            }
            return result;
        }

        /// <summary>
        /// Works in two steps. First it resolves the company entity from companyNumber directly
        /// through the data layer. Then it searches users of that company by e-mail and returns the
        /// first user's Login, or an empty string.
        /// </summary>
        public static string ValidLogin(string eMail, string companyNumber)
        {
            string result = string.Empty;

            SupplyTrack.BLL.UserBLL myInstrument = new SupplyTrack.BLL.UserBLL(new LoginInfo());

            IList<User> users;

            UserFinder Finder = new UserFinder();

            Entidad entidad = new Entidad();
            EntidadFinder entidadFinder = new EntidadFinder();
            SupplyTrack.DAL.EntidadDAL EntidadDAL = new SupplyTrack.DAL.EntidadDAL();

            entidadFinder.NumeroEntidad = companyNumber;
            // The number and the 'C' type code together form the criteria passed to
            // SelectEntities.
            entidadFinder.Tipo = 'C';

            IList<Entidad> entidades = EntidadDAL.SelectEntities(entidadFinder);
            // The company list is checked for null as well as for being empty. When no company
            // matches, entidad keeps the freshly constructed Entidad, and its default IdEntidad
            // goes into the user search unchanged.
            if (entidades != null && entidades.Count > 0)
            {
                entidad = entidades[0];
            }


            Finder.IdEntidad = entidad.IdEntidad;
            Finder.Email = eMail;

            // The user search relies on the company id set just above. Because of that, the entity
            // lookup must run before SelectBySite.
            users = myInstrument.SelectBySite(Finder);

            if (users.Count > 0)
            {
                result = users[0].Login;
            }

            return result;
        }

        /// <summary>
        /// Finds a part or model by the company's part number, the company number and a one-letter
        /// type, then returns the first IdParte, or -1. ValidCompanyPartActiveInactive sends the
        /// same criteria to a different select method.
        /// </summary>
        public static int ValidCompanyPart(string CompanyPartNumber, string CompanyNumber, char Type)
        {
            int result = -1;

            SupplyTrack.BLL.ParteModeloBLL myInstrument = new SupplyTrack.BLL.ParteModeloBLL(new LoginInfo());

            ParteModeloFinder Finder = new ParteModeloFinder();
            Finder.NumeroParteCompania = CompanyPartNumber;
            Finder.NumeroCompania = CompanyNumber;
            Finder.Tipo = Type;

            IList<ParteModelo> Parts = myInstrument.SelectPartModelByCompany(Finder);
            if (Parts.Count > 0)
            {
                result = Parts[0].IdParte;
            }

            return result;
        }

        /// <summary>
        /// Cost centers are looked up by number within one company, so the same number under
        /// another IdCompania gives a different id or -1.
        /// </summary>
        public static int ValidCostCenter(int IdCompania, string CostCenterNumber)
        {
            int result = -1;

            CostCenterFinder Finder = new CostCenterFinder();
            SupplyTrack.BLL.CostCenterBLL myInstrument = new SupplyTrack.BLL.CostCenterBLL(new LoginInfo());

            Finder.CostCenterNumber = CostCenterNumber;
            Finder.IdCompany = IdCompania;

            IList<CostCenter> Location = myInstrument.SelectCostCenterByNumber(Finder);
            if (Location.Count > 0)
            {
                result = Location[0].IdCostCenter;
            }

            return result;
        }

        /// <summary>
        /// Resolves a purchase order by number within a company, optionally narrowed to one
        /// supplier. Returns the first IdOrden, or -1.
        /// </summary>
        public static int ValidPurchseOrder(int IdCompany, int? IdSupplier, string OrderNumber)
        {
            int result = -1;

            OrdenCompraFinder Finder = new OrdenCompraFinder();
            SupplyTrack.BLL.OrdenCompraBLL myInstrument = new SupplyTrack.BLL.OrdenCompraBLL(new LoginInfo());

            Finder.IdCompania = IdCompany;
            Finder.NumeroOrden = OrderNumber;
            // A null supplier leaves IdProveedor at the finder's default. A supplied value is
            // unwrapped with the cast before it is assigned.
            if(IdSupplier!=null)
                Finder.IdProveedor = (int)IdSupplier;
            // Service is always sent as false, and callers have no parameter to change it.
            Finder.Service = false;

            IList<OrdenCompra> Location = myInstrument.SelectByNumber(Finder);
            if (Location.Count > 0)
            {
                result = Location[0].IdOrden;
            }

            return result;
        }

        /// <summary>
        /// Sales-order counterpart of ValidPurchseOrder. Here the supplier id is required and
        /// always copied into the finder, and the lookup goes through OrdenVentaBLL.
        /// </summary>
        public static int ValidSalesOrder(int IdCompany, int IdSupplier, string OrderNumber)
        {
            int result = -1;

            OrdenFinder Finder = new OrdenFinder();
            SupplyTrack.BLL.OrdenVentaBLL myInstrument = new SupplyTrack.BLL.OrdenVentaBLL(new LoginInfo());

            Finder.IdCompania = IdCompany;
            Finder.NumeroOrden = OrderNumber;
            Finder.IdProveedor = IdSupplier;
            IList<OrdenVenta> Location = myInstrument.SelectByNumber(Finder);
            if (Location.Count > 0)
            {
                result = Location[0].IdOrden;
            }

            return result;
        }

        /// <summary>
        /// Resolves a ledger account number within a company to its IdLedgerAccount, or -1.
        /// ValidSubLedgerAccount below has the same shape for sub-ledger accounts.
        /// </summary>
        public static int ValidLedgerAccount(int IdCompany, string Number)
        {
            int result = -1;

            LedgerAccountFinder Finder = new LedgerAccountFinder();
            SupplyTrack.BLL.LedgerAccountBLL myInstrument = new SupplyTrack.BLL.LedgerAccountBLL(new LoginInfo());

            Finder.IdCompany = IdCompany;
            Finder.Number = Number;

            IList<LedgerAccount> Locations = myInstrument.Select(Finder);
            if (Locations.Count > 0)
            {
                result = Locations[0].IdLedgerAccount;
            }

            return result;
        }

        public static int ValidSubLedgerAccount(int IdCompany, string Number)
        {
            int result = -1;

            SubLedgerAccountFinder Finder = new SubLedgerAccountFinder();
            SupplyTrack.BLL.SubLedgerAccountBLL myInstrument = new SupplyTrack.BLL.SubLedgerAccountBLL(new LoginInfo());

            Finder.IdCompany = IdCompany;
            Finder.Number = Number;

            IList<SubLedgerAccount> Locations = myInstrument.Select(Finder);
            if (Locations.Count > 0)
            {
                result = Locations[0].IdSubLedgerAccount;
            }

            return result;
        }

        /// <summary>
        /// The criteria object here is a CriticalLevel entity carrying only Code, so no company id
        /// takes part in the lookup.
        /// </summary>
        public static int ValidCriticalLevel(string CriticalCode)
        {
            int result = -1;

            CriticalLevel Critical = new CriticalLevel();
            SupplyTrack.BLL.CriticalLevelBLL myInstrument = new SupplyTrack.BLL.CriticalLevelBLL(new LoginInfo());

            Critical.Code = CriticalCode;

            IList<CriticalLevel> Locations = myInstrument.Select(Critical);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdCriticalLevel;
            }

            return result;
        }

        /// <summary>
        /// Resolves a material family or group by name within a company and returns the first
        /// IdMaterial, or -1. Both business objects are created up front, but only one of them is
        /// queried.
        /// </summary>
        public static int ValidFamilyOrGroup(int IdCompany, string Name, char Type)
        {
            int result = -1;

            MaterialDescriptionFinder Finder = new MaterialDescriptionFinder();
            SupplyTrack.BLL.MaterialFamilyBLL familiesBLL = new SupplyTrack.BLL.MaterialFamilyBLL(new LoginInfo());
            SupplyTrack.BLL.MaterialGroupBLL groupsBLL = new SupplyTrack.BLL.MaterialGroupBLL(new LoginInfo());
            IList<MaterialDescription> Locations = new List<MaterialDescription>();

            Finder.IdCompany = IdCompany;
            Finder.Name = Name;
            Finder.Type = Type;

            // Only 'F' selects the family table. Every other letter, including 'G' or an
            // unexpected value, goes to the group table. Type is also copied into the finder for
            // the business layer.
            if (Type == 'F')
            {
                Locations = familiesBLL.Select(Finder);
            }
            else
            {
                Locations = groupsBLL.Select(Finder);
            }

            if (Locations.Count > 0)
            {
                result = Locations[0].IdMaterial;
            }

            return result;
        }
        /// <summary>
        /// Checks whether a family or group already has a description for the given culture.
        /// Returns 1 as a found flag instead of an id, or -1.
        /// </summary>
        public static int ValidFamilyOrGroupLng(int IdMaterial, string Culture, char Type)
        {
            int result = -1;

            MaterialDescriptionLngFinder Finder = new MaterialDescriptionLngFinder();
            SupplyTrack.BLL.MaterialFamilyLngBLL familiesBLL = new SupplyTrack.BLL.MaterialFamilyLngBLL(new LoginInfo());
            SupplyTrack.BLL.MaterialGroupLngBLL groupsBLL = new SupplyTrack.BLL.MaterialGroupLngBLL(new LoginInfo());
            IList<MaterialDescriptionLng> Locations = new List<MaterialDescriptionLng>();

            Finder.Culture = Culture;
            Finder.IdMaterial = IdMaterial;

            // Unlike ValidFamilyOrGroup, only 'F' and 'G' trigger a query. For any other letter,
            // such as 'X', Locations stays the empty list created above and the method returns -1
            // without reaching the database.
            if (Type == 'F')
            {
                Locations = familiesBLL.Select(Finder);
            }
            else if (Type == 'G')
            {
                Locations = groupsBLL.Select(Finder);
            }
            if (Locations.Count > 0)
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Resolves a line number within a company to its IdLine, or -1.
        /// </summary>
        public static int ValidLine(int IdCompany, string LineNumber)
        {
            int result = -1;

            SupplyTrack.BLL.LineBLL myInstrument = new SupplyTrack.BLL.LineBLL(new LoginInfo());

            IList<Line> Locations;

            LineFinder Finder = new LineFinder();

            Finder.IdCompany = IdCompany;
            Finder.Number = LineNumber;

            Locations = myInstrument.Select(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdLine;
            }

            return result;
        }

        public static int ValidAccountXLineXWarehouse(int IdSubAccount, int IdLine, int IdWarehouse)
        {
            int result = -1;

            return result;
        }

        /// <summary>
        /// Existence check on the link between a supplier part and a line. Returns 1 when at least
        /// one link row matches, otherwise -1; no id is returned.
        /// </summary>
        public static int ValidParteXLinea(int IdParteProveedor, int IdLine)
        {
            int result = -1;

            ParteXProveedorXLineaFinder Finder = new ParteXProveedorXLineaFinder();
            SupplyTrack.BLL.ParteXProveedorXLineaBLL myInstrument = new SupplyTrack.BLL.ParteXProveedorXLineaBLL(new LoginInfo());

            IList<ParteXProveedorXLinea> PartsXLines = new List<ParteXProveedorXLinea>();

            Finder.IdLine = IdLine;
            Finder.IdParteProveedor = IdParteProveedor;

            PartsXLines = myInstrument.Select(Finder);

            if (PartsXLines.Count > 0)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Existence check on the link between a supplier part and a cost center, with the same 1
        /// or -1 convention as ValidParteXLinea.
        /// </summary>
        public static int ValidCostCenterXParteXProveedor(int IdParteProveedor, int IdCostCenter)
        {
            int result = -1;

            CostCenterXParteXProveedorFinder Finder = new CostCenterXParteXProveedorFinder();
            SupplyTrack.BLL.CostCenterXParteXProveedorBLL myInstrument = new SupplyTrack.BLL.CostCenterXParteXProveedorBLL(new LoginInfo());

            IList<CostCenterXParteXProveedor> PartsXCostCenter = new List<CostCenterXParteXProveedor>();

            Finder.IdParteProveedor= IdParteProveedor;
            Finder.IdCostCenter = IdCostCenter;

            PartsXCostCenter = myInstrument.Select(Finder);

            if (PartsXCostCenter.Count > 0)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Existence check on the link between a warehouse and a cost center. Returns 1 when a link
        /// row exists, otherwise -1.
        /// </summary>
        public static int ValidCostCenterXWarehouse(int IdWarehouse, int IdCostCenter)
        {
            int result = -1;

            CostCenterXWarehouseFinder Finder = new CostCenterXWarehouseFinder();
            SupplyTrack.BLL.CostCenterXWarehouseBLL myInstrument = new SupplyTrack.BLL.CostCenterXWarehouseBLL(new LoginInfo());

            IList<CostCenterXWarehouse> WarehousesXCostCenters = new List<CostCenterXWarehouse>();

            Finder.IdWarehouse = IdWarehouse;
            Finder.IdCostCenter = IdCostCenter;

            WarehousesXCostCenters = myInstrument.Select(Finder);

            if (WarehousesXCostCenters.Count > 0)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Existence check on the combination of a ledger account, a sub-ledger account and a cost
        /// center. All three ids go into one finder, and the method returns 1 when a matching row
        /// exists, otherwise -1.
        /// </summary>
        public static int ValidCostCenterXAccountXSubAccount(int IdLedgerAccount, int IdSubLedgerAccount, int IdCostCenter)
        {
            int result = -1;

            CostCenterXAccountXSubAccountFinder Finder = new CostCenterXAccountXSubAccountFinder();
            SupplyTrack.BLL.CostCenterXAccountXSubAccountBLL myInstrument = new SupplyTrack.BLL.CostCenterXAccountXSubAccountBLL(new LoginInfo());

            IList<CostCenterXAccountXSubAccount> AccountsXCostCenter = new List<CostCenterXAccountXSubAccount>();

            Finder.IdSubLedgerAccount = IdSubLedgerAccount;
            Finder.IdCostCenter = IdCostCenter;
            Finder.IdLedgerAccount = IdLedgerAccount;

            AccountsXCostCenter = myInstrument.Select(Finder);

            if (AccountsXCostCenter.Count > 0)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Resolves a petitioner code within a company. Active is set to true on the criteria
        /// entity that is passed to Select. Returns the first IdPetitioner, or -1.
        /// </summary>
        public static int ValidPetitioner(int IdCompany, string Code)
        {
            int result = -1;

            Petitioner Criteria = new Petitioner();
            SupplyTrack.BLL.PetitionerBLL myInstrument = new SupplyTrack.BLL.PetitionerBLL(new LoginInfo());

            IList<Petitioner> Locations;

            Criteria.IdCompany = IdCompany;
            Criteria.Code = Code;
            Criteria.Active = true;

            Locations = myInstrument.Select(Criteria);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdPetitioner;
            }

            return result;
        }

        /// <summary>
        /// Loads every company linked to Login and reports whether IdCompany is among them. A login
        /// with no companies returns false.
        /// </summary>
        public static bool ValidCompanyUser(string Login, int IdCompany)
        {
            bool result = false;

            SupplyTrack.BLL.CompaniaBLL myInstrument = new SupplyTrack.BLL.CompaniaBLL(new LoginInfo());
            EntidadFinder finder = new EntidadFinder();

            finder.Login = Login;

            IList<Compania> companies = myInstrument.SelectUserCompanies(finder);

            // The scan stops at the first company whose IdEntidad equals IdCompany, so duplicate
            // entries do not change the result.
            foreach (Compania item in companies)
            {
                if (item.IdEntidad == IdCompany)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves a transport company by its number through SelectNumberTransportCompany and
        /// returns its IdEntidad, or -1.
        /// </summary>
        public static int ValidTransportCompany(string CompanyNumber)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.CompaniaBLL myInstrument = new SupplyTrack.BLL.CompaniaBLL(new LoginInfo());

            Finder.NumeroEntidad = CompanyNumber;

            IList<Compania> Entidades = myInstrument.SelectNumberTransportCompany(Finder);
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }


        /// <summary>
        /// Finds a guard-house catalog entry by description within a location. The catalog id is
        /// cast to int before it is returned; -1 is returned when nothing matches.
        /// </summary>
        public static int ValidGuardHouse(int idLocation, string description)
        {
            int result = -1;

            CatalogFinder Finder = new CatalogFinder();
            SupplyTrack.BLL.CatGuardHouseBLL myInstrument = new SupplyTrack.BLL.CatGuardHouseBLL(new LoginInfo());

            Finder.IdLocation = idLocation;
            Finder.Description = description;

            IList<CatGuardHouse> Locations = myInstrument.Select(Finder);
            if (Locations.Count > 0)
            {
                result = (int)Locations[0].IdCatalog;
            }

            return result;
        }

        /// <summary>
        /// Finds a transport document by waybill number within a company through
        /// SelectDocumentoTransporteXCompania. ValidTransportDocument fills the same finder fields
        /// but uses SelectDocumentoTransporteXGuias.
        /// </summary>
        public static int ValidBLXCompany(int idCompany, string wayBillNumber)
        {
            int result = -1;

            DocumentoTransporteFinder Finder = new DocumentoTransporteFinder();
            SupplyTrack.BLL.DocumentoTransporteBLL myInstrument = new SupplyTrack.BLL.DocumentoTransporteBLL(new LoginInfo());

            Finder.IdCompania = idCompany;
            Finder.NumeroGuia = wayBillNumber;

            IList<DocumentoTransporte> Locations = myInstrument.SelectDocumentoTransporteXCompania(Finder);
            if (Locations.Count > 0)
            {
                result = Locations[0].IdDocumentoTransporte;
            }
            return result;
        }

        /// <summary>
        /// Resolves a yard location from its ERP code alone. No company or location id is set, so
        /// the first match across all records wins.
        /// </summary>
        public static int ValidYMSLocationXERPCode(string eRPCode)
        {
            int result = -1;

            YMSLocationFinder Finder = new YMSLocationFinder();
            SupplyTrack.BLL.YMSLocationBLL myInstrument = new SupplyTrack.BLL.YMSLocationBLL(new LoginInfo());

            Finder.ERPCode = eRPCode;
            IList<YMSLocation> Locations = myInstrument.SelectYMSLocationXERPCode(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdYMSLocation;
            }

            return result;
        }


        /// <summary>
        /// Uses a YMSInOut entity carrying only Code as the criteria and returns the
        /// IdRoadVehicleType of the first row returned.
        /// </summary>
        public static int ValidTransportTypeXCode(string code)
        {
            int result = 1;

            YMSInOut Instrument = new YMSInOut();
            SupplyTrack.BLL.YMSInOutBLL myInstrument = new SupplyTrack.BLL.YMSInOutBLL(new LoginInfo());

            Instrument.Code = code;
            IList<YMSInOut> Locations = myInstrument.SelectTransportTypeXCode(Instrument);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdRoadVehicleType;
            }

            return result;

        }

        /// <summary>
        /// The incoming storehouse number is matched against StorehouseName within the given
        /// location. Returns the first IdStorehouse, or -1.
        /// </summary>
        public static int ValidStorehouse(int IdLocation, string StorehouseNumber)
        {
            int result = -1;

            SupplyTrack.BLL.StorehouseBLL myInstrument = new SupplyTrack.BLL.StorehouseBLL(new LoginInfo());

            IList<Storehouse> Locations;

            Storehouse Finder = new Storehouse();

            Finder.IdLocation = IdLocation;
            Finder.StorehouseName = StorehouseNumber;
            Locations = myInstrument.Select(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdStorehouse;
            }

            return result;
        }

        /// <summary>
        /// Resolves a warehouse reception by its number within a company and returns the first
        /// IdReception, or -1.
        /// </summary>
        public static int ValidWMSReceptionNumber(int idCompany, string receptionNumber)
        {
            int result = -1;

            SupplyTrack.BLL.ReceptionBLL myInstrument = new SupplyTrack.BLL.ReceptionBLL(new LoginInfo());

            IList<Reception> Locations;

            ReceptionFinder Finder = new ReceptionFinder();

            Finder.IdCompany = idCompany;
            Finder.ReceptionNumber = receptionNumber;
            Locations = myInstrument.SelectReceptionXNumber(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdReception;
            }

            return result;
        }

        /// <summary>
        /// Resolves a transport document number within a company and returns the first
        /// IdDocumentoTransporte, or -1.
        /// </summary>
        public static int ValidTransportDocument(int idCompany, string transportDocument)
        {
            int result = -1;

            SupplyTrack.BLL.DocumentoTransporteBLL myInstrument = new SupplyTrack.BLL.DocumentoTransporteBLL(new LoginInfo());
            IList<DocumentoTransporte> Locations;
            DocumentoTransporteFinder Finder = new DocumentoTransporteFinder();

            Finder.IdCompania = idCompany;
            Finder.NumeroGuia = transportDocument;
            Locations = myInstrument.SelectDocumentoTransporteXGuias(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdDocumentoTransporte;
            }

            return result;
        }

        /// <summary>
        /// Strict part lookup that either returns exactly one IdParte or throws
        /// SupplyTrackValidationException. It never returns -1.
        /// </summary>
        public static int ValidPartNumber(int idCompany, string partNumber)
        {
            int result = -1;

            SupplyTrack.BLL.ParteBLL myInstrument = new SupplyTrack.BLL.ParteBLL(new LoginInfo());

            IList<Parte> Locations;

            ParteModeloFinder Finder = new ParteModeloFinder();
            Finder.IdCompania = idCompany;
            Finder.NumeroParteCompania = partNumber;
            Locations = myInstrument.SelectPartXNumber(Finder);

            // Example: part number "A-100" with two matching rows raises the PartDuplicated
            // message with its "{0}" placeholder replaced by "A-100". The duplicate check runs
            // first, so an ambiguous number is never reported as missing.
            if (Locations.Count > 1)
                throw new SupplyTrackValidationException(Resources.LogMessages.PartDuplicated.Replace("{0}", partNumber));
            // Because a count cannot be negative, reaching this point means the count is 0 or 1.
            // Zero throws PartNotExist, and one assigns the id.
            if (Locations.Count == 0)
                throw new SupplyTrackValidationException(Resources.LogMessages.PartNotExist.Replace("{0}", partNumber));
            else if (Locations.Count == 1)
                result = Locations[0].IdParte;

            return result;
        }

        /// <summary>
        /// Model counterpart of ValidPartNumber. It calls SelectModelXNumber and uses the
        /// ModelDuplicated and ModelNotExist messages. It also returns a single IdParte or throws.
        /// </summary>
        public static int ValidModelNumber(int idCompany, string modelNumber)
        {
            int result = -1;

            SupplyTrack.BLL.ParteBLL myInstrument = new SupplyTrack.BLL.ParteBLL(new LoginInfo());

            IList<Parte> Locations;

            ParteModeloFinder Finder = new ParteModeloFinder();
            Finder.IdCompania = idCompany;
            Finder.NumeroParteCompania = modelNumber;
            Locations = myInstrument.SelectModelXNumber(Finder);
            if (Locations.Count > 1)
                throw new SupplyTrackValidationException(Resources.LogMessages.ModelDuplicated.Replace("{0}", modelNumber));
            if (Locations.Count == 0)
                throw new SupplyTrackValidationException(Resources.LogMessages.ModelNotExist.Replace("{0}", modelNumber));
            else if (Locations.Count == 1)
                result = Locations[0].IdParte;

            return result;
        }

        /// <summary>
        /// Resolves a yard location by its code within a location id. The code goes into the
        /// finder's STCode field, and the method returns the first IdYMSLocation, or -1.
        /// </summary>
        public static int ValidYMSLocation(int idLocation, string Number)
        {
            int result = -1;

            SupplyTrack.BLL.YMSLocationBLL myInstrument = new SupplyTrack.BLL.YMSLocationBLL(new LoginInfo());

            IList<YMSLocation> Locations;

            YMSLocationFinder Finder = new YMSLocationFinder();
            Finder.STCode = Number;
            Finder.IdLocation = idLocation;
            Locations = myInstrument.SelectYMSLocationXNumber(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdYMSLocation;
            }

            return result;
        }

        /// <summary>
        /// Resolves an invoice number for one supplier within one company. Returns the first
        /// IdFactura, or -1.
        /// </summary>
        public static int ValidInvoice(int idCompany, int idSupplier, string invoiceNumber)
        {
            int result = -1;

            SupplyTrack.BLL.FacturaBLL myInstrument = new SupplyTrack.BLL.FacturaBLL(new LoginInfo());

            IList<Factura> Locations;

            FacturaFinder Finder = new FacturaFinder();
            Finder.IdCompania = idCompany;
            Finder.IdProveedor = idSupplier;
            Finder.NumeroFactura = invoiceNumber;
            Locations = myInstrument.SelectInvoiceXNumber(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdFactura;
            }

            return result;
        }

        /// <summary>
        /// Company lookup by number through SelectCompaniaXNumero. It has the same shape as
        /// ValidCompany but calls a different select method.
        /// </summary>
        public static int ValidCompanyXNumber(string CompanyNumber)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.CompaniaBLL myInstrument = new SupplyTrack.BLL.CompaniaBLL(new LoginInfo());

            Finder.NumeroEntidad = CompanyNumber;

            IList<Compania> Entidades = myInstrument.SelectCompaniaXNumero(Finder);
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }

        /// <summary>
        /// Overload of ValidChildEntity without a type. It uses the same SelectChildEntity call,
        /// but Finder.Type stays at its default.
        /// </summary>
        public static int ValidChildEntity(int IdParentEntity, string ChildEntityNumber)
        {
            int result = -1;

            EntidadFinder Finder = new EntidadFinder();
            SupplyTrack.BLL.EntidadBLL myInstrument = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());

            Finder.IdEntidad = IdParentEntity;
            Finder.NumeroEntidadH = ChildEntityNumber;

            IList<Entidad> Entidades = myInstrument.SelectChildEntity(Finder);
            if (Entidades.Count > 0)
            {
                result = Entidades[0].IdEntidad;
            }

            return result;
        }

        public static int ValidWMSLocation(int idLocation, string Number)
        {
            int result = -1;

            SupplyTrack.BLL.WMSLocationBLL myInstrument = new SupplyTrack.BLL.WMSLocationBLL(new LoginInfo());

            IList<WMSLocation> Locations;

            WMSLocationFinder Finder = new WMSLocationFinder();
            Finder.STCode = Number;
            Finder.IdLocation = idLocation;
            Locations = myInstrument.SelectWMSLocationXNumber(Finder);

            if (Locations.Count > 0)
            {
                result = Locations[0].IdWMSLocation;
            }

            return result;
        }

        /// <summary>
        /// Resolves a supplier through SelectSupplier. The returned entity counts as a match only
        /// when it is non-null and its IdEntidad is not -1; otherwise -1 is returned.
        /// </summary>
        public static int ValidSupplier(string CompanyNumber, string EntityParent)
        {
            int result = -1;

            SupplyTrack.BLL.EntidadBLL myInstrument = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());

            Entidad supplier = myInstrument.SelectSupplier(CompanyNumber, EntityParent);

            if (supplier != null && supplier.IdEntidad != -1)
            {
                result = supplier.IdEntidad;
            }
            return result;
        }

        /// <summary>
        /// Customer counterpart of ValidSupplier, resolved through SelectEntityByUniqueKey with the
        /// same non-null and not -1 test.
        /// </summary>
        public static int ValidCustomer(string CompanyNumber, string EntityParent)
        {
            int result = -1;

            SupplyTrack.BLL.EntidadBLL myInstrument = new SupplyTrack.BLL.EntidadBLL(new LoginInfo());

            Entidad customer = new Entidad();
            customer = myInstrument.SelectEntityByUniqueKey(CompanyNumber, EntityParent);

            if (customer != null && customer.IdEntidad != -1)
            {
                result = customer.IdEntidad;
            }
            return result;
        }

        /// <summary>
        /// Finds a pre-order by its temporary number alone, with no company filter, and returns the
        /// first IdOrden, or -1.
        /// </summary>
        public static int ValidPreOrder(string PreOrderNumber)
        {
            int result = -1;

            OrdenFinder Finder = new OrdenFinder();
            SupplyTrack.BLL.OrdenBLL myInstrument = new SupplyTrack.BLL.OrdenBLL(new LoginInfo());


            Finder.TemporaryNumber = PreOrderNumber;

            IList<Orden> Orders = myInstrument.SelectPreOrder(Finder);
            if (Orders.Count > 0)
            {
                result = Orders[0].IdOrden;
            }

            return result;
        }

        /// <summary>
        /// Returns the catalog entry matching the input's name and domain, creating it when it does
        /// not exist. An entry that is found is marked active and given a culture before being
        /// re-read.
        /// </summary>
        public static Catalogo validCatalog(Catalogo catalogo)
        {
            SupplyTrack.BLL.CatalogoBLL myInstrument = new SupplyTrack.BLL.CatalogoBLL(new LoginInfo());
            Catalogo catalogoCatalog = null;
            SupplyTrack.DAL.CatalogoDAL catalogoDal = null;
            catalogoCatalog = myInstrument.SelectCatalogoByNameAndDominio(catalogo);
            // Create path. The new record is built from the input rather than by reusing the input
            // object.
            if (catalogoCatalog == null)
            {
                catalogoCatalog = new Catalogo();
                catalogoDal = new SupplyTrack.DAL.CatalogoDAL();
                // An empty or null input culture falls back to the "Culture" app setting. If that
                // setting is absent, the indexer returns null and the ToString call throws
                // NullReferenceException.
                catalogoCatalog.Culture = !string.IsNullOrEmpty(catalogo.Culture) ? catalogo.Culture : System.Configuration.ConfigurationSettings.AppSettings["Culture"].ToString();

                // Each of the seven listed domains copies Name and Description into both the
                // Name/Nombre and Description/Descripcion pairs, sets the domain and marks the
                // entry active. A domain not listed falls through, leaving only Culture set before
                // the Insert below runs.
                switch (catalogo.IdDominio)
                {
                    case (int)Catalogos.SAT_AIRPORT:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_STATE:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_CUSTOM_OFFICE:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_METHOD_OF_VALUATION:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.BL_FREIGHT_TERMS:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_UOM:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_NETWORK_SUBDIVISION_LEVEL:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;

                }

                // The id returned by Insert is written back onto the new object. Callers such as
                // ValidSAPMeasurementUnit read IdCatalogo from the returned entry.
                catalogoCatalog.IdCatalogo = catalogoCatalog.IdCatalogo = myInstrument.Insert(catalogoCatalog);
            }
            else
            {
                // Existing-entry path. Only Culture and Activo are changed on the stored record;
                // the input's Name and Description are not copied over.
                catalogoDal = new SupplyTrack.DAL.CatalogoDAL();

                catalogoCatalog.Culture = !string.IsNullOrEmpty(catalogo.Culture) ? catalogo.Culture : System.Configuration.ConfigurationSettings.AppSettings["Culture"].ToString();
                catalogoCatalog.Activo = true;

                catalogoDal.Update(catalogoCatalog);
                // After the update, the entry is re-read by name and domain, so the caller
                // receives the stored state rather than the locally modified object.
                catalogoCatalog = myInstrument.SelectCatalogoByNameAndDominio(catalogo);
            }

            return catalogoCatalog;
        }

        /// <summary>
        /// Variant of validCatalog limited to the state and network-subdivision domains. When no
        /// entry matches, it builds a new Catalogo and returns it; the existing-entry path updates
        /// and re-reads just as validCatalog does.
        /// </summary>
        public static Catalogo validCatalogStateCity(Catalogo catalogo)
        {
            SupplyTrack.BLL.CatalogoBLL myInstrument = new SupplyTrack.BLL.CatalogoBLL(new LoginInfo());
            Catalogo catalogoCatalog = null;
            SupplyTrack.DAL.CatalogoDAL catalogoDal = null;
            catalogoCatalog = myInstrument.SelectCatalogoByNameAndDominio(catalogo);
            if (catalogoCatalog == null)
            {
                catalogoCatalog = new Catalogo();
                catalogoDal = new SupplyTrack.DAL.CatalogoDAL();
                catalogoCatalog.Culture = !string.IsNullOrEmpty(catalogo.Culture) ? catalogo.Culture : System.Configuration.ConfigurationSettings.AppSettings["Culture"].ToString();

                // Only SAT_STATE and SAT_NETWORK_SUBDIVISION_LEVEL fill the new object's fields.
                // For any other domain, the returned object has only Culture set.
                switch (catalogo.IdDominio)
                {
                    case (int)Catalogos.SAT_STATE:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                    case (int)Catalogos.SAT_NETWORK_SUBDIVISION_LEVEL:
                        catalogoCatalog.Name = catalogo.Name;
                        catalogoCatalog.Nombre = catalogo.Name;
                        catalogoCatalog.Description = catalogo.Description;
                        catalogoCatalog.Descripcion = catalogo.Description;
                        catalogoCatalog.IdDominio = catalogo.IdDominio;
                        catalogoCatalog.Activo = true;
                        break;
                }
            }
            else
            {
                // Same refresh as in validCatalog: the culture falls back to the app setting,
                // Activo is set to true, the record is updated through the DAL, and then it is
                // re-read.
                catalogoDal = new SupplyTrack.DAL.CatalogoDAL();

                catalogoCatalog.Culture = !string.IsNullOrEmpty(catalogo.Culture) ? catalogo.Culture : System.Configuration.ConfigurationSettings.AppSettings["Culture"].ToString();
                catalogoCatalog.Activo = true;

                catalogoDal.Update(catalogoCatalog);
                catalogoCatalog = myInstrument.SelectCatalogoByNameAndDominio(catalogo);
            }
            return catalogoCatalog;
        }

        /// <summary>
        /// Creates or refreshes the link between a part and a supplier or customer, keyed by the
        /// part id, the partner id and the partner's material number. Only the document types "P"
        /// and "L" do anything; any other value returns without touching the database.
        /// </summary>
        public static void addPartXSuppler(int IdParte, int IdUMC, int idSupplierCustomer, string materialNumber, string typeDocument)
        {
            if (typeDocument == "P" || typeDocument == "L")
            {
                SupplyTrack.DAL.PartsXSupplierDAL dalInstrument = new SupplyTrack.DAL.PartsXSupplierDAL();
                SupplyTrack.BLL.PartsXSupplierBLL PartsXSupplier = new SupplyTrack.BLL.PartsXSupplierBLL(LoginInfo.CurrentLoginInfo);
                SupplyTrack.Objects.PartsXSupplier partSupplier = null;
                SupplyTrack.DAL.SettingsDAL SettingsDAL = new SupplyTrack.DAL.SettingsDAL();
                Settings settings = new Settings();
                PartsXSupplierFinder finder = new PartsXSupplierFinder();

                finder.IdParte = IdParte;
                finder.IdProveedor = idSupplierCustomer;
                finder.SupplierPartNumber = materialNumber;

                // Looks for an existing link with the same part, partner and material number. A
                // null result sends control to the create branch below.
                partSupplier = PartsXSupplier.SelectIdPartXSupplierOnly(finder);
                // Company settings come from the current login's company rather than from a
                // parameter. The settings may be null, which is why each use of them is guarded.
                settings = SettingsDAL.SelectCompany(LoginInfo.CurrentLoginInfo.IdCompany);

                SupplyTrack.BLL.ParteBLL ParteBLL = new SupplyTrack.BLL.ParteBLL(LoginInfo.CurrentLoginInfo);
                IList<Parte> ListParte = new List<Parte>();
                Parte parteFinder = new Parte();

                parteFinder.IdParte = IdParte;
                // The part is loaded only to supply its weight to the link record.
                ListParte = ParteBLL.SelectPartById(parteFinder); ;

                if (partSupplier == null)
                {
                    try
                    {
                        partSupplier = new SupplyTrack.Objects.PartsXSupplier();

                        partSupplier.IdParte = IdParte;
                        partSupplier.IdProveedor = finder.IdProveedor;
                        partSupplier.SupplierPartNumber = finder.SupplierPartNumber;
                        // typeDocument is known to be "P" or "L" at this point, so char.Parse
                        // always receives a one-character string.
                        partSupplier.TipoEntidad = char.Parse(typeDocument);
                        partSupplier.IdUMC = IdUMC;
                        // The country of origin is resolved from the part id through
                        // ParteModeloBLL. This works only after IdParte has been assigned on the
                        // line above.
                        partSupplier.IdCountry = new SupplyTrack.BLL.ParteModeloBLL(LoginInfo.CurrentLoginInfo).SelectIdCountryOfOriginERP(partSupplier.IdParte);
                        // The weight is copied only when the part exists and its Peso is positive.
                        // A zero or negative weight leaves Weight at its default.
                        if (ListParte.Count > 0)
                        {
                            Decimal pesoConvertido = ListParte[0].Peso;
                            if (ListParte[0].Peso > 0)
                            {
                                partSupplier.Weight = (float)ListParte[0].Peso;
                            }
                        }

                        // "P" takes the settings' IdMethodOfValuationDefaultImpo, and "L" takes
                        // IdMethodOfValuationDefault. Without settings, the valuation method stays
                        // unset.
                        if(typeDocument == "P")
                        {
                            if(settings != null)
                            {
                                partSupplier.IdMethodOfValuation = settings.IdMethodOfValuationDefaultImpo;
                            }
                        }
                        else
                        {
                            if (settings != null)
                            {
                                partSupplier.IdMethodOfValuation = settings.IdMethodOfValuationDefault;
                            }
                        }
                        dalInstrument.Insert(partSupplier);
                    }
                    catch (SqlException ex)
                    {
                        // Only the SQL error number mapped to
                        // SqlCustomErrors.InvalidCatalogOrDomain is logged, sent to the
                        // SupportEMail address and wrapped in SupplyTrackUnhandledException with
                        // the generic UnknownError message. Every other SqlException is rethrown
                        // as is.
                        if (ex.Number.Equals((int)SqlCustomErrors.InvalidCatalogOrDomain))
                        {
                            (new SupplyTrack.BLL.ErrorLogBLL(LoginInfo.CurrentLoginInfo)).SendNotification(SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(ex, LoginInfo.CurrentLoginInfo), System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"]);
                            throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(SupplyTrack.Resources.Errors.UnknownError, ex);
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
                else
                {
                    // Existing-link path. Part, partner, material number, type, unit of measure
                    // and country are overwritten from the parameters and lookups on every call.
                    partSupplier.IdParte = finder.IdParte;
                    partSupplier.IdProveedor = finder.IdProveedor;
                    partSupplier.SupplierPartNumber = finder.SupplierPartNumber;
                    partSupplier.TipoEntidad = char.Parse(typeDocument);
                    partSupplier.IdUMC = IdUMC;
                    partSupplier.IdCountry = new SupplyTrack.BLL.ParteModeloBLL(LoginInfo.CurrentLoginInfo).SelectIdCountryOfOriginERP(partSupplier.IdParte);
                    if (ListParte.Count > 0)
                    {
                        Decimal pesoConvertido = ListParte[0].Peso;
                        if (ListParte[0].Peso > 0)
                        {
                            partSupplier.Weight = (float)ListParte[0].Peso;
                        }
                    }
                    // A valuation method already stored on the link is kept. The company default
                    // is applied only when the stored value is null.
                    if (partSupplier.IdMethodOfValuation == null)
                    {
                        if (typeDocument == "P")
                        {
                            if (settings != null)
                            {
                                partSupplier.IdMethodOfValuation = settings.IdMethodOfValuationDefaultImpo;
                            }
                        }
                        else
                        {
                            if (settings != null)
                            {
                                partSupplier.IdMethodOfValuation = settings.IdMethodOfValuationDefault;
                            }
                        }
                    }      
                    // The refreshed record goes through the same DAL Insert call as a new one. The
                    // DAL decides how a record that already carries its id is persisted.
                    dalInstrument.Insert(partSupplier);
                }

            }
        }


        /// <summary>
        /// Strips every leading occurrence of c and keeps the rest. For example, "00120" with '0'
        /// gives "120". Null, empty or whitespace-only input returns "", even when c is a space.
        /// </summary>
        public static string cleanCharByLeft(string value, char c)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                string valueClean = value;
                // The loop runs at most value.Length times, and each pass removes one character.
                // An all-c input such as "000" becomes "" exactly as the loop ends, so index 0 is
                // never read on an empty string.
                for (int x = 0; x < value.Length; x++)
                {
                    if (valueClean[0].Equals(c))
                    {
                        valueClean = valueClean.Remove(0, 1);
                    }
                    else
                    {
                        break;
                    }
                }
                return valueClean;
            }
            else
            {
                return "";
            }

        }


        /// <summary>
        /// Looks up one user by login through SelectUserLoginEmail, which returns a single object
        /// rather than a list. Returns that user's Login, or an empty string when the result is
        /// null.
        /// </summary>
        public static string ValidUserLogin(string UserLogin)
        {
            string result = string.Empty;

            SupplyTrack.BLL.UserBLL myInstrument = new SupplyTrack.BLL.UserBLL(new LoginInfo());

            User userCriteria = new User();
            User user = null;

            userCriteria.Login = UserLogin;
            user = myInstrument.SelectUserLoginEmail(userCriteria);

            if (user != null)
            {
                result = user.Login;
            }

            return result;
        }

        /// <summary>
        /// Same criteria as ValidCompanyPart, sent to SelectPartModeloByCompanyActiveInactive.
        /// Returns the first IdParte, or -1.
        /// </summary>
        public static int ValidCompanyPartActiveInactive(string CompanyPartNumber, string CompanyNumber, char Type)
        {
            int result = -1;

            SupplyTrack.BLL.ParteModeloBLL myInstrument = new SupplyTrack.BLL.ParteModeloBLL(new LoginInfo());

            ParteModeloFinder Finder = new ParteModeloFinder();
            Finder.NumeroParteCompania = CompanyPartNumber;
            Finder.NumeroCompania = CompanyNumber;
            Finder.Tipo = Type;

            IList<ParteModelo> Parts = myInstrument.SelectPartModeloByCompanyActiveInactive(Finder);
            if (Parts.Count > 0)
            {
                result = Parts[0].IdParte;
            }

            return result;
        }
        /// <summary>
        /// Resolves a unit-of-measure code to an id. It checks the SAT_UOM master catalog first,
        /// then the company's own measurement-unit table, and creates a catalog entry when neither
        /// has the code. The returned value can therefore be either a catalog id or an
        /// IdMeasurementUnit from the company table.
        /// </summary>
        public static int ValidSAPMeasurementUnit(int idCompany, string code)
        {

            SupplyTrack.BLL.CatalogoBLL catalogBLL = new SupplyTrack.BLL.CatalogoBLL(new LoginInfo());
            Catalogo masterCatalog = new Catalogo();
            Catalogo criteria = new Catalogo();
            SupplyTrack.DAL.SAPMeasurementUnitDAL sAPMeasurementUnitDAL = new SupplyTrack.DAL.SAPMeasurementUnitDAL();
            SAPMeasurementUnit sAPMeasurementUnit = new SAPMeasurementUnit();
            SAPMeasurementUnitFinder sAPMeasurementUnitFinder = new SAPMeasurementUnitFinder();
            int idMeasurementUnit = -1;

            // The code serves as both name and description, so an entry created later by
            // validCatalog under the SAT_UOM case stores the code in all four name and description
            // fields.
            criteria.Name = code;
            criteria.IdDominio = (int)Catalogos.SAT_UOM;
            criteria.Description = code;
            masterCatalog = catalogBLL.SelectCatalogoByNameAndDominio(criteria);
            // No catalog entry exists, so the company-specific table is searched next with the
            // company id and the code.
            if (masterCatalog == null)
            {
                sAPMeasurementUnitFinder.IdCompany = idCompany;
                sAPMeasurementUnitFinder.Code = code;
                sAPMeasurementUnit = sAPMeasurementUnitDAL.SelectSAPMeasurementUnit(sAPMeasurementUnitFinder);
                if (sAPMeasurementUnit == null)
                {
                    // With neither source knowing the code, validCatalog inserts a new SAT_UOM
                    // entry, and its new IdCatalogo is returned.
                    masterCatalog = validCatalog(criteria);
                    return masterCatalog.IdCatalogo;
                }
                else
                {
                    // The company table's own unit id is returned as is, without being mapped to a
                    // catalog id.
                    idMeasurementUnit = sAPMeasurementUnit.IdMeasurementUnit;
                    return idMeasurementUnit;
                }
            }
            else
            {
                int idCatalog = masterCatalog.IdCatalogo;
                // An entry that is found but has a non-positive id is passed to validCatalog.
                // Because the entry exists, validCatalog takes its update-and-reread path, and the
                // re-read entry's id is returned.
                if (idCatalog > 0)
                {
                    return masterCatalog.IdCatalogo;
                }
                else
                {
                    masterCatalog = new Catalogo();
                    masterCatalog = validCatalog(criteria);
                    return masterCatalog.IdCatalogo;
                }

            }

        }
        /// <summary>
        /// Keeps only the characters that Char.IsNumber accepts and parses them as an int. For
        /// example, "AB-0042x" becomes "0042" and returns 42; the minus sign is dropped, so "-5"
        /// returns 5. A null argument throws on the Length access.
        /// </summary>
        public static int removeLettersFromString(string cadena)
        {
            string ceros = "";
            int valorNumero;
            for (int x = 0; x < cadena.Length; x++)
            {
                if (Char.IsNumber(cadena[x]))
                {
                    ceros += cadena[x].ToString();
                }
            }
            // Parsing fails, and 0 is returned, when no digits were found, when the digits
            // overflow an int (for example "12345678901"), or when Char.IsNumber accepted a
            // Unicode numeric character that Int32.TryParse does not read.
            if (Int32.TryParse(ceros, out valorNumero))
            {
                return valorNumero;
            }
            else
            {
                return 0;
            }
        }

    }
}
