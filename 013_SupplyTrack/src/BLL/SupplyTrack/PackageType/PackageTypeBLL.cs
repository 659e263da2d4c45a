using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Logic;

namespace SupplyTrack.BLL
{
    public class PackageTypeBLL : GenericBLL<PackageType, PackageTypeDAL, int, PackageType>
    {
        /// <summary>
        /// Initializes a new instance of the PackageTypeBLL class.
        /// </summary>
        public PackageTypeBLL(LoginInfo li) : base(li){}

        public int InsertPackageType(PackageType param)
        {
            var dalobj = new PackageTypeDAL();
            return dalobj.InsertPackageType(param);
        }
    }
}
