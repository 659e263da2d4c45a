/*
 * Holds data access for milestones and their flows, transactions and popup lists through
 * iBATIS.NET SQL map statements. Every method first obtains the shared mapper if it is not yet
 * set, then runs one named statement with a Milestone, a finder, a filter object, a dictionary or
 * a scalar id. The inserts return the generated key, and the update by id returns the affected-row
 * count. One lookup, of the last transaction status, turns any exception into null instead of
 * passing it on.
 */
namespace SupplyTrack.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Logic;
    using global::Brimelor.Shared;

    using SupplyTrack.Core.Integradores.Lince.Factura;
    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>
    public class MilestoneDAL : GenericDAL<SupplyTrack.Objects.Milestone, int, SupplyTrack.Objects.MilestoneFinder>
    {
        public MilestoneDAL()
        {
            // Only the list statement id is overridden; the other inherited statement fields keep
            // the base values.
            this.selectString = "SelectMilestones";
        }

        /// <summary>
        /// Metodo para insertar un hito en la BD
        /// </summary>
        public int InsertMilestone(SupplyTrack.Objects.Milestone Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The boxed generated key is unboxed to int, so a statement that yields no key throws
            // NullReferenceException here.
            return (int)mapper.Insert("InsertMilestone", Param);
        }

        /// <summary>
        /// Metodo para Seleccionar los hitos de un documento
        /// </summary>
        public IList<SupplyTrack.Objects.Milestone> SelectMilestoneDocument(SupplyTrack.Objects.Milestone Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectMilestoneDocument", Param);
        }

        public int insertObjectMilestone(SupplyTrack.Objects.Milestone param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs the same InsertMilestone statement as InsertMilestone above, so the two methods
            // give the same result for the same input.
            return (int)mapper.Insert("InsertMilestone", param);
        }
        public SupplyTrack.Objects.Milestone SelectMilestoneByID(int idMilestone)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.Milestone>("SelectMilestoneByID", idMilestone);
        }

        /// <summary>  
        /// Actualiza un Milestone en base al Id del mismo.
        /// </summary>  
        public int UpdateMilestoneByID(SupplyTrack.Objects.Milestone objMilestone)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the row count from Update, so 0 means no milestone had the given id.
            return mapper.Update("UpdateMilestoneByID", objMilestone);
        }

        /// <summary>
        /// Recupera los milestone pendientes de enviar al web service.
        /// </summary>
        public IList<SupplyTrack.Objects.Milestone> SelectPendingSynchronization()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // A null parameter: which milestones count as pending to send is decided entirely
            // inside the mapped statement.
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectPendingMilestoneToSend", null); 
        }

        public SupplyTrack.Objects.Milestone selectLastMilestonByDocument(SupplyTrack.Objects.Milestone param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns one milestone or null; several rows from the statement make the library
            // throw rather than choose one.
            return mapper.QueryForObject<SupplyTrack.Objects.Milestone>("selectLastMilestonByDocument", param);  
        }

        public SupplyTrack.Objects.Milestone SelectMilestoneByMCId(SupplyTrack.Objects.Milestone param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            SupplyTrack.Objects.Milestone obj = mapper.QueryForObject<SupplyTrack.Objects.Milestone>("SelectMilestoneByMCId", param);
            return obj;
        }

        public int SelectMilestoneFlow(SupplyTrack.Objects.Milestone param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The flow lookup comes back as a scalar int from the statement.
            return mapper.QueryForObject<int>("SelectMilestoneFlow", param);
        }

        public void InsertMilestoneFlow(SupplyTrack.Objects.Milestone objMilestone)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertMilestoneFlow", objMilestone);
        }

        public void UpdateMilestoneFlow(int idMilestoneFlow)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Only the flow id is passed, so the statement can change only columns it sets or
            // derives itself.
            mapper.Update("UpdateMilestoneFlow", idMilestoneFlow);
        }

        public void MilestoneTransactionSet(SupplyTrack.Objects.MilestoneTransaction objMT)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Runs through Insert, so the statement must be mapped as an insert entry; nothing is
            // returned to the caller.
            mapper.Insert("MilestoneTransactionSet", objMT);
        }

        public IList<SupplyTrack.Objects.Milestone> SelectMilestonesByIdTransaction(int idTransaction)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectMilestonesByIdTransaction", idTransaction);
        }

        public IList<SupplyTrack.Objects.Milestone> SelectMilestonesByException(int idException)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectMilestonesByException", idException);
        }

        public IList<SupplyTrack.Objects.Milestone> SelectMilestonesByConfirmationId(int idMilestoneConfirmation)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectMilestonesByConfirmation", idMilestoneConfirmation);
        }
        public SupplyTrack.Objects.Milestone SelectLastStatusMilestoneTransaction(SupplyTrack.Objects.Milestone param)
        {
            // Both mapper creation and the query sit inside the try. Any exception, including a
            // failure inside Mapper.Instance(), becomes a null result. That is the same value
            // returned when no row matches, so callers cannot tell the two apart.
            try
            {
                if (mapper == null)
                    mapper = Mapper.Instance();
                return mapper.QueryForObject<SupplyTrack.Objects.Milestone>("SelectLastStatusMilestoneTransaction", param);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IList<Milestone> SelectMilestonesByCompanyAndSupplier(MilestoneFinder Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.Milestone>("SelectMilestonesByCompanyAndSupplier", Param);
        }

        public IList<global::MilestoneItem> SelectUpdateMilestoneItems(SupplyTrack.Objects.PopupFilters filters)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Rows map to MilestoneItem in the global namespace, not to a SupplyTrack.Objects
            // type, filtered by the popup's PopupFilters.
            return mapper.QueryForList<global::MilestoneItem>("SelectUpdateMilestoneItems", filters);
        }

        public IList<global::MilestoneSupplier> SelectSuppliersByResponsibleAndCompany(SupplyTrack.Objects.PopupFilters filters)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Uses the same PopupFilters object as the milestone item list, mapped to global
            // MilestoneSupplier rows.
            return mapper.QueryForList<global::MilestoneSupplier>("SelectSuppliersByResponsibleAndCompany", filters);
        }

        public string SelectDocumentTypeMilestonebyIdDispute(Dictionary<string, int> idDispute)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The dictionary's keys become the named int parameters the statement reads. The
            // untyped result is turned into text with ToString, so the call needs a matching row:
            // a null result makes ToString throw NullReferenceException.
            return mapper.QueryForObject("SelectDocumentTypeMilestonebyIdDispute", idDispute).ToString();
        }
    }
}
