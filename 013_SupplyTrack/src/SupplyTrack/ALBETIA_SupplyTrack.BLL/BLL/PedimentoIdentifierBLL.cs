/*
 * Forwards reads and inserts of PedimentoIdentifier records directly to PedimentoIdentifierDAL,
 * without added checks or transactions. Each call builds its own DAL instance and does not assign
 * it a mapper.
 */
#region Using Directives

using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
#endregion

namespace SupplyTrack.BLL
{
    public class PedimentoIdentifierBLL : GenericBLL<PedimentoIdentifier, PedimentoIdentifierDAL, int, PedimentoIdentifier>
    {
        #region Inherited Constructors

        public PedimentoIdentifierBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion

        /// <summary>
        /// Returns the identifiers tied to the given IdPrepedimento exactly as the DAL supplies
        /// them, with no filtering here.
        /// </summary>
        public IList<PedimentoIdentifier> SelectIdentificadoresXMaterialByIdPrepedimento(int IdPrepedimento)
        {
            var InventoryPedimentoAduanaDAO = new PedimentoIdentifierDAL();
            return InventoryPedimentoAduanaDAO.SelectIdentificadoresXMaterialByIdPrepedimento(IdPrepedimento);
        }

        /// <summary>
        /// Both inserts take the same object type but call different DAL methods, so callers must
        /// pick the one that matches the record they are storing.
        /// </summary>
        public void InsertIndentificadorPartidaPedimento(PedimentoIdentifier pedimentoIdentifier)
        {
            var InventoryPedimentoAduanaDAO = new PedimentoIdentifierDAL();
            InventoryPedimentoAduanaDAO.InsertIndentificadorPartidaPedimento(pedimentoIdentifier);
        }

        public void InsertPedimentoIdentifier(PedimentoIdentifier pedimentoIdentifier)
        {
            var InventoryPedimentoAduanaDAO = new PedimentoIdentifierDAL();
            InventoryPedimentoAduanaDAO.InsertPedimentoIdentifier(pedimentoIdentifier);
        }
    }
}
