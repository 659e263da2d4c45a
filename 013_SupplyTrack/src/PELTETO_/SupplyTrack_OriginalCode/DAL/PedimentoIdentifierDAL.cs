/*
 * Reads and writes PedimentoIdentifier records through iBATIS.NET mapped statements: lists keyed
 * by partida, pedimento, import/export header or item, and prepedimento, plus inserts at partida,
 * pedimento and plain identifier level. The constructor sets the inherited statement names for the
 * generic select and the physical delete of an object. Every method obtains the mapper from
 * Mapper.Instance() when the field is still null, so no setup call has to come first.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class PedimentoIdentifierDAL : GenericDAL<PedimentoIdentifier, int, PedimentoIdentifier>
    {
        #region Constructor
        public PedimentoIdentifierDAL()
        {
            // Statement names read by the inherited GenericDAL members; the other operations keep
            // whatever the base class provides.
            selectString = "SelectPedimentoIdentifierGenerico";
            physicalDeleteObjectString = "PhysicalDeletePedimentoIdentifierObject";
        }
        #endregion

        /// <summary>
        /// Regresa la lista de Identificadores de una partida de pedimento
        /// </summary>
        /// <param name="idPartida"></param>
        /// <returns></returns>
        public IList<PedimentoIdentifier> SelectPedimentoPartidaIdentifier(int idPartida)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The int id is the whole parameter object of the statement.
            return this.mapper.QueryForList<PedimentoIdentifier>("SelectPedimentoPartidaIdentifier", idPartida);
        }

        /// <summary>
        /// Same lookup shape as the partida variant, but keyed by the pedimento id through the
        /// SelectPedimentoIdentifier statement.
        /// </summary>
        public IList<PedimentoIdentifier> SelectPedimentoIdentifier(int idPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<PedimentoIdentifier>("SelectPedimentoIdentifier", idPedimento);
        }

        /// <summary>
        /// Inserts an identifier for one partida; the parameter object supplies every value the
        /// statement reads, and the value Insert returns is discarded.
        /// </summary>
        public void InsertIndentificadorPartidaPedimento(PedimentoIdentifier param)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertIndentificadorPartidaPedimento", param);
        }

        /// <summary>
        /// Pedimento-level counterpart of the partida insert; the Insert result is discarded here
        /// too.
        /// </summary>
        public void InsertIndentificadorPedimento(PedimentoIdentifier param)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertIndentificadorPedimento", param);
        }

        #region ImpoExpoHeader
        /// <summary>
        /// The header and item lookups take the same int, named idPedimento, but run separate
        /// statements and so can return different identifier sets.
        /// </summary>
        public IList<PedimentoIdentifier> SelectImpoExpoHeaderIdentifier(int idPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<PedimentoIdentifier>("SelectImpoExpoHeaderIdentifier", idPedimento);
        }

        public IList<PedimentoIdentifier> SelectImpoExpoItemIdentifier(int idPedimento)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForList<PedimentoIdentifier>("SelectImpoExpoItemIdentifier", idPedimento);
        }
        #endregion

        #region PrePedimento
        /// <summary>
        /// Regresa la lista de identificadores asociados a una partida de un pedimento
        /// </summary>
        /// <param name="IdPrepedimento">Identificador de la partida del pedimento</param>
        /// <returns>Lista de identificadores asociados a una partida</returns>
        public IList<PedimentoIdentifier> SelectIdentificadoresXMaterialByIdPrepedimento(int IdPrepedimento)
        {
            string strMethod = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            strMethod = "SelectIdentificadoresXMaterialByIdPrepedimento";
            // The statement name is held in a local before the call; the prepedimento id is passed
            // as the whole parameter.
            return this.mapper.QueryForList<PedimentoIdentifier>(strMethod, IdPrepedimento);
        }


        /// <summary>
        /// Inserta identificador de pedimento valido que esta desabilitado.
        /// </summary>
        /// <param name="pedimentoIdentifier">Objeto a insertar</param>
        public void InsertPedimentoIdentifier(PedimentoIdentifier pedimentoIdentifier)
        {
            // Unlike the partida and pedimento inserts, this runs the plain
            // InsertPedimentoIdentifier statement with the object as given.
            string strMethod = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            strMethod = "InsertPedimentoIdentifier";
            this.mapper.Insert(strMethod, pedimentoIdentifier);
        }
        #endregion
    }
}
