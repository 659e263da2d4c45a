/*
 * Reads and writes IdentificadoresXGrupo records. The constructor sets the inherited
 * statement-name fields for insert, update, physical delete and select, and one extra query looks
 * for existing matches.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class IdentificadoresXGrupoDAL : GenericDAL<IdentificadoresXGrupo, int, IdentificadoresXGrupo>
    {
        public IdentificadoresXGrupoDAL()
        {
            insertString = "InsertIdentificadoresXGrupo";
            updateString = "UpdateIdentificadoresXGrupo";
            physicalDeleteString = "DeleteIdentificadoresXGrupo";
            selectObjectString = "SelectIdentificadoresXGrupoById";
            selectString = "SelectIdentificadoresXGrupo";

        }
        /// <summary>
        /// Sends the whole object as the filter and returns every matching row, so a non-empty list
        /// means a match already exists.
        /// </summary>
        public IList<IdentificadoresXGrupo> ValidateIXMGExist(IdentificadoresXGrupo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<IdentificadoresXGrupo>("ValidateIXMGExist", param);
        }
    }
}
