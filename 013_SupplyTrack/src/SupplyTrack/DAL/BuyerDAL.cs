/*
 * Buyer data access comes from the generic DAL, keyed by string and searched with BuyerFinder;
 * only the catalogue statement name is changed.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class BuyerDAL -- archivo  BuyerDAL.cs
    /// </summary>
    public class BuyerDAL : GenericDAL<Buyer, string, BuyerFinder>
    {
        public BuyerDAL()
        {
            // Sets the inherited statement name used for catalogue selects.
            selectAsCatalogue = "SelectAutoCompleteBuyer";
        }
    }
}
