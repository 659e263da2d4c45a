/*
 * Business layer for RecepcionUbicacion records. All behavior comes from GenericBLL, bound to the
 * matching DAL, an int key and RecepcionUbicacionFinder.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// RecepcionUbicacion BLL
    /// </summary>
    public class RecepcionUbicacionBLL : GenericBLL<RecepcionUbicacion, RecepcionUbicacionDAL, int, RecepcionUbicacionFinder>
    {
        #region *** Constructors ***
        public RecepcionUbicacionBLL(LoginInfo info) : base(info)
        {
        }
        #endregion       
    }
}
