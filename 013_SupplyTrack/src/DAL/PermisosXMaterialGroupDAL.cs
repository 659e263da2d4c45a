/*
 * Data access for PermisosXMaterialGroup, binding the generic DAL's insert, select and physical
 * delete to named mapped statements.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public partial class PermisosXMaterialGroupDAL : GenericDAL<PermisosXMaterialGroup, int, PermisosXMaterialGroup>
    {
        public PermisosXMaterialGroupDAL()
        {
            insertString = "InsertPermisosXMaterialGroup";
            selectString = "SelectPermisosXMaterialGroup";
            physicalDeleteObjectString = "DeletePermisosXMaterialGroup";
        }
    }
}
