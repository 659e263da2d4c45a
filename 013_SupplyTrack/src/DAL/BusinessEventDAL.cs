/*
 * Runs named iBatis SQL map statements for business events and for the milestone configurations,
 * replacement lists and notification lists tied to them. Generic operations come from GenericDAL,
 * and the constructor only assigns the inherited statement-name fields. Every method shares the
 * inherited mapper field, which is fetched from Mapper.Instance() on first use, so the methods can
 * be called in any order. Each method then passes its parameter object straight to one statement
 * and returns the mapped result.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class BusinessEventDAL : GenericDAL<BusinessEvent, int, BusinessEventFinder>
    {
        public BusinessEventDAL()
            : base()
        {
            // These are assigned in the constructor body, which runs after base(), so they replace
            // any value the base constructor gave the same fields.
            selectString = "SelectBusinessEvent";
            selectObjectString = "SelectObjectBusinessEvent";
            updateString = "UpdateBusinessEvent";
            insertString = "InsertBusinessEventMilestoneConfig";
        }

        public int? SelectIdBusinessEvent(string fullClassName)
        {
            // The shared mapper is fetched lazily, and every method repeats this check because
            // none of them can rely on another having run first.
            if (mapper == null)
                mapper = Mapper.Instance();

            // The result is read as a plain int and only widened to int? on return.
            return mapper.QueryForObject<int>("SelectIdBusinessEvent", fullClassName);
        }
        
        public IList<MilestoneConfig> SelectActiveMilestoneConfigs(MilestoneConfigFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<MilestoneConfig>("SelectActiveMilestoneConfigs", param);
        }
        
        public void SetLinkMilestoneConfig(BusinessEvent param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // This pairs with RemoveLinkMilestoneConfig: the link is made through an update
            // statement and removed through a delete statement, both taking the same BusinessEvent
            // object.
            mapper.Update("SetLinkMilestoneConfig", param);
        }

        public void RemoveLinkMilestoneConfig(BusinessEvent param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("RemoveLinkMilestoneConfig", param);
        }

        public IList<BusinessEvent> SelectEventsOfMilestoneConfig(BusinessEventFinder objBussinesEventFinder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            return mapper.QueryForList<BusinessEvent>("SelectEventsOfMilestoneConfig", objBussinesEventFinder);
        }
        public void UpdateBusinessEventMilestoneConfig(BusinessEvent objBusinessEvent)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateBusinessEventMilestoneConfig", objBusinessEvent);
        }

        public BusinessEvent GetBusinessEventbyCode(string EventCode)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<BusinessEvent>("GetBusinessEventbyCode", EventCode);
        }

        public IList<Replacement> SelectBusinessEventReplacements(BusinessEventFinder objBusinessEventFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Replacement>("SelectBusinessEventReplacements", objBusinessEventFinder);
        }

        public IList<Replacement> SelectGlobalReplacements()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement takes no parameter, so null is passed as the parameter object.
            return mapper.QueryForList<Replacement>("SelectGlobalReplacements", null);
        }

        /// <summary>
        /// Get all the business events that are assigned to a Business Event with a type of Condition
        /// for a specific Milestone Configuration
        /// </summary>
        public IList<BusinessEvent> GetRelation(BusinessEventFinder objBussinesEventFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<BusinessEvent>("GetRelation", objBussinesEventFinder);
        }

        public IList<BusinessEvent> SelectBusinessEventForNotifications(BusinessEventFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<BusinessEvent>("SelectBusinessEventForNotifications", finder);
        }
    }
}
