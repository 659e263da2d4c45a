/*
 * Names the single-object select statement for GenericDAL and adds a full listing of
 * SectorEspecifico rows through IBatisNet.
 */
namespace SupplyTrack.DAL
{
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using SupplyTrack.Objects;

    public class SectorEspecificoDAL : GenericDAL<SectorEspecifico, int, SectorEspecifico>
    {
        public SectorEspecificoDAL()
        {
            selectObjectString = "SelectObjectSectorEspecifico";
        }

        public IList<SectorEspecifico> SelectAllSectorEspecifico()
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement takes no parameter, so null is passed.
            return mapper.QueryForList<SectorEspecifico>("SelectAllSectorEspecifico", null);
        }
    }
}
