/*
 * Reads and writes DigitalizationFiles records and their related lookups through named iBATIS.NET
 * statements. It covers inserts and updates of whole objects, lists filtered by an object or by
 * pedimento id, and scalar lookups that map an attached-file id to an int, a string or a Guid, and
 * a GUID string back to an int. Each method takes the Mapper.Instance() singleton into the
 * inherited mapper field when that field is null, before its single call, so no setup call is
 * needed. No method here catches or wraps errors from the mapper.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class DigitalizationFilesDAL : GenericDAL<SupplyTrack.Objects.DigitalizationFiles, int, SupplyTrack.Objects.DigitalizationFiles>
    {

        #region Constructors

        /// <summary>
        /// Constructor of the DigitalizationFilesDAL class
        /// </summary>
        public DigitalizationFilesDAL()
        {
        }
        #endregion

        #region Methods

        public void InsertDigitalizationFiles(DigitalizationFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The value Insert returns is ignored, so no generated key reaches the caller.
            mapper.Insert("InsertDigitalizationFiles", obj);
        }

        public IList<DigitalizationFiles> SelectDigitalizationFiles(DigitalizationFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The object is the statement parameter, so its populated properties serve as the
            // filter that the mapped SQL applies.
            return mapper.QueryForList<DigitalizationFiles>("SelectDigitalizationFiles", obj);
        }

        public void UpdateDigitalizationFilesObject(DigitalizationFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDigitalizationFilesObject", obj);
        }

        public int SelectIdPedimento(int IdAttachedFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Goes from an attached-file id to a pedimento id.
            // SelectDigitalizationFilesByIdPedimento below takes a pedimento id and returns the
            // matching rows.
            return mapper.QueryForObject<int>("SelectIdPedimento", IdAttachedFile);
        }

        public string SelectDigitalizationFilesXpedimento(int IdAttachedFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectDigitalizationFilesXpedimento", IdAttachedFile);
        }

        /// <summary>
        /// Takes the GUID as a string, not a Guid, and returns the int that the statement selects
        /// for it.
        /// </summary>
        public int SelectDigitalizationXGuid(string FileGUID)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectDigitalizationXGuid", FileGUID);
        }

        public void DeleteDigitalization(int IdAttachedFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDigitalization", IdAttachedFile);
        }

        public Guid SelectGUIDXIdAttachedFile(int IdAttachedFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The mapper must be able to convert the selected column to Guid, because that is the
            // result type requested here.
            return mapper.QueryForObject<Guid>("SelectGUIDXIdAttachedFile", IdAttachedFile);
        }
        #endregion

        public IList<DigitalizationFiles> SelectDigitalizationFilesByIdPedimento(int IdPedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DigitalizationFiles>("SelectDigitalizationFilesByIdPedimento", IdPedimento);
        }

        public string SelectDigitalizationFilesXpedimentoRequest(int IdAttachedFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectDigitalizationFilesXpedimentoRequest", IdAttachedFile);
        }


        /// <summary>
        /// This uses a different update statement from UpdateDigitalizationFilesObject, so which
        /// columns change depends on which of the two methods a caller picks.
        /// </summary>
        public void UpdateDigitalizationFilesRequest(DigitalizationFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDigitalizationFilesRequest", obj);
        }
    }
}
