/*
 * Fetches carrier-selection rows through SaleCarrierSelectionDAL, using SaleCarrierSelection as
 * both the entity and the finder type. Each method builds its own DAL.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class SaleCarrierSelectionBLL : GenericBLL<SaleCarrierSelection, SaleCarrierSelectionDAL, int, SaleCarrierSelection>
    {
        /// <summary>
        /// Static, so all instances share it. It holds the login of the most recently constructed
        /// instance.
        /// </summary>
        private static LoginInfo login;
        public SaleCarrierSelectionBLL(LoginInfo li)
            : base(li)
        {

            login = li;
        }

        public IList<SaleCarrierSelection> SelectSaleCarrierRelease(SaleCarrierSelection param)
        {
            IList<SaleCarrierSelection> list = new SaleCarrierSelectionDAL
            {
                Map = mapper
            }.SelectSaleCarrierRelease(param);
            return list;
        }

        public IList<SaleCarrierSelection> SelectSaleCarrierOrderClosed(SaleCarrierSelection finder)
        {
            SaleCarrierSelectionDAL dal = new SaleCarrierSelectionDAL();
            // Changes the caller's finder: the company comes from the instance login and the
            // culture from the shared static login.
            finder.IdCompany = li.IdCompany;
            finder.Culture = login.Culture;
            return dal.SelectSaleCarrierOrderClosed(finder);
        }


        public IList<SaleCarrierSelection> SelectSaleCarrierCargoRelease(SaleCarrierSelection param)
        {
            SaleCarrierSelectionDAL dal = new SaleCarrierSelectionDAL();
            dal.Map = mapper;
            IList<SaleCarrierSelection> list;
            // No transaction is begun here. The DAL runs through the mapper's current session.
            try
            {
                list = dal.SelectSaleCarrierCargoRelease(param);
            }
            catch (System.Exception ex)
            {
                // A DAL failure is rethrown as a plain Exception that keeps only a location prefix
                // and the original message.
                throw new System.Exception("Error - Tier:DAL; Location:SaleCarrierSelectionBLL.cs; Class:SaleCarrierSelectionDAL; Method:SelectSaleCarrierCargoRelease;\n" + ex.Message);
            }
            return list;
        }
    }
}
