using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class RelCatServiceCatDocumentBLL : GenericBLL<RelCatServiceCatDocument, RelCatServiceCatDocumentDAL, int, RelFinder>
    {
        #region Constructor
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info">Información del usuario que realiza la acción</param>
        public RelCatServiceCatDocumentBLL(LoginInfo info) :
            base(info)
        {
        }
        #endregion
    }
}
