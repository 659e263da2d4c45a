/*
 * Stores the links between cargo releases and destinations through the generic select, insert and
 * physical-delete statements, plus an explicit insert method.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Runtime.Remoting.Contexts;

namespace SupplyTrack.DAL
{
    public class RelCargoReleaseDestinationDAL
        : GenericDAL<
               RelCargoReleaseDestination,
               int,
               RelFinder>
    {
        public RelCargoReleaseDestinationDAL()
        {
            base.selectString = "SelectRelCargoReleaseDestination";
            base.insertString = "InsertObjectRelCargoReleaseDestination";
            base.physicalDeleteObjectString = "PhysicalDeleteObjectRelCargoReleaseDestination";
        }

        public void InsertRelCargoRelease(RelCargoReleaseDestination rel)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs the same statement as insertString and unboxes the result to int, so a null or
            // non-int result throws; the value is not returned.
            int result = (int)mapper.Insert("InsertObjectRelCargoReleaseDestination", rel);
        }
    }
}
