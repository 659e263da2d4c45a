/*
 * Data access for milestone responsibles, built on GenericDAL with its statement names set in the
 * constructor. Two custom calls go straight to an IBatisNet mapper fetched on first use: a query
 * filtered by six optional criteria, and a bulk delete keyed by a custom milestone configuration
 * id.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class MilestoneResponsibleDAL : GenericDAL<MilestoneResponsible, int, MilestoneResponsibleFinder>
    {
        /// <summary>
        /// Declaring mapper here hides the member inherited from GenericDAL, so the lazy setup
        /// below fills this class's own field.
        /// </summary>
        protected ISqlMapper mapper = null;

        public MilestoneResponsibleDAL()
        {
            this.selectString = "SelectMilestoneResponsible";
            this.selectObjectString = "SelectObjectMilestoneResponsible";
            this.insertString = "InsertObjectMilestoneResponsible";
            this.logicalDeleteString = "LogicalDeleteObjectMilestoneResponsible";
            this.updateString = "UpdateObjectMilestoneResponsible";
            this.physicalDeleteString = "PhysicalDeleteObjectMilestoneResponsible";
        }

        public IList<MilestoneResponsible> GetMilestoneResponsibleBaseCustom(int? IdCompany, int? idSupplierCustomer, bool? inbound, 
            int? idMilestoneConfig, bool? milestoneEnabled, bool? active)
        {
            try
            {
                // Each nullable argument is copied as is into the finder; how a null criterion is
                // treated is left to the mapped statement.
                MilestoneResponsibleFinder find = new MilestoneResponsibleFinder();
                find.IdCompany = IdCompany;
                find.IdSupplierCustomer = idSupplierCustomer;
                find.Inbound = inbound;
                find.IdMilestoneConfig = idMilestoneConfig;
                find.MilestoneEnabled = milestoneEnabled;
                find.Active = active;

                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<MilestoneResponsible>("GetMilestoneResponsibleBaseCustom", find);
            }
            catch (Exception ex)
            {
                // Any failure, mapper setup included, is rethrown with the query error message and
                // the original as inner exception.
                throw new SupplyTrackUnhandledException(Resources.SupplyTrack.ErrorExecutingQuery, ex);
            }
        }

        public void DeleteMilestoneResponsibleOfConfigCustom(int idMilestoneConfigCustom)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Unlike the query above, errors here propagate unwrapped.
            this.mapper.Delete("DeleteMilestoneResponsibleOfConfigCustom", idMilestoneConfigCustom);
        }
    }
}
