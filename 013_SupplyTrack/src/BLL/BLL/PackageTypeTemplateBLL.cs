/*
 * Business logic for PackageTypeTemplate catalog records, keyed by int and searched with
 * PackageTypeTemplateFinder; all behavior is inherited, and the constructor only forwards login
 * info.
 */
#region

using System.Resources;
using System.Web;
using System.Web.UI.WebControls;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;

#endregion

namespace SupplyTrack.BLL
{
    public class PackageTypeTemplateBLL : GenericCatalogBLL<PackageTypeTemplate, PackageTypeTemplateDAL, int, PackageTypeTemplateFinder>
    {
        public PackageTypeTemplateBLL(LoginInfo loginInfo):base(loginInfo)
        {
            
        }
        
    }
}
