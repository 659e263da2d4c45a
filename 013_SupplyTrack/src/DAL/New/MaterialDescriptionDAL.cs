/*
 * Two data-access classes that take all behavior from GenericDAL and only set the iBATIS.NET
 * statement names it uses. MaterialDescriptionDAL names select, object-select, insert and update
 * statements.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class MaterialDescriptionDAL : GenericDAL<MaterialDescription, Int32, MaterialDescriptionFinder>
    {
        public MaterialDescriptionDAL()
        {
            this.selectString = "SelectMaterialDescription";
            this.selectObjectString = "SelectObjectMaterialDescription";
            this.insertString = "InsertMaterialDescription";
            this.updateString = "UpdateMaterialDescription";
        }
    }
    /// <summary>
    /// Names only the two select statements and uses Petitioner itself as the finder type.
    /// </summary>
    public class PetitionerDAL : GenericDAL<Petitioner, Int32, Petitioner>
    {
        public PetitionerDAL()
        {
            this.selectString = "SelectPetitioner";
            this.selectObjectString = "SelectObjectPetitioner";
        }
    }
}
