using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for ReleaseWsDAL
    /// </summary>
    public class ReleaseWsDAL : GenericDAL<Release, int, ReleaseFinder>
    {
        public ReleaseWsDAL() 
        {
        }

        /// <summary>
        /// SELECCIONA EL ULTIMO RELEASE TENIENDO COMO REFERENCIA EL ORIGINAL
        /// <param name="param">ReleaseFinder</param>
        /// <returns>int</returns>
        /// </summary>
        public int SelectPreviousRelease(ReleaseFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectPreviousRelease", param);
        }

        /// <summary>
        /// SELECT PARA EL WEBSERVICE
        /// <param name="param">ReleaseFinder</param>
        /// <returns>int</returns>
        /// </summary>
        public int SelectReleaseByKey(ReleaseFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectReleaseByKey", param);
        }
    }
}
