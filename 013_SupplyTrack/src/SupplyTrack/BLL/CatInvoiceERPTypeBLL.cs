using System.Web;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.Translator;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de CatInvoiceERPType
    /// </summary>
    public class CatInvoiceERPTypeBLL : GenericBLL<CatInvoiceERPType, CatInvoiceERPTypeDAL, int, CatInvoiceERPTypeFinder>
    {
        public CatInvoiceERPTypeBLL(LoginInfo info)
			:base(info)
        {
        }
    }
}
