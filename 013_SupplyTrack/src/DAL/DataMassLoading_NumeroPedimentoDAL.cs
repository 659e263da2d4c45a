/*
 * Runs IBatisNet statements over the pedimento-number rows of a data mass load: listing a
 * processing file's rows, fetching one row by example, updating a row and deleting one by id. The
 * constructor sets no statement names for the inherited GenericDAL members. Each method binds the
 * inherited mapper to the default IBatisNet instance on first use, so any of them can be called
 * first.
 */
namespace SupplyTrack.DAL
{           
    using System.Data.SqlClient;
    using SupplyTrack.Objects;
    using System.Collections.Generic;
    public class DataMassLoading_NumeroPedimentoDAL : GenericDAL<DataMassLoading_NumeroPedimento, int, DataMassLoading_NumeroPedimento>
    {
        public DataMassLoading_NumeroPedimentoDAL()
        {

        }

        /// <summary>
        /// An id with no rows yields an empty list.
        /// </summary>
        public IList<DataMassLoading_NumeroPedimento> SelectDMLNumeroPedimentoByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_NumeroPedimento>("SelectDMLNumeroPedimentoByIdProcessingFile", IdProcessingFile);
        }

        public void DeleteDML_NumerosPedimentos(int IdDataMassLoadingPedimentoNumber)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteDML_NumerosPedimentos", IdDataMassLoadingPedimentoNumber);
        }

        /// <summary>
        /// The object itself is the query parameter; QueryForObject returns null when nothing
        /// matches.
        /// </summary>
        public DataMassLoading_NumeroPedimento SelectDML_NumeroPedimento(DataMassLoading_NumeroPedimento dataMassLoading_NumeroPedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_NumeroPedimento>("SelectDML_NumeroPedimento", dataMassLoading_NumeroPedimento);
        }

        public void UpdateDataMassLoading_NumeroPedimento(DataMassLoading_NumeroPedimento objDML_NumeroPedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_NumeroPedimento", objDML_NumeroPedimento);
        }
    }
}
