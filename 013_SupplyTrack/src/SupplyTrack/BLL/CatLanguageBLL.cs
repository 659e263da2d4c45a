using SupplyTrack.Utils;
using System.Data.OleDb;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL para tabla CatLanguage 
    /// BLL for table CatLanguage
    /// </summary>
    public class CatLanguageBLL : GenericCatalogBLL<CatLanguage, CatLanguageDAL, string, CatalogFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// Constructor for class
        /// </summary>
        /// <param name="info">Información del usuario que realiza la acción. Information which realizes the action user</param>
        public CatLanguageBLL(LoginInfo info) :
            base(info)
        {
        }
        #endregion
    }
}
