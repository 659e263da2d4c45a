/*
 * Business logic for Almacen that adds nothing of its own; all behaviour comes from GenericBLL,
 * with EntidadFinder as the search type.
 */
#region using section
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;
#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic layer of Almacen
    /// </summary>
    public class AlmacenBLL : GenericBLL<Almacen, AlmacenDAL, int, EntidadFinder>
    {
        public AlmacenBLL(LoginInfo info):base(info)
        {
            
        }
    }
}
