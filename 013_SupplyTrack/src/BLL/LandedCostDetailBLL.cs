/*
 * Loads landed-cost detail rows and fills in their display values inside one mapper transaction.
 * Select begins the transaction and fetches rows through a DAL bound to the same mapper. For each
 * row it picks the final unit price and cost percentage by the finder's calculation method,
 * derives the percentage increase and sets a localized cost-type name. It commits on success and
 * rolls back on failure before rethrowing.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Web;
using System.ComponentModel;

#endregion Using
namespace SupplyTrack.BLL
{
	/// <summary>
	/// Description: Logic for LandedCostDetail class.
	/// </summary>
	public class LandedCostDetailBLL : GenericBLL<LandedCostDetail, LandedCostDetailDAL, int, LandedCostDetailFinder>
	{
		#region [Constructor]

		/// <summary>
		/// Passes the login to the generic base; the mapper and li fields used below are inherited,
		/// not declared here.
		/// </summary>
		public LandedCostDetailBLL(LoginInfo info):base(info)
		{}

		#endregion

		#region [Methods]

		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public override IList<LandedCostDetail> Select(LandedCostDetailFinder landedCostDetailFinder)
        {
            try
            {
                mapper.BeginTransaction();

                IList<LandedCostDetail> lstLandedCostDetail = SelectLandedCostDetail(landedCostDetailFinder);

                foreach (SupplyTrack.Objects.LandedCostDetail item in lstLandedCostDetail)
                {
                    // Only "P" (by price) and "W" (by weight) set these two fields; any other
                    // method leaves FinalUnitPrice and CostDetailPercentage as they were loaded.
                    switch (landedCostDetailFinder.CalculationMethod)
                    {
                        case "P":
                            item.FinalUnitPrice = item.FinalUnitPriceByPrice;
                            item.CostDetailPercentage = item.PctByPrice;
                            break;
                        case "W":
                            item.FinalUnitPrice = item.FinalUnitPriceByWeight;
                            item.CostDetailPercentage = item.PctByWeight;
                            break;
                    }

                    // Skipped when UnitPrice is zero. The increase is measured against the final
                    // price, so a unit price of 80 and a final price of 100 give (100 - 80) / 100
                    // = 0.2.
                    if (item.UnitPrice != 0)
                    {
                        item.PercentageIncrease = (item.FinalUnitPrice - item.UnitPrice) / item.FinalUnitPrice;
                    }

                    item.CostTypeName = getCostTypeName(item.CostType);
                }

                mapper.CommitTransaction();
                return lstLandedCostDetail;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                // Rolls back only when a session is open, because the error may have been raised
                // by BeginTransaction itself.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other error is wrapped with the connection, the login and the current
                // request URL, so this path expects an HTTP context to exist.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Get the name of the cost type with a resource.
        /// </summary>
        /// <param name="costType">It use to search the resource that uses.</param>
        /// <returns></returns>
        private string getCostTypeName(int costType)
        {
            // Codes 1 to 8 map to localized resource names; any other code yields an empty string,
            // so an unknown type shows a blank name.
            switch (costType)
            { 
                case 1:
                    return Resources.SupplyTrack.Materials;
                case 2:
                    return Resources.SupplyTrack.DomesticFreight;
                case 3:
                    return Resources.SupplyTrack.ImportExportDuties;
                case 4:
                    return Resources.SupplyTrack.InternationalWarehouse;
                case 5:
                    return Resources.SupplyTrack.InternationalFreight;
                case 6:
                    return Resources.SupplyTrack.Insurance;
                case 7:
                    return Resources.SupplyTrack.CargoRelease;
                case 8:
                    return Resources.SupplyTrack.GeneralServices;
                default:
                    return string.Empty;
            }
        }

        private IList<LandedCostDetail> SelectLandedCostDetail(LandedCostDetailFinder finder)
        {
            try
            {
                // A new DAL is bound to the caller's mapper, so the query runs inside the
                // transaction that Select opened.
                LandedCostDetailDAL landedCostDetailDAL = new LandedCostDetailDAL();
                landedCostDetailDAL.Map = mapper;
                return landedCostDetailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                // Every error becomes a plain Exception carrying only the inner message, a
                // SupplyTrackException included, so Select handles it on its general path and
                // wraps it again.
                throw new Exception("Error - Tier:DAL; Location:LandedCostBLL.cs; Class:LandedCostDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

		#endregion
    }
}
