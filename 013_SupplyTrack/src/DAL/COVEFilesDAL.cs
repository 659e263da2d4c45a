/*
 * Configures GenericDAL for COVEFiles by naming its select, object-select, update, insert and
 * physical-delete statements; it adds no methods of its own.
 */
namespace SupplyTrack.DAL
{
    using System.Data.SqlClient;
    using SupplyTrack.Objects;

    public class COVEFilesDAL : GenericDAL<COVEFiles, int, COVEFiles>
    {
        public COVEFilesDAL()
        {
            selectString = "SelectCOVEFiles";
            selectObjectString = "SelectCOVEFilesObject";
            updateString = "UpdateCOVEFilesObject";
            insertString = "InsertCOVEFiles";
            physicalDeleteString = "PhysicalDeleteCOVEFiles";
        }
    }
}
