/*
 * Data access for RelPackageIdentifierSerialNumber records. The constructor gives GenericDAL the
 * names of its select, insert, delete and update mapped statements. One extra method sends an
 * entity to a named update statement that clears a storage reference.
 */
#region NameSpaces
using IBatisNet.DataMapper;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
#endregion

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase DAL de la clase RelPackageIdentifierSerialNumber
    /// </summary>
    public class RelPackageIdentifierSerialNumberDAL : GenericDAL<RelPackageIdentifierSerialNumber, int, RelPackageIdentifierSerialNumberFinder>
    {
        public RelPackageIdentifierSerialNumberDAL() : base()
        {
            this.selectString = "SelectRelPackageIdentifierSerialNumber";
            this.insertString = "InsertObjectRelPackageIdentifierSerialNumber";
            this.physicalDeleteObjectString = "DeleteObjectRelPackageIdentifierSerialNumber";
            this.updateString = "UpdateObjectRelPackageIdentifierSerialNumber";
        }

        /// <summary>
        /// Actualiza el campo UnpackingIdStorageWMS a NULL en la tabla RelPackageIdentifierSerialNumber
        /// </summary>
        /// <param name="param">RelPackageIdentifierSerialNumber</param>
        public void UpdateRelPackageIdentifierIdStorageWMStoNull(RelPackageIdentifierSerialNumber param)
        {
            // mapper is fetched from the shared IBatisNet Mapper.Instance() only when it is still
            // null, so the update always has a mapper to run on.
            if (this.mapper == null) this.mapper = Mapper.Instance();

            this.mapper.Update("UpdateRelPackageIdentifierIdStorageWMStoNull", param);

        }
    }
}
