/*
 * Abstract base that binds the shared generic business layer to ServerSession and passes the
 * session straight to the base constructor.
 */
using System.Data.SqlClient;
namespace SupplyTrack.InventoryEngine.BLL
{
    /// <summary>
    /// Capa de administración generica.
    /// </summary>
    public abstract class GenericServerBLL : Brimelor.Shared.ORM.BusinessLogic.GenericBLL<ServerSession>
    {
        public GenericServerBLL(ServerSession session) : base(session)
        {
        }
    }
}
