/*
 * Data access for material families through iBATIS.NET: the constructor names the mapped
 * statements that the inherited generic select, insert and update members run, and each of the
 * three query methods binds the shared mapper on first use and returns the list a named statement
 * produces, passing the finder as its parameter.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class MaterialFamilyDAL : GenericDAL<MaterialDescription, int, MaterialDescriptionFinder>
    {
        /// <summary>
        /// Statement ids are set here so the inherited generic members know which mapped statements
        /// to run; no delete statement is named.
        /// </summary>
        public MaterialFamilyDAL()
        {
            selectString = "SelectMaterialFamily";
            selectObjectString = "SelectObjectMaterialFamily";
            insertString = "InsertMaterialFamily";
            updateString = "UpdateMaterialFamily";
        }
        public virtual IList<MaterialFamily> SelectAllFamilies(MaterialFamilyFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<MaterialFamily> material = mapper.QueryForList<MaterialFamily>("SelectAllFamilies", finder);
            return material;
        }

        public virtual IList<MaterialFamily> SelectMaterialFamily2(MaterialFamilyFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<MaterialFamily> material = mapper.QueryForList<MaterialFamily>("SelectMaterialFamily2", finder);
            return material;
        }

        public virtual IList<MaterialFamily> SelectMaterialFamilyByMultiple(MaterialFamilyFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<MaterialFamily> material = mapper.QueryForList<MaterialFamily>(" SelectMaterialFamilyByMultiple", finder);
            return material;
        }
    }
}
