/*
 * Gives data access to RelCargoReleaseDetailReceptionDetail records through the generic DAL. The
 * constructor supplies the mapped statement names for select, object select, insert, physical
 * delete and update, and one extra update statement is exposed alongside them.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelCargoReleaseDetailReceptionDetailDAL : GenericDAL<RelCargoReleaseDetailReceptionDetail, int, RelCargoReleaseDetailFinder>
    {
        #region Constructor
        public RelCargoReleaseDetailReceptionDetailDAL()
            : base()
        {
            selectString = "SelectRelCargoReleaseDetailReceptionDetail";
            selectObjectString = "SelectObjectRelCargoReleaseDetailReceptionDetail";
            insertString = "InsertObjectRelCargoReleaseDetailReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelCargoReleaseDetailReceptionDetail";
            updateString = "UpdateObjectRelCargoReleaseDetailReceptionDetail";
        }
        #endregion

        #region SP's

         public void UpdateRelCargoReleaseIdStorageWMStoNull(RelCargoReleaseDetailReceptionDetail param)
         {
             // Creates the mapper from the shared Mapper instance on first use, then passes the
             // whole entity to the mapped update statement.
             if (mapper == null)
                 mapper = Mapper.Instance();

             mapper.Update("UpdateRelCargoReleaseIdStorageWMStoNull", param);
         }
        #endregion
    }
}
