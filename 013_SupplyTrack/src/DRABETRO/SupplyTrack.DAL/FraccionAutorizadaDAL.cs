/*
 * Persists authorized fracciones through GenericDAL using the statement names set in the
 * constructor. It adds checks and queries that bind the shared mapper lazily and run one named
 * statement each. The two internal boolean checks are visible only within this assembly and return
 * whatever bool the statement yields.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class FraccionAutorizadaDAL : GenericDAL<FraccionAutorizada, int, FraccionAutorizada>
    {
        #region Constructors

        public FraccionAutorizadaDAL()
        {
            insertString = "InsertFraccionAutorizada";
            updateString = "UpdateFraccionAutorizada";
            // The list select uses the statement ending in Object, while the single-object select
            // uses the by-id statement.
            selectString = "SelectFraccionAutorizadaObject";
            selectObjectString = "SelectFraccionAutorizadaById";
            logicalDeleteString = "LogicalDeleteObjectFraccionAutorizada";
            physicalDeleteString = "physicalDeleteStringFraccionAutorizada";
        }
        #endregion

        #region Methods

        public void UpdateFraccionAutorizadaNotification(FraccionAutorizada obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateFraccionAutorizadaNotification", obj);
        }

        /// <summary>
        /// Returns the statement's scalar result as a bool, so the statement must produce a value
        /// convertible to bool.
        /// </summary>
        internal bool ExisteFraccionAutorizada(FraccionAutorizada obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExisteFraccionAutorizada", obj);
        }

        internal bool FraccionAutorizadaConNumAutorizacionIgual(FraccionAutorizada obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("FraccionAutorizadaConNumAutorizacionIgual", obj);
        }

        /// <summary>
        /// Passes a null parameter object, so any date filtering lives entirely in the statement
        /// itself.
        /// </summary>
        public IList<FraccionAutorizada> SelectFraccionAutorizadaByFechaHoy()
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<FraccionAutorizada>("SelectFraccionAutorizadaByFechaHoy", null);
        }

        /// <summary>
        /// The authorization number string is the sole parameter; the statement decides the match.
        /// </summary>
        public FraccionAutorizada SelectFraccionAutorizadaByNumeroAutorizacion(string param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<FraccionAutorizada>("SelectFraccionAutorizadaByNumeroAutorizacion", param);
        }

        #endregion
    }
}
