using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for WebServiceCallDAL.
    /// </summary>
    public class WebServiceCallDAL : GenericDAL<WebServiceCall, int, WebServiceCall>
    {
        /// <summary>
        /// Insert the object and returns the id.
        /// </summary>
        public int InsertWebServiceCall(WebServiceCall Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            int iNewId = (int)mapper.Insert("InsertWebServiceCall", Param);
            return iNewId;
        }


    }
}
