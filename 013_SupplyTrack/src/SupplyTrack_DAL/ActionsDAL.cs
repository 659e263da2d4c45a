/*
 * Runs the "SelectAllActions" mapped statement and returns a list of Actions, using the given
 * Actions object as the query parameter. The generic base is typed on TiposFechaReportes, but this
 * query does not depend on that.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ActionsDAL : GenericDAL<TiposFechaReportes, int, TiposFechaReportes>
    {
        #region Constructores

        public ActionsDAL()
            : base()
        {
 
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Seleccionar el arreglo de Acciones     
        /// </summary>
        /// <param name="arg">Tipo de Accion</param>
        /// <returns>Lista</returns>
        public IList<Actions> SelectAllActions(Actions arg)
        {
            // The shared mapper is created on first use, and later calls reuse it.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<Actions>("SelectAllActions", arg);
        }

        #endregion
    }
}
