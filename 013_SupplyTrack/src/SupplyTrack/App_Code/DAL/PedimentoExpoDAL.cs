/*
 * Export pedimento data access over GenericDAL; its constructor sets only the list and
 * single-object select statement names.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// SupplyTrack Table: Pedimento Exportación
    /// </summary>
    public class PedimentoExpoDAL : GenericDAL<PedimentoExpo, int, PedimentoFinder>
    {
        #region Constructors

        public PedimentoExpoDAL()
        {
            selectString = "SelectPedimentoExpo";
            selectObjectString = "SelectObjectPedimentoExpo";
        }

        #endregion Constructors
    }
}
