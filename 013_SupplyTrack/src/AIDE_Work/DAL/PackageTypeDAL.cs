/*
 * Names the select statement for the generic base and adds an insert that returns the new key as
 * an int; the cast throws if Insert yields null or a non-int value.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PackageTypeDAL : GenericDAL<PackageType, int, PackageType>
    {
        public PackageTypeDAL()
        {
            selectString = "SelectPackageTypeClass";
        }

        public int InsertPackageType(PackageType param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertPackageType", param);
        }
    }
}
