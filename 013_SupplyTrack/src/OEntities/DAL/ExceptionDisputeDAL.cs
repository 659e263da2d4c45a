/*
 * Reads and updates exception disputes through iBATIS mapped statements, on top of GenericDAL,
 * whose standard operations use the statement names the constructor sets. Each method first
 * creates the mapper from Mapper.Instance() when the base field is still null, then runs one named
 * statement. The three update methods write a log action with UPDATE and the dispute after the
 * statement runs, while the query methods log nothing.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using Brimelor.Shared;
using Brimelor.Shared.Interfaces;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class ExceptionDisputeDAL : GenericDAL<ExceptionDispute, int, ExceptionDisputeFinder>
    {
          public ExceptionDisputeDAL()
        {
            selectString = "SelectExceptionDispute";
            insertString = "InsertExceptionDispute";
            updateString = "UpdateExceptionDispute";
            selectObjectString = "SelectExceptionDisputeObject";
        }

        /// <summary>
        /// Same shape as UpdateWithApproval and UpdateSolvedExceptionDispute, differing only in the
        /// statement name; because logging follows mapper.Update, an update that throws leaves no
        /// log entry.
        /// </summary>
        public virtual void UpdateWithRejection(ExceptionDispute exDis)
        {
                if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateDisputeWithRejection", exDis);
                LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(ExceptionDispute), exDis);
        }

        public virtual void UpdateWithApproval(ExceptionDispute exDis)
        {
                if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateDisputeWithApproval", exDis);
                LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(ExceptionDispute), exDis);
        }

        public virtual ExceptionDispute SelectExceptionDisputeActive(int idException)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForObject<ExceptionDispute>("SelectExceptionDisputeActive", idException);
        }

        public virtual void UpdateSolvedExceptionDispute(ExceptionDispute exDis)
        {
                if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateSolvedExceptionDispute", exDis);
                LogActionBLL.InsertLogAction(BLLAction.UPDATE, typeof(ExceptionDispute), exDis);
        }

        public IList<ExceptionDispute> SelectDisputebyException(ExceptionDisputeFinder finder)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForList<ExceptionDispute>("SelectDisputebyException", finder);            
        }

        /// <summary>
        /// The dictionary is the statement's parameter map, so its keys must match the parameter
        /// names the mapped statement uses; the result object is returned in its ToString form.
        /// </summary>
        public string SelectDocumentTypebyIdDispute(Dictionary<string,int> idDispute)
        {
                if (mapper == null) mapper = Mapper.Instance();

                return mapper.QueryForObject("SelectDocumentTypebyIdDispute", idDispute).ToString();
        }
    }
}
