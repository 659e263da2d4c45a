/*
 * Configures the generic DAL for MaterialDescriptionLng objects with the SQL map statement ids for
 * list select, single-object select, insert and update; all behaviour comes from the base class.
 */
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for MaterialFamilyLngDAL
    /// </summary>
    public class MaterialFamilyLngDAL : GenericDAL<Objects.MaterialDescriptionLng, int, SupplyTrack.Objects.MaterialDescriptionLngFinder>
    {
        public MaterialFamilyLngDAL()
        {
            this.selectString = "SelectMaterialFamilyLng";
            this.selectObjectString = "SelectObjectMaterialFamilyLng";
            this.insertString = "InsertMaterialFamilyLng";
            this.updateString = "UpdateMaterialFamilyLng";
        }       

    }
}
