/*
 * Maps DataMassLoading_IdentificadoresXFraccion records to the database through named iBATIS.NET
 * statements, using the mapper field inherited from GenericDAL. Every method first fills that
 * mapper from the shared Mapper.Instance() singleton when it is still null, so any method can be
 * the first call on a new instance. Each method then passes its argument straight to one statement
 * and returns the mapper's result unchanged, with no error handling of its own.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class DataMassLoading_IdentificadoresXFraccionDAL : GenericDAL<SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion, int, SupplyTrack.Objects.DataMassLoading_IdentificadoresXFraccion>
    {
        #region Constructors

        /// <summary>
        /// Creates a new DataMassLoading_IdentificadoresXFraccionDAL object.
        /// </summary>
        public DataMassLoading_IdentificadoresXFraccionDAL()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns every row the statement yields for the given processing file id; the filtering
        /// and the order both come from the mapped SQL, not from this code.
        /// </summary>
        public IList<DataMassLoading_IdentificadoresXFraccion> SelectDMLIdentificadoresXFraccionByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_IdentificadoresXFraccion>("SelectDMLIdentificadoresXFraccionByIdProcessingFile", IdProcessingFile);
        }

        public void DeleteDML_IdentificadoresXFraccion(int IdDataMassLoadingIdentificadoresXFraccion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDML_IdentificadoresXFraccion", IdDataMassLoadingIdentificadoresXFraccion);
        }

        /// <summary>
        /// The whole object is passed as the statement parameter, so whichever of its properties
        /// the mapped SQL reads act as the search key.
        /// </summary>
        public DataMassLoading_IdentificadoresXFraccion SelectDML_IdentificadoresXFraccion(DataMassLoading_IdentificadoresXFraccion dataMassLoading_IdentificadoresXFraccion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_IdentificadoresXFraccion>("SelectDML_IdentificadoresXFraccion", dataMassLoading_IdentificadoresXFraccion);
        }

        public void UpdateDataMassLoading_IdentificadoresXFraccion(DataMassLoading_IdentificadoresXFraccion objDML_IdentificadoresXFraccion)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_IdentificadoresXFraccion", objDML_IdentificadoresXFraccion);
        }
        #endregion
    }
}
