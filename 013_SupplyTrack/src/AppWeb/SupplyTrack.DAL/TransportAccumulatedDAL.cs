using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class TransportAccumulatedDAL : GenericDAL<TransportAccumulated, int, TransportAccumulatedFinder>
    {
        public TransportAccumulatedDAL()
        {
        }

        /// <summary>
        /// Devuelve la frecuencia de transpotación acumulada según los parámetros adecuados
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public System.Collections.IList SelectGlobalTransportation(TransportAccumulatedFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList("SelectGlobalTransportation", finder);
        }

        /// <summary>
        /// Devuelve el análisis de la transportación
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public System.Collections.IList SelectCarrierAnalysis(TransportAccumulatedFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList("SelectCarrierAnalysis", finder);
        }

        /// <summary>
        /// Devuelve el análisis de la transportación
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public System.Collections.IList SelectTransportLocationAnalysis(TransportAccumulatedFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList("SelectTransportLocationAnalysis", finder);
        }
    }
}
