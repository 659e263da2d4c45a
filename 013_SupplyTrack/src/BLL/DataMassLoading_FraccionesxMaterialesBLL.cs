/*
 * Business-layer access to DataMassLoading_FraccionesxMateriales records. Each method builds a new
 * DataMassLoading_FraccionesxMaterialesDAL, forwards its argument, and returns the DAL's result
 * unchanged. Records can be listed by processing file id, fetched by an example object, updated,
 * or deleted by id.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class DataMassLoading_FraccionesxMaterialesBLL : GenericBLL<DataMassLoading_FraccionesxMateriales, DataMassLoading_FraccionesxMaterialesDAL, int, DataMassLoading_FraccionesxMateriales>
    {
        public DataMassLoading_FraccionesxMaterialesBLL(LoginInfo li)
            : base(li)
        { }
         
        /// <summary>
        /// Nothing is cached, so every call reaches the data layer again.
        /// </summary>
        public IList<DataMassLoading_FraccionesxMateriales> SelectDMLFraccionesxMaterialesByIdProcessingFile(int IdProcessingFile)
        {
            return new DataMassLoading_FraccionesxMaterialesDAL().SelectDMLFraccionesxMaterialesByIdProcessingFile(IdProcessingFile);
        }

        /// <summary>
        /// The id is passed through with no existence check in this layer.
        /// </summary>
        public void DeleteDML_FraccionesxMateriales(int IdDataMassLoadingFraccionesxMateriales)
        {
            new DataMassLoading_FraccionesxMaterialesDAL().DeleteDML_FraccionesxMateriales(IdDataMassLoadingFraccionesxMateriales);
        }

        public DataMassLoading_FraccionesxMateriales SelectDML_FraccionesxMateriales(DataMassLoading_FraccionesxMateriales dataMassLoading_FraccionesxMateriales)
        {
            return new DataMassLoading_FraccionesxMaterialesDAL().SelectDML_FraccionesxMateriales(dataMassLoading_FraccionesxMateriales);

        }
        public void UpdateDataMassLoading_FraccionesxMateriales(DataMassLoading_FraccionesxMateriales objDML_FraccionesxMateriales)
        {
            new DataMassLoading_FraccionesxMaterialesDAL().UpdateDataMassLoading_FraccionesxMateriales(objDML_FraccionesxMateriales);
        }
    
    
    }
}
