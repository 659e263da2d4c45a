/*
 * Passes entry number operations straight to a new EntryNumberDAL on each call and returns the DAL
 * result unchanged. No method here opens a transaction, binds the base mapper or catches
 * exceptions, so DAL errors reach the caller directly. The mass-loading methods take and return
 * DataMassLoading_EntryNumbers records, and the finder-style search is built here from two plain
 * arguments.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.BLL
{
    public class EntryNumberBLL:GenericBLL<clsEntryNumber, EntryNumberDAL,int, clsEntryNumber>
    {
        public EntryNumberBLL(LoginInfo info) : base(info) { }

        public IList<clsEntryNumber> SearchEntryNumber(string EntryNumberStr,int idPatente)
        {
            EntryNumberDAL EntryNumberDAL = new EntryNumberDAL();
            // The finder has only EntryNumber and IdPatente set; every other field keeps its
            // default value for the DAL search.
            return EntryNumberDAL.SearchEntryNumber(new clsEntryNumber { EntryNumber = EntryNumberStr, IdPatente = idPatente});
        }

        /// <summary>
        /// Returns a single record rather than a list, whichever one the DAL picks from the
        /// unprocessed mass-loading rows.
        /// </summary>
        public DataMassLoading_EntryNumbers SelectUnprocessRecordEntryNumberDataMassLoading(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            EntryNumberDAL lObjEntryNumberDAL = new EntryNumberDAL();
            return lObjEntryNumberDAL.SelectUnprocessRecordEntryNumberDataMassLoading(dataMassLoading_EntryNumbers);
        }

        public void UpdateEntryNumberDataMassLoading(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            EntryNumberDAL lObjEntryNumberDAL = new EntryNumberDAL();
            lObjEntryNumberDAL.UpdateEntryNumberDataMassLoading(dataMassLoading_EntryNumbers);
        }

        public IList<DataMassLoading_EntryNumbers> SelectDataMassLoadingEntryNumbers(DataMassLoading_EntryNumbers dataMassLoading_EntryNumbers)
        {
            EntryNumberDAL lObjEntryNumberDAL = new EntryNumberDAL();
            return lObjEntryNumberDAL.SelectDataMassLoadingEntryNumbers(dataMassLoading_EntryNumbers);
        }

        public void DeleteDataMassLoading_EntryNumbers(DataMassLoading_EntryNumbers obj)
        {
            EntryNumberDAL lObjEntryNumberDAL = new EntryNumberDAL();
            lObjEntryNumberDAL.DeleteDataMassLoading_EntryNumbers(obj);
        }

        /// <summary>
        /// Because it is internal, this method can be called only from inside this assembly.
        /// </summary>
        internal void CancelEntynumber(int idEntryNumber)
        {
            EntryNumberDAL lObjEntryNumberDAL = new EntryNumberDAL();
            lObjEntryNumberDAL.CancelEntynumber(idEntryNumber);
            
        }

        /// <summary>
        /// Works by IdEntryNumber alone; the change is made entirely by the DAL call.
        /// </summary>
        public void SentEntryNumberToBroker(int IdEntryNumber)
        {
            EntryNumberDAL EntryNumberDAL = new EntryNumberDAL();
            EntryNumberDAL.SentEntryNumberToBroker(IdEntryNumber);
        }
    }
}
