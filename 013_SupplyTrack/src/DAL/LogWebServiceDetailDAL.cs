/*
 * Supplies the select-object and insert statement ids for LogWebServiceDetail rows to the
 * inherited GenericDAL fields.
 */
namespace SupplyTrack.DAL
{
    public class LogWebServiceDetailDAL : GenericDAL<SupplyTrack.Objects.LogWebServiceDetail, int, SupplyTrack.Objects.LogWebServiceDetail>
    {
        public LogWebServiceDetailDAL()
        {
            this.selectObjectString = "SelectObjectLogWebServiceDetail";
            this.insertString = "InsertObjectLogWebServiceDetail";
        }
    }
}
