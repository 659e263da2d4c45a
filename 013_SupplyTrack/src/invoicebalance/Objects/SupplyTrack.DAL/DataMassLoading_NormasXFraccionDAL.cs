using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class DataMassLoading_NormasXFraccionDAL : GenericDAL<DataMassLoading_NormasXFraccion, int, DataMassLoading_NormasXFraccion>
    {
        public DataMassLoading_NormasXFraccionDAL()
        {
        }
        /// <summary>
        /// Selecciona los registros por ID de archivo procesado
        /// </summary>
        /// <param name="IdProcessingFile">ID del archivo procesado</param>
        /// <returns>Lista con los registros</returns>
        public IList<DataMassLoading_NormasXFraccion> SelectDMLNormasXFraccionByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_NormasXFraccion>("SelectDMLNormasXFraccionByIdProcessingFile", IdProcessingFile);
        }
        /// <summary>
        /// Elimina un registro temporal por id
        /// </summary>
        /// <param name="IdDataMassLoadingNormasXFraccion">ID DML NXF</param>
        public void DeleteDML_NormasXFraccion(int IdDataMassLoadingNormasXFraccion)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteDML_NormasXFraccion", IdDataMassLoadingNormasXFraccion);
        }
        /// <summary>
        /// Selecciona un registro temporal de DML
        /// </summary>
        /// <param name="dataMassLoading_NormasXFraccion">Objeto con datos</param>
        public DataMassLoading_NormasXFraccion SelectDML_NormasXFraccion(DataMassLoading_NormasXFraccion dataMassLoading_NormasXFraccion)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_NormasXFraccion>("SelectDML_NormasXFraccion", dataMassLoading_NormasXFraccion);
        }
        /// <summary>
        /// Actualiza un registro temporal de DML
        /// </summary>
        /// <param name="objDML_NormasXFraccion">Objeto con datos</param>
        public void UpdateDataMassLoading_NormasXFraccion(DataMassLoading_NormasXFraccion objDML_NormasXFraccion)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_NormasXFraccion", objDML_NormasXFraccion);
        }
    }
}
