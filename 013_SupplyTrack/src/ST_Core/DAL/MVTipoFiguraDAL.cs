/*
 * Reads MVTipoFigura records by id or by culture through named mapper statements.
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
    public class MVTipoFiguraDAL : GenericDAL<MVTipoFigura, int, MVTipoFigura>
    {
        public MVTipoFiguraDAL()
            : base()
        {

        }

        #region Custom

        /// <summary>
        /// Returns one record for the given IdTipoFigura.
        /// </summary>
        public MVTipoFigura SelectMVTipoFiguraById(int IdTipoFigura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MVTipoFigura>("SelectMVTipoFiguraById", IdTipoFigura);
        }

        /// <summary>
        /// The method name and the statement name differ: this method runs
        /// SelectAllMVTipoFiguraByCulture.
        /// </summary>
        public IList<MVTipoFigura> SelectMVTipoFiguraByCulture(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MVTipoFigura>("SelectAllMVTipoFiguraByCulture", param);
        }
        #endregion
    }
}
