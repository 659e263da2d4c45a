/*
 * Lists freight types for a culture through one named mapper statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class FreightTypeDAL : GenericDAL<FreightType, int, FreightType>
    {
        public FreightTypeDAL()
            : base()
		{
			
		}

        #region Custom Methods

        /// <summary>
        /// The culture is passed as a bare string.
        /// </summary>
        public IList<FreightType> SelectFreightTypeByCulture(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FreightType>("SelectFreightTypeByCulture", param);
        }

        #endregion
    }
}
