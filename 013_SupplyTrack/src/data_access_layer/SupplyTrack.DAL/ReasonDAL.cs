/*
 * Fetches one Reason by id in a given culture through the iBATIS.NET statement SelectReasonByID,
 * building a ReasonFinder as the parameter and getting the shared mapper on first use.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ReasonDAL : GenericDAL<Reason, int, ReasonFinder>
    {
        #region Constructors
        public ReasonDAL()
        {
            
        }
        #endregion

        public Reason SelectReasonByID(int idReason, string culture)
        {
            ReasonFinder param = new ReasonFinder();
            param.IdReason = idReason;
            param.Culture = culture;

            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<Reason>("SelectReasonByID", param);
        }
    }
}
