using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ReleaseConfigurationDAL : GenericDAL<ReleaseConfiguration, Int32, ReleaseConfigurationFinder>
    {
        public ReleaseConfigurationDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectReleaseConfiguration";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectReleaseConfiguration";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectReleaseConfiguration";
            // the name of the operation that executes the stored proc
            this.updateString = "UpdateObjectReleaseConfiguration";
            // the name of the operation that executes the stored proc
            this.physicalDeleteString = "PhysicalDeleteReleaseConfiguration";
            // the name of the operation that executes the stored proc
            this.physicalDeleteObjectString = "PhysicalDeleteObjectReleaseConfiguration";
        }
    }
}
