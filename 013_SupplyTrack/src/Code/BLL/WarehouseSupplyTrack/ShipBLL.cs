/*
 * Binds Ship, ShipDAL, an int key and ShipFinder to the generic business base; the only member is
 * a constructor forwarding the login info.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL 
{
    public class ShipBLL : GenericBLL<Ship, ShipDAL, int, ShipFinder>
    {
                     
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="loginInfo"></param>
        public ShipBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }

        #endregion
    }
}
