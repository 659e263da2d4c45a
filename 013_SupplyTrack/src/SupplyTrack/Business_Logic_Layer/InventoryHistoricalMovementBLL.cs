/*
 * Builds a stock history for one location, plus trend lines, for max/min analysis.
 * SelectMaxMinHistoricalMovements opens a mapper transaction and looks up a WMS status catalog to
 * resolve a storehouse for the first configured location. It then queries the historical movements
 * in a date range and passes them to getTrendValues. getTrendValues cuts the series into runs that
 * end wherever stock rises. getTrendValuesFor fits a least-squares line of stock against date
 * ticks to each run and adds a projected point at the date that ends the run. The two private
 * Select helpers give their DAL objects the shared mapper, so their queries run inside the open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Typed on the movement entity, its DAL, an int key and its finder; the mapper, Culture,
    /// Connection and li members used below come from GenericBLL.
    /// </summary>
    public class InventoryHistoricalMovementBLL : GenericBLL<InventoryHistoricalMovement, InventoryHistoricalMovementDAL, int, InventoryHistoricalMovementFinder>
    {
        /// <summary>
        /// Constructor of InventoryHistoricalMovementBLL
        /// </summary>
        /// <param name="li">información de sesión del usuario</param>
        public InventoryHistoricalMovementBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Método para consultar máximos y mínimos por almacén/ubicación/parte/stock/NP
        /// Download Task #32.
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="lstTrendValues"></param>
        /// <returns></returns>
        //2017-05-16: Query de Max/Min por Ubicación
        public IList<InventoryHistoricalMovement> SelectMaxMinHistoricalMovements(MaxMinConfig configuration, out IList<InventoryHistoricalMovement> lstTrendValues, DateTime? From, DateTime? To)
        {
            CatalogFinder catFinder = new CatalogFinder();
            InventoryHistoricalMovementFinder inventoryHistoryFinder = new InventoryHistoricalMovementFinder();
            // Stays null when no location is configured; the final return turns that into an empty
            // list.
            IList<InventoryHistoricalMovement> lstRealValues = null;
            IList<CatStatusWMS> lstStatuses = null;
            Storehouse strWhouse = new Storehouse();
            SupplyTrack.DAL.StorehouseDAL dalStorehouse = new SupplyTrack.DAL.StorehouseDAL();
            IList<Storehouse> lstStorehouse = new List<Storehouse>();

            try
            {
                // Without at least one location nothing is queried: no transaction is opened, and
                // both the result and lstTrendValues come back empty. Only the first entry of
                // LstLocation is used below.
                if (configuration != null && configuration.LstLocation != null && configuration.LstLocation.Count > 0)
                {
                    // Started before the catalog lookup so that both private Select helpers, which
                    // attach this mapper to their DALs, share one session; the normal path commits
                    // and both catch blocks roll back.
                    mapper.BeginTransaction();

                    catFinder.Culture = Culture;
                    catFinder.Type = "W"; //Status del WMS
                    lstStatuses = SelectStatusWMS(catFinder);

                    // The storehouse filter combines the first location with the first status the
                    // catalog returns; an empty status list makes the index throw, which the
                    // general catch wraps after rollback.
                    strWhouse.IdLocation = configuration.LstLocation[0].IdLocation;
                    strWhouse.IdStatusWMS = (int)lstStatuses[0].IdCatalog; //Solo de los que están Available se puede obtener el inventario.
                    lstStorehouse = dalStorehouse.Select(strWhouse);

                    // Finding no storehouse is a validation error, so the transaction is rolled
                    // back instead of empty lists being returned.
                    if (lstStorehouse != null && lstStorehouse.Count > 0)
                    {
                        inventoryHistoryFinder.IdSupplierCustomer = configuration.IdSupplierCustomer;
                        inventoryHistoryFinder.IdPartModel = configuration.IdPartModel;
                        if (configuration.LstLocation != null && configuration.LstLocation.Count > 0)
                            inventoryHistoryFinder.IdLocation = configuration.LstLocation[0].IdLocation;
                        inventoryHistoryFinder.IdCUM = configuration.IdCUM;
                        // Only the first storehouse found is queried, even when several match.
                        inventoryHistoryFinder.IdStoreHouse = lstStorehouse[0].IdStorehouse;
                        inventoryHistoryFinder.Date = From;
                        inventoryHistoryFinder.EndDate = To;
                        inventoryHistoryFinder.DateRange = true;
                        // Current inventory is included only when today lies within the range, and
                        // a missing end counts as unbounded: From two days ago with To null
                        // includes it, while To set to yesterday does not.
                        if ((!inventoryHistoryFinder.Date.HasValue || inventoryHistoryFinder.Date <= DateTime.Now.Date) &&
                            (!inventoryHistoryFinder.EndDate.HasValue || inventoryHistoryFinder.EndDate >= DateTime.Now.Date)) inventoryHistoryFinder.IncludeCurrentInventory = true;

                        lstRealValues = SelectInventoryHistoricalMovement(inventoryHistoryFinder);

                        // getTrendValues reads the first element, so it runs only on a non-empty
                        // list.
                        if (lstRealValues != null && lstRealValues.Count > 0)
                            lstTrendValues = getTrendValues(lstRealValues);
                        else
                            lstTrendValues = new List<InventoryHistoricalMovement>();
                    }
                    else
                    {
                        throw new SupplyTrackValidationException("BLL305");
                    }
                    mapper.CommitTransaction();
                }
                else
                    lstTrendValues = new List<InventoryHistoricalMovement>();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Application exceptions, including BLL305, pass on after rollback.
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Anything else, including the wrapped DAL errors from the helpers below, is
                // reported with the connection, user login and request URL, which needs a current
                // HttpContext.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRealValues ?? new List<InventoryHistoricalMovement>();
        }

        /// <summary>
        /// Method to calculate the trend values from a set of Real Values.
        /// </summary>
        /// <param name="lstRealMovements"></param>
        /// <returns></returns>
        private IList<InventoryHistoricalMovement> getTrendValues(IList<InventoryHistoricalMovement> lstRealMovements)
        {
            // The output holds one fitted copy per input point plus one projected point per stock
            // rise, in input order.
            List<InventoryHistoricalMovement> lsTrendtValues = new List<InventoryHistoricalMovement>();
            List<InventoryHistoricalMovement> lsCalculationTrendFor = new List<InventoryHistoricalMovement>();

            // A run starts at the first point and grows while stock stays level or falls; stocks
            // 10, 8, 6, 12, 9 give the runs [10, 8, 6] and [12, 9].
            lsCalculationTrendFor.Add(lstRealMovements[0]);
            for (int i = 1; i < lstRealMovements.Count; i++)
            {
                // A rise closes the current run: [10, 8, 6] is fitted and projected to the date of
                // the 12, and the 12 then opens the next run.
                if (lstRealMovements[i].Stock > lstRealMovements[i - 1].Stock)
                {
                    lsTrendtValues.AddRange(getTrendValuesFor(lsCalculationTrendFor, lstRealMovements[i].Date));
                    lsCalculationTrendFor.Clear();
                    lsCalculationTrendFor.Add(lstRealMovements[i]);
                }
                else lsCalculationTrendFor.Add(lstRealMovements[i]);
            }
            // The last run has no later rise, so it is fitted without a projected point.
            if (lsCalculationTrendFor.Count > 0)
                lsTrendtValues.AddRange(getTrendValuesFor(lsCalculationTrendFor, null));
            return lsTrendtValues;
        }

        /// <summary>
        /// Method to calculate the trend values for a serie .
        /// </summary>
        /// <param name="lstSeriesForTrend"></param>
        /// <param name="nextValueToCalculate"></param>
        /// <returns></returns>
        private IList<InventoryHistoricalMovement> getTrendValuesFor(List<InventoryHistoricalMovement> lstSeriesForTrend, DateTime? nextValueToCalculate)
        {
            IList<InventoryHistoricalMovement> lstInventory = new List<InventoryHistoricalMovement>();
            InventoryHistoricalMovement inventoryHistoricalMovement;

            // Sums, means and deviation sums for an ordinary least-squares line Stock = B * Ticks
            // + A, with Date.Ticks as x and Stock as y.
            decimal stockA = 0;
            decimal stockAvr = 0;
            decimal dateLong = 0;
            decimal dateLongAvr = 0;
            decimal stockABVr = 0;
            decimal dateLongABVr = 0;
            decimal B = 0;
            decimal A = 0;

            // Holds each point's deviation from the mean tick value; it is squared through double
            // below.
            decimal test = 0;

            int i = 0;
            for (; i < lstSeriesForTrend.Count; ++i)
            {
                stockA += lstSeriesForTrend[i].Stock;
                dateLong += lstSeriesForTrend[i].Date.Ticks;
            }
            // Every call passes at least one point, so the count is never zero here.
            stockAvr = stockA / lstSeriesForTrend.Count;
            dateLongAvr = dateLong / lstSeriesForTrend.Count;

            for (i = 0; i < lstSeriesForTrend.Count; ++i)
            {
                test = lstSeriesForTrend[i].Date.Ticks - dateLongAvr;
                // Accumulates the cross sum of tick and stock deviations; the next line
                // accumulates the squared tick deviations.
                stockABVr = stockABVr + ((lstSeriesForTrend[i].Date.Ticks - dateLongAvr) * (lstSeriesForTrend[i].Stock - stockAvr));
                dateLongABVr = dateLongABVr + Convert.ToDecimal(Math.Pow(Convert.ToDouble(test), 2));
            }

            // The squared sum is zero for a single point or when all dates share one tick value;
            // no slope exists then, and the else branch keeps the real stocks.
            if (dateLongABVr != 0)
            {
                // Example with ticks shifted to 0, 10, 20 and stocks 10, 8, 6: the means are 10
                // and 8, the cross sum is -40 and the squared sum is 200, so B = -0.2 and A = 8 +
                // 2 = 10; a projection at 30 gives 4.
                B = (stockABVr / dateLongABVr);
                A = stockAvr - (B * dateLongAvr);

                for (i = 0; i < lstSeriesForTrend.Count; i++)
                {
                    // Cloning leaves the input rows unchanged; only Stock is replaced by the
                    // fitted value.
                    inventoryHistoricalMovement = (InventoryHistoricalMovement)lstSeriesForTrend[i].Clone();

                    inventoryHistoricalMovement.Stock = (B * lstSeriesForTrend[i].Date.Ticks) + A;

                    lstInventory.Add(inventoryHistoricalMovement);
                }
                if (nextValueToCalculate.HasValue)
                {
                    // The projected row is new, with only Date and Stock set.
                    inventoryHistoricalMovement = new InventoryHistoricalMovement();
                    inventoryHistoricalMovement.Date = nextValueToCalculate.Value;
                    inventoryHistoricalMovement.Stock = (B * nextValueToCalculate.Value.Ticks) + A;
                    lstInventory.Add(inventoryHistoricalMovement);
                }
            }
            else
            {
                // Flat fallback: the projected point repeats the last real stock, so a one-point
                // run at 12 projects 12.
                decimal lastStock = 0;
                for (i = 0; i < lstSeriesForTrend.Count; i++)
                {
                    inventoryHistoricalMovement = (InventoryHistoricalMovement)lstSeriesForTrend[i].Clone();
                    lstInventory.Add(inventoryHistoricalMovement);
                    lastStock = inventoryHistoricalMovement.Stock;
                }
                if (nextValueToCalculate.HasValue)
                {
                    inventoryHistoricalMovement = new InventoryHistoricalMovement();
                    inventoryHistoricalMovement.Date = nextValueToCalculate.Value;
                    inventoryHistoricalMovement.Stock = lastStock;
                    lstInventory.Add(inventoryHistoricalMovement);
                }
            }

            return lstInventory;
        }

        /// <summary>
        /// Attaching the shared mapper runs the query in the caller's transaction; any failure is
        /// rethrown as a plain Exception whose message names the DAL and carries the original
        /// message.
        /// </summary>
        private IList<InventoryHistoricalMovement> SelectInventoryHistoricalMovement(InventoryHistoricalMovementFinder inventoryHistoryFinder)
        {
            InventoryHistoricalMovementDAL InventoryHistoryDAL = new InventoryHistoricalMovementDAL();
            try
            {
                InventoryHistoryDAL.Map = mapper;
                return InventoryHistoryDAL.Select(inventoryHistoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InventoryHistoricalMovementBLL; Class: InventoryHistoricalMovementDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for the status catalog, which the caller filters by culture and type before
        /// taking the first entry.
        /// </summary>
        private IList<CatStatusWMS> SelectStatusWMS(CatalogFinder statusWMSFinder)
        {
            CatStatusWMSDAL statusWMSDAL = new CatStatusWMSDAL();
            try
            {
                statusWMSDAL.Map = mapper;
                return statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InventoryHistoricalMovementBLL; Class: CatStatusWMSDAL; Method: Select; Error: " + ex.Message);
            }
        }
    }
}
