/*
 * Maps PrePackageIdentifier records and binds only the inherited select-one statement id. It adds
 * one update that runs UpdatePrePackageIdentifierIdStorageWMStoNull with the whole identifier
 * object as its parameter.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PrePackageIdentifierDAL : GenericDAL<PrePackageIdentifier, int, PrePackageIdentifierFinder>
    {
        public PrePackageIdentifierDAL()
            : base()
        {
            this.selectObjectString = "SelectObjectPrePackageIdentifier";
        }


        public void UpdatePrePackageIdentifierIdStorageWMStoNull(PrePackageIdentifier param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePrePackageIdentifierIdStorageWMStoNull", param);
        }
    }
}
