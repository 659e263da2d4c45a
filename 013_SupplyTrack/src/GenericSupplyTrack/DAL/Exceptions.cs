/*
 * Gives data access to exception-tracking records by running named statements through the iBATIS
 * data mapper. The constructor fills the generic base's statement-name fields. The other methods
 * call the mapper directly by statement name: list queries, single-object queries, updates,
 * deletes and one call made as a query for its effect. Each method first fills the mapper field
 * from Mapper.Instance() when it is still null, so no setup call is needed and the methods can be
 * called in any order. Only UpdateExceptionPunctuation also writes an audit entry, through
 * LogActionBLL.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class ExceptionsTrackDAL : GenericDAL<ExceptionTrack, int, ExceptionTrackFinder>
    {
        public ExceptionsTrackDAL()
        {
            selectString = "SelectException";
            insertString = "InsertException";
            updateString = "UpdateException";
            // SelectExceptionByID reads selectObjectString, so renaming this statement also
            // changes what that method queries.
            selectObjectString = "SelectObjectException";
        }

        public IList<ExceptionTrack> selectDocument(ExceptionTrackFinder param)
        {
            // Lazy initialization: without this guard, the first call on a new instance would use
            // a null mapper. The same guard is repeated in every method below.
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> lstExTrack = mapper.QueryForList<ExceptionTrack>("SelectDocumentException", param);
            return lstExTrack;
        }

        public IList<ExceptionTrack> SelectReleaseDetailException(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> lstExTrack = mapper.QueryForList<ExceptionTrack>("SelectReleaseDetailException", param);
            return lstExTrack;
        }

        public IList<ExceptionTrack> SelectExceptionByPackingList(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> lstExTrack = mapper.QueryForList<ExceptionTrack>("SelectExceptionByPackingList", param);
            return lstExTrack;
        }

        /// <summary>
        /// Returns one object from the SelectDispute statement. The list method
        /// SelectExceptionDispute below runs a different statement, SelectExceptionForDispute.
        /// </summary>
        public ExceptionTrack SelectDispute(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exTrack = mapper.QueryForObject<ExceptionTrack>("SelectDispute", param);
            return exTrack;
        }

        public IList<ExceptionTrack> SelectExceptionDispute(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> exTrack = mapper.QueryForList<ExceptionTrack>("SelectExceptionForDispute", param);
            return exTrack;
        }
        public IList<ExceptionTrack> SelectExceptionForDisputeNotification(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> exTrack = mapper.QueryForList<ExceptionTrack>("SelectExceptionForDisputeNotification", param);
            return exTrack;
        }

        public IList<ExceptionTrack> SelectExceptionsForInvoice(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> exTrack = mapper.QueryForList<ExceptionTrack>("SelectExceptionsForInvoice", param);
            return exTrack;
        }

        public IList<ExceptionTrack> SelectExceptionsForServiceInvoice(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ExceptionTrack> exTrack = mapper.QueryForList<ExceptionTrack>("SelectExceptionsForServiceInvoice", param);
            return exTrack;
        }

        /// <summary>
        /// Builds a finder that carries only IdException, so any other criteria the statement reads
        /// keep the finder's default values.
        /// </summary>
        public ExceptionTrack SelectExceptionsToDocumentLinks(int idException)
        {
            ExceptionTrackFinder param = new ExceptionTrackFinder();
            param.IdException = idException;
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exTrack = mapper.QueryForObject<ExceptionTrack>("SelectExceptionsToDocumentLinks", param);
            return exTrack;
        }

        public ExceptionTrack SelectExceptionForCargoReleaseDetail(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exception = mapper.QueryForObject<ExceptionTrack>("SelectExceptionForCargoReleaseDetail", param);
            return exception;
        }
        /// <summary>
        /// Runs the same statement name that the constructor assigns to insertString, but passes it
        /// as a literal rather than reading the field.
        /// </summary>
        public void InsertException(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertException", param);
        }

        /// <summary>
        /// Virtual, so a subclass can replace it. The log call comes after the update, so no log
        /// entry is written if the update throws. The whole exTrack object is passed to the log as
        /// its payload.
        /// </summary>
        public virtual void UpdateExceptionPunctuation(ExceptionTrack exTrack)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateExceptionPunctuation", exTrack);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(ExceptionTrack), exTrack);

        }

        /// <summary>
        /// Takes a full ExceptionTrack rather than a finder, and returns Entidad rows rather than
        /// exceptions.
        /// </summary>
        public virtual IList<Objects.Entidad> SelectEntityRelatedToCauseFactor(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<Objects.Entidad> entityList = mapper.QueryForList<Objects.Entidad>("SelectEntityRelatedToCauseFactor", param);
            return entityList;
        }

        /// <summary>
        /// Sets the status through UpdateExceptionStatus. The unsolved variant below runs its own
        /// statement, so each keeps its SQL in its own mapping.
        /// </summary>
        public void UpdateExceptionStatus(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateExceptionStatus", param);
        }

        public void UpdateExceptionStatusUnsolved(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateExceptionStatusUnsolved", param);
        }

        public ExceptionTrack SelectWMSReverseCauseFactor(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exTrack = mapper.QueryForObject<ExceptionTrack>("SelectWMSReverseCauseFactor", param);
            return exTrack;
        }

        /// <summary>
        /// Deletes through the DeleteExceptionServiceInvoice statement, while DeleteException below
        /// runs a separate statement. Which rows each removes is set by its mapping.
        /// </summary>
        public void DeleteExceptionServiceInvoice(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteExceptionServiceInvoice", param);
        }

        public void DeleteException(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteException", param);
        }

        public ExceptionTrack SelectExceptionbyInvoiceDetail(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exTrack = mapper.QueryForObject<ExceptionTrack>("SelectExceptionbyInvoiceDetail", param);
            return exTrack;
        }

        public ExceptionTrack SelectExceptionbyInvoiceServiceDetail(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            ExceptionTrack exTrack = mapper.QueryForObject<ExceptionTrack>("SelectExceptionbyInvoiceServiceDetail", param);
            return exTrack;
        }

        /// <summary>
        /// Does the same thing as a single-object select through selectObjectString, which the
        /// constructor sets to SelectObjectException.
        /// </summary>
        public ExceptionTrack SelectExceptionByID(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ExceptionTrack>(this.selectObjectString, param);
        }

        /// <summary>
        /// Passes the raw int as the parameter object, so the mapped statement is given a scalar
        /// rather than a finder.
        /// </summary>
        public ExceptionTrack SelectExceptionByDocumentReference(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ExceptionTrack>("SelectExceptionByDocumentReference", param);
        }

        /// <summary>
        /// Takes an ExceptionTrack as its parameter. Its statement name carries the ST_ prefix,
        /// unlike most names here, and must match the mapping exactly.
        /// </summary>
        public IList<ExceptionTrack> SelectMilestoneException(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ExceptionTrack>("ST_SelectMilestoneException", param);
        }
        public ExceptionTrack SelectExceptionInfo(ExceptionTrackFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ExceptionTrack>("SelectExceptionInfo", param);
        }

        /// <summary>
        /// UpdateCauseException and UpdateExceptionCauses below are two distinct statements. Their
        /// names differ only in word order, so check which one a caller means.
        /// </summary>
        public void UpdateCauseException(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCauseException", param);
        }
        public void UpdateExceptionCauses(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateExceptionCauses", param);
        }
        public void ST_CreateMilestoneException(ExceptionTrack param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Runs through QueryForObject and discards the returned object, so the statement is
            // executed only for its effects and callers receive nothing back.
            mapper.QueryForObject<ExceptionTrack>("ST_CreateMilestoneException", param);
        }

        /// <summary>
        /// Passes the id as a scalar parameter. Which fields of the returned ExceptionTrack are
        /// filled depends on the SelectExceptionGUID mapping.
        /// </summary>
        public ExceptionTrack SelectExceptionGUID(int idException)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ExceptionTrack>("SelectExceptionGUID", idException);
        }

        public void DeleteExceptionNoCreatedInML(int idException)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement id starts with a lowercase letter, unlike the method name, and is
            // passed exactly as written.
            mapper.Delete("deleteExceptionNoCreatedInML", idException);
        }
    }
}
