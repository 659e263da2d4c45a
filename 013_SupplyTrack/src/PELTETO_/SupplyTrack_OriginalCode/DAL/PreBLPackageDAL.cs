using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class PreBLPackageDAL : GenericDAL<PreBLPackage, int, PreBLPackageFinder>
    {

        #region constructor
        public PreBLPackageDAL()
        {
            selectString = "SelectPreBLPackage";
            selectObjectString = "SelectObjectPreBLPackage";
            insertString = "InsertObjectPreBLPackage";
            updateString = "UpdateObjectPreBLPackage";
            physicalDeleteString = "PhysicalDeletePreBLPackage";
            physicalDeleteObjectString = "PhysicalDeleteObjectPreBLPackage";
        }
        #endregion

        #region Complementary Methods
        /// <summary>
        /// Elimina la relacion del pre_bl_package con la pre_package_content, 
        /// esto es necesario para regenerar la relacion dependiendo 
        /// si es con BL o Invoice
        /// </summary>
        /// <param name="param"></param>
        public void PhysicalDeleteRelationPreBLPackageAndPrePackageContent(PreBLPackageFinder param)
        {
            if (param.IdInvoiceDetail <= 0 && param.IdReleaseDetail <= 0)
                return;

            //Procesamos la instancia del mapper
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Delete("PhysicalDeleteRelationPreBLPackageAndPrePackageContent", param);
        }

        public void DeleteInvoiceRelationInOldPrepacking(PreBLPackageFinder param)
        {
             //Procesamos la instancia del mapper
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Delete("DeleteInvoiceRelationInOldPrepacking", param);
        }
        #endregion

    }
}
