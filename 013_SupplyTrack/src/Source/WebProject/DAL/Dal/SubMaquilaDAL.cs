/*
 * DAL for SubMaquila movements that adds three mapped statements, a delete and two list queries,
 * each reusing the shared Mapper.Instance() when no mapper was assigned.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class SubMaquilaDAL : GenericDAL<SubMaquila, int, SubMaquila>
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        public SubMaquilaDAL()
            : base()
        {
            // Names the statement the inherited insert path is configured with; the other
            // statement names stay as the base constructor leaves them.
            this.insertString = "InsertSubMaquilaMovement";
        }

        public void DeleteSubMaquilaMovement(SubMaquila param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Delete("DeleteSubMaquilaMovement", param);
        }

        public IList<SubMaquila> SelectProcessDescription(SubMaquila obj)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<SubMaquila>("SelectProcessDescription", obj);
        }
        public IList<SubMaquila> SelectPartesSubmaquila(SubMaquila obj)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<SubMaquila>("SelectPartesSubmaquila", obj);
        }

    }
}
