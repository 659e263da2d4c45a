/*
 * Data access for InvoiceXImportExportForm records and their mass-loading rows of type
 * DataMassLoading_InvoiceXImportExportForm. The constructor names the insert and update statements
 * for the generic base. The remaining methods read, update and delete the mass-loading rows of a
 * processing file and check whether a matching form record exists. Each method fills the mapper
 * from Mapper.Instance() on first use.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class InvoiceXImportExportFormDAL : GenericDAL<InvoiceXImportExportForm, int, InvoiceXImportExportForm>
    {
        public InvoiceXImportExportFormDAL()
        {
            insertString = "InsertInvoiceXImportExportForm";
            updateString = "UpdateInvoiceXImportExportForm";
        }
        public IList<DataMassLoading_InvoiceXImportExportForm> SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_InvoiceXImportExportForm>("SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile", IdProcessingFile);
        }
        public void DeleteDataMassLoading_InvoiceXImportExportForm(int IdDataMassLoading_InvoiceXImportExportForm)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_InvoiceXImportExportForm", IdDataMassLoading_InvoiceXImportExportForm);
        }
        /// <summary>
        /// Returns a single mass-loading row for a process id; which row counts as first is decided
        /// by the SelectFirstDML statement.
        /// </summary>
        public DataMassLoading_InvoiceXImportExportForm SelectFirstDML(int IdProcess)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_InvoiceXImportExportForm>("SelectFirstDML", IdProcess);
        }
        public void UpdateDataMassLoading_InvoiceXImportExportForm(DataMassLoading_InvoiceXImportExportForm objDML_Invoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_InvoiceXImportExportForm", objDML_Invoice);
        }
        /// <summary>
        /// Returns an int rather than a bool, so how callers read existence depends on the value
        /// the ExisteInvoiceXImportExportForm statement produces.
        /// </summary>
        public int ExisteInvoiceXImportExportForm(InvoiceXImportExportForm objIXIEF)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("ExisteInvoiceXImportExportForm", objIXIEF);
        }
    }
}
