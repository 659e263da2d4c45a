/*
 * ASMX web service that reports a company's yearly transaction figures for a user.
 * GetTransactionPerYear first resolves the company through the user's email and site with
 * GetIdCompanyByUser, where 0 means not found. It then tries annual billing records with
 * GetResultByAnnualBilling. When none exist, it falls back to GetTransactionYearAux, which either
 * flags open purchase orders or totals closed ones converted to dollars. Each step writes into one
 * shared CompanyTransactionResult, setting Complete on success and Error and Message on failure,
 * and the web method returns that object. Every business-layer object is created with a new
 * LoginInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de CompanyTransaction
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.CompanyTransaction")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class CompanyTransaction : System.Web.Services.WebService
    {
        /// <summary>
        /// Error texts, loaded once per service instance in the constructor from the Errors
        /// resources and then reused by the methods below.
        /// </summary>
        private readonly string MSG_CompanyNotFound;
        private readonly string MSG_InformationNotFound;
        private readonly string MSG_DollarNotFound;
        private readonly string MSG_CurrencyNotFound;

        public CompanyTransaction()
        {
            MSG_CurrencyNotFound = Resources.Errors.CurrencyNotFound;
            MSG_CompanyNotFound = Resources.Errors.MSG_CompanyNotFound;
            MSG_InformationNotFound = Resources.Errors.MSG_InformationNotFound;
            MSG_DollarNotFound = Resources.Errors.MSG_DollarNotFound;
        }

        [WebMethod]
        public CompanyTransactionResult GetTransactionPerYear(int idCompany, string emailUser, int year)
        {
            CompanyTransactionResult result = new CompanyTransactionResult();
            // The company passed in is not used directly; the one linked to the user's record for
            // that site is used instead.
            int idCompanyA = GetIdCompanyByUser(emailUser,idCompany);

            if (idCompanyA != 0)
            {
                // Annual billing is tried first; the purchase order calculation runs only when no
                // billing record exists for that company and year.
                if (!GetResultByAnnualBilling(result, idCompanyA, year))
                {
                    if (!GetTransactionYearAux(result, idCompanyA, year))
                    {
                        // GetTransactionYearAux has already set Error and Message on each path
                        // that returns false, so this line leaves that message in place.
                        result.Error = true;
                     }
                }
                else
                {
                    result.Error = true;
                    result.Message = MSG_InformationNotFound;
                }
            }
            else
            {
                result.Error = true;
                result.Message = MSG_CompanyNotFound;
            }

            return result;
        }

        #region Result Class

        /// <summary>
        /// Response returned by the web method. TotalAmount and CountClosedPO stay at 0 and
        /// HasOpenedPO stays false unless a step fills them.
        /// </summary>
        public class CompanyTransactionResult
        {
            public decimal TotalAmount { get; set; }
            public bool HasOpenedPO { get; set; }
            public int CountClosedPO { get; set; }
            public string Message { get; set; }
            public bool Error { get; set; }
            public bool Complete { get; set; }
        }

        #endregion

        #region Methods


        #region CompanyTransategino

        public bool GetResultByAnnualBilling(CompanyTransactionResult result, int idCompany, int year)
        {
            PFacturacion finder = new PFacturacion();
            PFacturacionBLL BLL = new PFacturacionBLL(new LoginInfo());

            finder.IdCompania = idCompany;
            finder.Year = year;
            // Only the first matching record is used; any further records for the same company and
            // year are ignored.
            IList<PFacturacion> list = BLL.Select(finder);
            if (list.Count > 0)
            {
                PFacturacion transaction = list[0];

                result.Complete = true;
                result.TotalAmount = transaction.MontoPrFact;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true with Complete set in two cases: as soon as any type "A" order exists for
        /// the year, with HasOpenedPO set and no total, or after summing every type "C" order. Each
        /// failure path sets Error and Message and returns false. An exception thrown inside the
        /// try block is turned into its message, but the other two methods of the service have no
        /// such handler.
        /// </summary>
        public bool GetTransactionYearAux(CompanyTransactionResult result, int idCompany, int year)
        {
            LoginInfo LoginInfo = new LoginInfo();
            EntidadBLL Entidad_BLL = new EntidadBLL(LoginInfo);
            Entidad company = new Entidad();
            try
            {
                company = Entidad_BLL.Select(idCompany);
                if (company != null)
                {
                    OrdenCompraBLL OrdenCompra_BLL = new OrdenCompraBLL(LoginInfo);
                    OrdenCompraFinder POFinder = new OrdenCompraFinder();
                    IList<OrdenCompra> POList = new List<OrdenCompra>();

                    OrdenDetalleBLL PODetail_BLL = new OrdenDetalleBLL(LoginInfo);
                    OrdenDetalleFinder PODetailFinder = new OrdenDetalleFinder();
                    IList<OrdenDetalle> PODetailList = new List<OrdenDetalle>();


                    TipoCambioBLL ExchangeRate_BLL = new TipoCambioBLL(LoginInfo);
                    TipoCambioFinder ExchangeRateFinder = new TipoCambioFinder();
                    TipoCambio ExchangeRate = new TipoCambio();
                    IList<TipoCambio> ExchangeRateList = new List<TipoCambio>();

                    decimal dlls = 0;
                    decimal total = 0;
                    int idCatUSD = -1;


                    LicenceBLL licence_BLL = new LicenceBLL(LoginInfo);
                    Licence licence = new Licence();
                    Licence licenceFinder = new Licence();
                    IList<Licence> licenceList = new List<Licence>();

                        CatalogoBLL catalog_BLL = new CatalogoBLL(LoginInfo);
                        CatalogoFinder catalogeFilter = new CatalogoFinder();
                        IList<Catalogo> catalogeList = new List<Catalogo>();
                        // The dollar currency is looked up in the currency-type catalog by its
                        // exact name. The first match supplies the ID that each order's currency
                        // is compared against.
                        catalogeFilter.Nombre = "DOLAR ESTADOUNIDENSE";
                        catalogeFilter.IdDominio = (int)EnumTipoCatalogo.TipoMoneda;
                        catalogeList = catalog_BLL.Select(catalogeFilter);
                    
                        if (catalogeList.Count > 0)
                            idCatUSD = catalogeList[0].IdCatalogo;
                        else
                        {
                            result.Error = true;
                            result.Message = MSG_DollarNotFound;
                            return false;
                        }
                    
                    // orders opened
                    POFinder = new OrdenCompraFinder();
                    POFinder.IdCompania = idCompany;
                    POFinder.Tipo = "A";
                    POFinder.TransactionYear = year;
                    POList = OrdenCompra_BLL.SelectPurchaseOrderXTransactionYear(POFinder);
                    // Any single type "A" order short-circuits the method, so no closed orders are
                    // read or totalled in that case.
                    if (POList.Count > 0)
                    {
                        result.Complete = true;
                        result.HasOpenedPO = true;
                        return true;
                    }

                    // orders closed
                    POFinder = new OrdenCompraFinder();
                    POFinder.IdCompania = idCompany;
                    POFinder.TransactionYear = year;
                    POFinder.Tipo = "C";
                    POList = OrdenCompra_BLL.SelectPurchaseOrderXTransactionYear(POFinder);
                    // Every closed order adds the sum of its detail lines, converted to dollars
                    // when needed. An empty list gives a total of 0 and a count of 0, and still
                    // counts as success.
                    foreach (OrdenCompra poTemp in POList)
                    {
                        PODetailFinder.IdOrden = poTemp.IdOrdenCompra;

                        //calculo de los dolares del detalle
                        dlls = 0;


                        // The exchange rate is looked up only for orders not already in dollars,
                        // and the first rate found is used.
                        if (poTemp.IdMoneda != idCatUSD)
                        {
                            //si es en moneda diferente a dolares, se busca su tipo de cambio 
                            ExchangeRateFinder = new TipoCambioFinder();
                            ExchangeRateFinder.IdMonedaOrigen = poTemp.IdMoneda;
                            ExchangeRateFinder.IdMonedaDestino = idCatUSD;
                            // The rate is requested for today only, with the start and end of the
                            // range both set to today's date.
                            ExchangeRateFinder.FechaInicial = ExchangeRateFinder.FechaFinal = DateTime.Today;
                            ExchangeRateList = ExchangeRate_BLL.Select(ExchangeRateFinder);
                            // If no rate is found, the whole calculation stops and returns false,
                            // even when earlier orders have already been summed.
                            if (ExchangeRateList.Count > 0)
                            {
                                ExchangeRate = ExchangeRateList[0];
                            }
                            else
                            {
                                result.Error = true;
                                result.Message = MSG_CurrencyNotFound;
                                return false;
                            }
                        }

                        PODetailList = PODetail_BLL.Select(PODetailFinder);
                        foreach (OrdenDetalle poDetailTemp in PODetailList)
                        {
                            // Each line adds quantity times unit price. For example, lines of 10 ×
                            // 2.5 and 4 × 5 give 45 in the order's own currency.
                            dlls = dlls + poDetailTemp.CantidadUMC * poDetailTemp.PrecioUnitario;
                        }
                        // Converts the order's subtotal into dollars. For example, 45 at a rate of
                        // 0.05 adds 2.25 to the total.
                        if (poTemp.IdMoneda != idCatUSD)
                            dlls = dlls * ExchangeRate.TipoDeCambio;

                        total = total + dlls;
                    }

                    result.Complete = true;
                    // Counts every closed order returned, including those with no detail lines.
                    result.CountClosedPO = POList.Count;
                    result.TotalAmount = total;

                    return true;
                }
                else
                {
                    result.Error = true;
                    result.Message = MSG_CompanyNotFound;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or the arithmetic becomes a failed result
                // carrying the exception's message, and is not rethrown.
                result.Error = true;
                result.Message = ex.Message;

                return false;
            }
        }


        /// <summary>
        /// Finds the user by email within the given site. It returns the first match's IdCompany,
        /// or 0 when no user matches, and the caller treats 0 as company not found.
        /// </summary>
        public int GetIdCompanyByUser(string EmailUser, int idCompanySite)
        {
            LoginInfo LoginInfo = new LoginInfo();
            UserBLL user_BLL = new UserBLL(LoginInfo);
            UserFinder finder = new UserFinder();
            User user = new User();
            IList<User> userList = new List<User>();

            finder.Email = EmailUser;
            finder.IdEntidad = idCompanySite;
            userList = user_BLL.SelectBySite(finder);

            if (userList.Count > 0)
            {
                return userList[0].IdCompany;
            }
            else
                return 0;
        }


        #endregion


        #endregion
    }
}
