/*
 * Data access for MaterialHTSConfigDetail: the generic DAL with InsertMaterialHTSConfigDetail as
 * its insert statement.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public partial class MaterialHTSConfigDetailDAL : GenericDAL<MaterialHTSConfigDetail, int, MaterialHTSConfigDetail>
    {
        public MaterialHTSConfigDetailDAL()
        {
            insertString = "InsertMaterialHTSConfigDetail";
        }
    }
}
