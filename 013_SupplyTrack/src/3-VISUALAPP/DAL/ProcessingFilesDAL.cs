/*
 * Tracks file-processing jobs in the database through iBATIS.NET mapped statements: parent
 * ProcessingFiles rows, their ProcessingFilesDetails rows, record counters and staging-table
 * listings. The constructor supplies statement names for the inherited insert, select,
 * select-by-id, update and physical delete. Each remaining method fetches the shared mapper into
 * the inherited field when it is null and runs a single statement. Status changes happen at two
 * levels: per detail through UpdateStatusProcessDetails, and per parent through UpdateStatusParent
 * or StartStatusParent. The counters are written by UpdateProcessingFileTotalRecords and
 * UpdateProcessingFileProcessedRecords. No state other than the mapper field is held between
 * calls.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using System.Collections;
using System.Transactions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ProcessingFilesDAL : GenericDAL<ProcessingFiles, Int32, ProcessingFilesFinder>
    {
        /// <summary>
        /// Five statement names are set here, including a separate select for reading one row by
        /// id.
        /// </summary>
        public ProcessingFilesDAL() : base()
        {
            insertString = "InsertProcessingFiles";
            selectString = "SelectProcessingFiles";
            selectObjectString = "SelectProcessingFilesById";
            updateString = "UpdateProcessingFiles";
            physicalDeleteString = "physicalDeleteStringProcessingFiles";
        }

        public ProcessingFiles GetProcessingFile(ProcessingFilesFinder objProcessingFile)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            // This is a single-row lookup by finder; the cast result is null when no row matches.
            return (ProcessingFiles)mapper.QueryForObject("GetProcessingFile", objProcessingFile);

        }

        public IList<ProcessingFiles> GetActiveProcessingFile(ProcessingFilesFinder objProcessingFile)
        {

            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes the same finder type as GetProcessingFile, but every matching row comes back
            // as a list.
            return mapper.QueryForList<ProcessingFiles>("GetActiveProcessingFile", objProcessingFile);
        }

        public void UpdateStatusProcess(ProcessingFiles objProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateStatusProcess", objProcessingFile);
        }

        public IList<ProcessingFiles> SelectTablesByIdProcessType(ProcessingFilesFinder objProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ProcessingFiles>("SelectTablesByIdProcessType", objProcessingFile);
        }

        public void UpdateProcessingFilesStatusByStatus(ProcessingFilesFinder objProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The status change runs through QueryForList and the returned list is dropped, so
            // callers learn neither the affected rows nor a count.
            mapper.QueryForList<ProcessingFiles>("UpdateProcessingFilesStatusByStatus", objProcessingFile);
        }

        public void UpdateProcessingFileTotalRecords(ProcessingFilesDetails obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Takes a whole details object, unlike the processed-records update, which receives
            // only the parent id.
            mapper.Update("UpdateProcessingFileTotalRecords", obj);
        }

        public void UpdateProcessingFileProcessedRecords(int idProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Only the id is sent, so any count this statement writes must come from the SQL
            // itself, since no number is passed in.
            mapper.Update("UpdateProcessingFileProcessedRecords", idProcessingFile);
        }

        public ProcessingFilesDetails GetProcessingFileDetails(ProcessingFilesFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Uses the generic overload, so the result needs no cast and comes back typed as
            // ProcessingFilesDetails.
            return mapper.QueryForObject<ProcessingFilesDetails>("GetProcessingFileDetails", obj);
        }

        public IList<ProcessingFilesDetails> SelectProcessingFilesList(int idProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Lists ProcessingFilesDetails rows for one processing file id.
            return mapper.QueryForList<ProcessingFilesDetails>("SelectProcessingFilesList", idProcessingFile);
        }
        public void UpdateStatusProcessDetails(ProcessingFilesDetails obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateStatusProcessDetails", obj);
        }
        public void UpdateStatusParent(ProcessingFiles objProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateStatusParent", objProcessingFile);
        }
        public void StartStatusParent(int idProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Takes just the id, whereas UpdateStatusParent reads its values from a whole
            // ProcessingFiles object.
            mapper.Update("StartStatusParent", idProcessingFile);
        }
        public ProcessingFiles SelectProcessingFilesDetail(ProcessingFiles objProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ProcessingFiles>("SelectProcessingFilesDetail", objProcessingFile);
        }
        public void UpdateTotalRecordsInventarioFisico(ProcessingFiles obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateTotalRecordsInventarioFisico", obj);
        }

        public void UpdateProcessingFilesInventorioFisico(ProcessingFiles obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateProcessingFilesInventorioFisico", obj);
        }
        public IList<string> SelectNumeroFactura(int idProcessingFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns plain strings, one per row of the statement's result.
            return mapper.QueryForList<string>("SelectNumeroFactura", idProcessingFile);
        }
        public IList<DataMassLoadingStagingTable> SelectStagingTable(string stagingTable)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The staging table name is passed as the only parameter; the mapped statement decides
            // how it is used.
            return mapper.QueryForList<DataMassLoadingStagingTable>("SelectStagingTable", stagingTable);
        }
    }
}
