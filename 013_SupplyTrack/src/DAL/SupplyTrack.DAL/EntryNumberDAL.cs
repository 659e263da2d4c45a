/*
 * Stores and reads entry numbers on top of GenericDAL. The constructor sets the inherited
 * statement-name fields, and the extra methods pass their own statement ids through the inherited
 * mapper field. Several methods work on DataMassLoading_EntryNumbers rows, letting callers read
 * one row, list rows, update them and delete them; the internal methods can be called only from
 * inside this assembly. Each method takes the shared mapper from Mapper.Instance() when the field
 * is still null.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class EntryNumberDAL:GenericDAL<clsEntryNumber,int,clsEntryNumber>
    {
        /// <summary>
        /// Each string must match a statement id in the mapper configuration, and a misspelled id
        /// fails only when that operation runs.
        /// </summary>
        public EntryNumberDAL()
        {
            insertString = "InsertEntryNumber";
            updateString = "UpdateEntryNumber";
            selectString = "SelectEntryNumber";
            selectObjectString = "SelectEntryNumberById";
            physicalDeleteString="DeleteEntryNumber";
        }

        /// <summary>
        /// The whole clsEntryNumber is passed as the parameter object, so the statement can filter
        /// on any of its properties.
        /// </summary>
        public IList<clsEntryNumber> SearchEntryNumber(clsEntryNumber entryNumber)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<clsEntryNumber>("SearchEntryNumber",entryNumber);
        }

        /// <summary>
        /// Passes the row as the filter and returns a single object, so the statement should match
        /// at most one row.
        /// </summary>
        internal DataMassLoading_EntryNumbers SelectUnprocessRecordEntryNumberDataMassLoading(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_EntryNumbers>("SelectProcessedRecordDataMassLoading_EntryNumbers", dataMassLoading_EntryNumbers);
        }

        internal void UpdateEntryNumberDataMassLoading(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_EntryNumbers", dataMassLoading_EntryNumbers);
        }

        internal IList<DataMassLoading_EntryNumbers> SelectDataMassLoadingEntryNumbers(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_EntryNumbers>("SelectDataMassLoadingEntryNumbers", dataMassLoading_EntryNumbers);
        }

        public void DeleteDataMassLoading_EntryNumbers(DataMassLoading_EntryNumbers obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_EntryNumbers", obj);
        }

        /// <summary>
        /// This method and SentEntryNumberToBroker send only the id, so the mapped update statement
        /// alone decides which columns change.
        /// </summary>
        public void CancelEntynumber(Int32 idEntryNumber)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("CancelEntynumber", idEntryNumber);
        }

        public void SentEntryNumberToBroker(Int32 IdEntryNumber)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("SentEntryNumberToBroker", IdEntryNumber);
        }
    }
}
