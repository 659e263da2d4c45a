/*
 * Business-layer type for HTS codes; its only member is a constructor that passes the login to
 * GenericBLL.
 */
using SupplyTrack.DAL;

using SupplyTrack.Objects;

using SupplyTrack.Exceptions;



namespace SupplyTrack.BLL

{
    public class HTScodeBLL : GenericBLL<HTScode, HTScodeDAL, int, HTScode>

    {

        #region Constructors

		public HTScodeBLL(LoginInfo li)

            : base(li)

        {

        }

        #endregion

    }

}
