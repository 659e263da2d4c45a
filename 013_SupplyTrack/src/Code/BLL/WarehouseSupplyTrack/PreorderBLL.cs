/*
 * Binds Preorder, PreorderDAL, an int key and PreorderFinder to the generic business base, adding
 * only a constructor that forwards the login info.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class PreorderBLL : GenericBLL<Preorder, PreorderDAL, int, PreorderFinder>
    {

        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info"></param>
        public PreorderBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion
    }
}
