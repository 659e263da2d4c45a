using System.Web;
using System.Net.Mail;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de ContentXProfile
    /// </summary>
    public class ContentXProfileBLL : GenericBLL<ContentXProfile, ContentXProfileDAL, int, ContentXProfile>
    {
        public ContentXProfileBLL(LoginInfo info)
			:base(info)
        {
        }
    }
}
