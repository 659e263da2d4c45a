/*
 * Records a new historical cost for a part and supplier inside one mapper transaction, but inserts
 * only when no prior row exists or the first prior row differs in cost or currency, or holds a
 * non-positive cost or an invalid currency.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class HistoricalCostBLL : GenericBLL<HistoricalCost, HistoricalCostDAL, int, HistoricalCostFinder>
    {
        public HistoricalCostBLL(LoginInfo info) : base(info) { }

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public override int Insert(HistoricalCost objHistorical)
        {
            HistoricalCostDAL dal = new HistoricalCostDAL();
            dal.Map = mapper;
            int i = -1;

            try
            {
                mapper.BeginTransaction();

                // Runs before the lookup and is committed even when no new row is inserted.
                dal.UpdateAllFinalDates(objHistorical);

                HistoricalCostFinder finder = new HistoricalCostFinder();
                finder.IdPart = objHistorical.IdPart;
                finder.IdSupplier = objHistorical.IdSupplier;

                IList<HistoricalCost> prevValHist = dal.Select(finder);

                // Example: first prior row Cost 10, IdCurrency 2 and new Cost 10, IdCurrency 2
                // fail every test, so nothing is inserted and -1 is returned; new Cost 12 inserts.
                if (prevValHist.Count == 0 || prevValHist[0].Cost != objHistorical.Cost || prevValHist[0].Cost <= 0 || prevValHist[0].IdCurrency != objHistorical.IdCurrency || prevValHist[0].IdCurrency < 1)
                {
                    // A new row inherits the added and materials values of the first prior row.
                    if (prevValHist.Count > 0)
                    {
                        objHistorical.ValueAdded = prevValHist[0].ValueAdded;
                        objHistorical.ValueMaterials = prevValHist[0].ValueMaterials;
                    }

                    i = dal.Insert(objHistorical);
                }

                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                // Rolls back only if a session was opened, then rethrows.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

            return i;
        }
    }
}
