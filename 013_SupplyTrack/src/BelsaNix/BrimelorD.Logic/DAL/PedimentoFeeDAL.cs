/*
 * Data access for PedimentoFee records through iBATIS.NET mapped statements: two list queries, one
 * with and one without partida, plus one insert. The constructor sets the physical-delete
 * statement name, and each method fills the shared mapper before use.
 */
using System.Collections.Generic;
using System.Collections.Generic;  		
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PedimentoFeeDAL : GenericDAL<PedimentoFee, int, PedimentoFee>
    {
        public PedimentoFeeDAL()
            : base()
        {
            // Must match a statement id in the SQL map, or the physical delete cannot find its
            // SQL.
            physicalDeleteObjectString = "PhysicalDeleteTasaXPedimentoSAAIM3Object";

        }

        public IList<PedimentoFee> SelectPedimentoItemFee(PedimentoFee param)
        {
            // When the inherited mapper field is null, it is filled from Mapper.Instance() and
            // reused by later calls; every method here opens with this same check.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoFee>("SelectPedimentoItemFee", param);
        }

        public IList<PedimentoFee> SelectPedimentoItemFeeWithoutPartida(PedimentoFee param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoFee>("SelectPedimentoItemFeeWithoutPartida", param);
        }

        public void InsertFeePartidaPedimento(PedimentoFee param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertFeePartidaPedimento", param);
        }



    }
}
