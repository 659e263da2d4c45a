/*
 * Loads the items of one pedimento by its id, with a separate mapped query for each web service
 * variant; both methods lazily fill the inherited mapper before querying.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects; 

namespace SupplyTrack.DAL
{
    public class PedimentoItemDAL : GenericDAL<PedimentoItem, int, PedimentoItemFinder>
    {
        /// <summary>
        /// Sets no statement names, so inherited generic operations run with whatever the base
        /// class holds.
        /// </summary>
        public PedimentoItemDAL()
        { }

        public IList<PedimentoItem> SelectPedimentoItemWSV2(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoItem>("SelectPedimentoItemWSV2", idPedimento);
        }

        public IList<PedimentoItem> SelectPedimentoItemWSTraffic(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoItem>("SelectPedimentoItemWSTraffic", idPedimento);
        }

    }
}
