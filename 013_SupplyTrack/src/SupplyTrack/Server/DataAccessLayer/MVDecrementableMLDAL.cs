/*
 * Lists MVDecrementableML records through one IBatisNet statement. The constructor sets no
 * statement ids, so the inherited GenericDAL operations keep whatever ids the base class supplies.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description of MVDecrementableML.
    /// </summary>
    public class MVDecrementableMLDAL : GenericDAL<MVDecrementableML, Int32, MVDecrementableML>
    {
        public MVDecrementableMLDAL()
        {
        }

		#region Queries
        #region SelectForList
        #region ForHelp
        #region WithWheres
        #region With1Where
        /// <summary>
        /// The string argument goes unchanged to the SelectAllMVDecrementableML mapped statement,
        /// and the mapper is fetched on first use.
        /// </summary>
        public IList<MVDecrementableML> SelectAllMVDecrementableML(string param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MVDecrementableML>("SelectAllMVDecrementableML", param);
        }
        #endregion 
        #endregion 
        #endregion 
        #endregion 
		#endregion 
    }
}
