/*
 * Returns the MVIncrementableML list from the "SelectAllMVIncrementableML" mapped statement, with
 * a string parameter. The mapper is created on first use and reused afterwards.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MVIncrementableMLDAL : GenericDAL<MVIncrementableML, int, MVIncrementableML>
    {
        #region Constructores

        public MVIncrementableMLDAL()
            : base()
        {

        }
        #endregion

        #region Public methods

        /// <summary>
        /// Obtiene la lista de MVIncrementable
        /// </summary>
        /// <returns>Lista</returns>
        public IList<MVIncrementableML> SelectAllMVIncrementableML(string param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<MVIncrementableML>("SelectAllMVIncrementableML", param);
        }

        #endregion
    }
}
