/*
 * Maps fraction-per-entity records to iBATIS statements. The constructor names the inherited
 * select, single-object select, insert, update and physical-delete statements, and one extra query
 * filters by a populated example object.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class FraccionesXEntidadDAL : GenericDAL<FraccionesXEntidad, int, FraccionesXEntidad>
    {
        public FraccionesXEntidadDAL()
        {
            this.selectString = "SelectFraccionesXEntidad";
            this.selectObjectString = "SelectObjectFraccionXEntidad";
            this.insertString = "InsertObjectFraccionesXEntidad";
            this.updateString = "UpdateObjFraccionXEntidad";
            this.physicalDeleteString = "DeleteFraccionXEntidad";
        }

        /// <summary>
        /// Whichever properties of param the statement reads act as the filter, and the result is a
        /// list that may be empty.
        /// </summary>
        public IList<FraccionesXEntidad> SelectFraccionesbyPaisFraccion(FraccionesXEntidad param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FraccionesXEntidad>("SelectFraccionesbyPaisFraccion", param);
        }
    }
}
