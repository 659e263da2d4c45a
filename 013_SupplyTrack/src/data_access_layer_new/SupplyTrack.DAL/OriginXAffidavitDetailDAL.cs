/*
 * Configures the generic data-access base for OriginXAffidavitDetail by naming its select and
 * insert statements; it adds no methods.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class OriginXAffidavitDetailDAL : GenericDAL<OriginXAffidavitDetail, int, OriginXAffidavitDetail>
    {
        public OriginXAffidavitDetailDAL()
        {
            selectString = "SelectOriginXAffidavitDetail";
            insertString = "InsertOriginXAffidavitDetail";
        }
    }
}
