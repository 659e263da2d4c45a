using System.Web;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.Translator;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de CatTypeOfLoad
    /// </summary>
    public class CatTypeOfLoadBLL : GenericCatalogBLL<CatTypeOfLoad, CatTypeOfLoadDAL, int, CatalogFinder>
    {
        public CatTypeOfLoadBLL(LoginInfo info)
			:base(info)
        {
        }
    }
}
