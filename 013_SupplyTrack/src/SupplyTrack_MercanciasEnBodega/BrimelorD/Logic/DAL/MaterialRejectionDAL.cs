/*
 * Maps MaterialRejection to named select, object select, insert and update statements for the
 * generic DAL; the entity doubles as its own finder, and no delete statement is set.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class MaterialRejectionDAL : GenericDAL<MaterialRejection, int, MaterialRejection>
    {
        //Default Class Constructor
        public MaterialRejectionDAL() : base()
        {
            selectString = "selectMaterialRejection";
            selectObjectString = "selectObjMaterialRejection";
            insertString = "insertMaterialRejection";
            updateString = "UpdateMaterialRejection";
        }

    }

}
