/*
 * Gives business-layer access to DODA history details on top of GenericBLL, with the login info
 * going only to the base constructor. Each lookup creates a fresh DODAHistoryDetailDAL without
 * arguments and returns its result for the given detail id unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DODAHistoryDetailBLL : GenericBLL<DODAHistoryDetail, DODAHistoryDetailDAL, int, DODAHistoryDetail>
    {
        public DODAHistoryDetailBLL(LoginInfo li) : base(li) { }

        public DODAHistoryDetail FillDODAHistoryDetail(int IdDODADetail)
        {
            DODAHistoryDetailDAL dal = new DODAHistoryDetailDAL();
            return dal.FillDODAHistoryDetail(IdDODADetail);
        }

        public IList<DODAHistoryDetail> GetImporteDolares(int IdDODADetail)
        {
            DODAHistoryDetailDAL dal = new DODAHistoryDetailDAL();
            return dal.GetImporteDolares(IdDODADetail);
        }

        public IList<DODAHistoryDetail> GetImporteDolaresCash(int IdDODADetail)
        {
            DODAHistoryDetailDAL dal = new DODAHistoryDetailDAL();
            return dal.GetImporteDolaresCash(IdDODADetail);
        }

        
    }
}
