/*
 * Data access for mass-loading rows that pair fractions with materials. It can list the rows of
 * one processing file, and it can load, update or delete a single row, all through named iBATIS
 * statements. Every method first fetches the process-wide mapper if the inherited field is still
 * null, so any of them may be called first. The constructor is empty, so the inherited
 * statement-id fields are left as they are.
 */
using IBatisNet.DataMapper;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DataMassLoading_FraccionesxMaterialesDAL : GenericDAL<DataMassLoading_FraccionesxMateriales, int, DataMassLoading_FraccionesxMateriales>
    {
        public DataMassLoading_FraccionesxMaterialesDAL()
        {

        }

        public IList<DataMassLoading_FraccionesxMateriales> SelectDMLFraccionesxMaterialesByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_FraccionesxMateriales>("SelectDMLFraccionesxMaterialesByIdProcessingFile", IdProcessingFile);
        }

        /// <summary>
        /// Deletes by the row's id alone and discards the affected-row count that the mapper
        /// returns.
        /// </summary>
        public void DeleteDML_FraccionesxMateriales(int IdDataMassLoadingFraccionesxMateriales)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteDML_FraccionesxMateriales", IdDataMassLoadingFraccionesxMateriales);
        }

        /// <summary>
        /// The whole object is passed as the parameter, so the mapped statement decides which of
        /// its properties select the row.
        /// </summary>
        public DataMassLoading_FraccionesxMateriales SelectDML_FraccionesxMateriales(DataMassLoading_FraccionesxMateriales dataMassLoading_FraccionesxMateriales)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_FraccionesxMateriales>("SelectDML_FraccionesxMateriales", dataMassLoading_FraccionesxMateriales);
        }

        public void UpdateDataMassLoading_FraccionesxMateriales(DataMassLoading_FraccionesxMateriales objDML_FraccionesxMateriales)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateDataMassLoading_FraccionesxMateriales", objDML_FraccionesxMateriales);
        }
    }
}
