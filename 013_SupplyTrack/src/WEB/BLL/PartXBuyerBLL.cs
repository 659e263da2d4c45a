using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Maps parts to buyers: looks up the buyer's login for a part and saves part–buyer
    /// assignments.
    /// </summary>
    public class PartXBuyerBLL : GenericBLL<PartXBuyer, PartXBuyerDAL, int, ParteModeloFinder>
    {
        public PartXBuyerBLL(LoginInfo li):base(li)
        {
        }

        /// <summary>
        /// Returns the Login of the first matching row, or an empty string when nothing matches.
        /// </summary>
        public string SelectBuyerByPart(ParteModeloFinder finder)
        {
            PartXBuyerDAL objPartXBuyerDAL = new PartXBuyerDAL();
            // The DAL needs the base class mapper before it can select.
            objPartXBuyerDAL.Map = mapper;

            if (objPartXBuyerDAL.Select(finder).Count > 0)
                return objPartXBuyerDAL.Select(finder)[0].Login;
            else
                return string.Empty;
        }

        /// <summary>
        /// Tries an insert first; if it throws for any reason, the same object is sent as an update
        /// instead.
        /// </summary>
        public void InsertPartXBuyer(PartXBuyer obj)
        {
            PartXBuyerDAL objPartXBuyerDAL = new PartXBuyerDAL();
            objPartXBuyerDAL.Map = mapper;

            try
            {
                objPartXBuyerDAL.InsertPartXBuyer("InsertPartXBuyer", obj);
            }
            catch
            {
                objPartXBuyerDAL.UpdatePartXBuyer("UpdatePartXBuyer", obj);
            }
        }

    }
}
