/*
 * Looks up business events and turns a fired event runtime into milestones and notifications.
 * TriggerMilestones takes the runtime's document identifier and reads company, direction and
 * supplier/customer from its document info. It asks MilestoneConfigBLL for matching enabled
 * configurations, then creates a milestone and sends notifications for each one, logging and
 * skipping any that fail. Link and activation changes go through the DAL or the inherited Update;
 * on error they roll back an open session on the inherited mapper before rethrowing. Every helper
 * BLL created here shares the caller's login info li.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;
using BusinessEventRuntime = SupplyTrack.Events.BusinessEventRuntime;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BusinessEventBLL contains all the business logic of BusinessEvent.
    /// </summary>
    public class BusinessEventBLL : GenericBLL<BusinessEvent, BusinessEventDAL, int, BusinessEventFinder>
    {
        public BusinessEventBLL(LoginInfo li) : base(li) { }

        #region Functions

        /// <summary>
        /// Select current(Active==true) IdBusinessEvent of a given event type(class)
        /// Ej. BusinessEvent businessEvent = businessEventBLL.SelectCurrentIdBusinessEvent(typeof(SOPSTransferencia))
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int? SelectActiveIdBusinessEvent(Type type)
        {
            // The lookup uses Type.FullName, so the stored class name must match the
            // namespace-qualified name exactly; for a nested type FullName uses '+' between outer
            // and inner class.
            return SelectIdBusinessEvent(type.FullName);
        }

        /// <summary>
        /// Select an BusinessEvent from DB using unique key IdEvent
        /// Ej. BusinessEvent businessEvent = businessEventBLL.SelectBusinessEventById(2)
        /// </summary>
        /// <param name="idBusinessEvent"></param>
        /// <returns></returns>
        public BusinessEvent SelectBusinessEventById(int idBusinessEvent)
        {
            return Select(idBusinessEvent);
        }

        /// <summary>
        /// Select IdBusinessEvent of a given event type(class name)
        /// Returning value(int?) should never be 0 or negative. If value is null it means there is no business event for the fullclassname given.
        /// Ej. int? idBusinessEvent = businessEventBLL.SelectIdBusinessEvent("Supplytrack.Events.SOPSTransferencia")
        /// </summary>
        /// <param name="fullClassName"></param>
        /// <returns></returns>
        public int? SelectIdBusinessEvent(string fullClassName)
        {
            BusinessEventDAL businessEventDAL = new BusinessEventDAL();
            int? idBusinessEvent = businessEventDAL.SelectIdBusinessEvent(fullClassName);
            // Zero or negative ids from the DAL become null, so callers only ever get null or a
            // positive id. For example, 0 gives null and 7 stays 7. A null from the DAL stays null
            // because the lifted comparison null < 1 is false.
            idBusinessEvent = idBusinessEvent < 1 ? null : idBusinessEvent;                     
            return idBusinessEvent;
        }


        /// <summary>
        /// Triggering milestones based on BusinessEvent completation determined by subclass of BusinessEventRuntime (Events.SOPSTransferencia.cs) 
        /// </summary>
        /// <param name="eventRuntime"></param>
        /// <param name="idBusinessEvent"></param>
        public void TriggerMilestones(BusinessEventRuntime eventRuntime, int idBusinessEvent)
        {
            //collecting transferencia login info
            DocumentIdentifier documentIdentifier = eventRuntime.GetDocumentIdentifier();
            // Without a document identifier no milestone is created and no notification is sent.
            if (documentIdentifier == null)
                return;

            //initializing instances of BLL's
            MilestoneBLL milestoneBLL = new MilestoneBLL(li);
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(li);
            DocumentReferenceBLL docReferenceBLL = new DocumentReferenceBLL(li);
            NotificationTemplateBLL notificationTemplateBLL= new NotificationTemplateBLL(li);
            // A separate BusinessEventBLL is used only to load the event record below.
            BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);

            // The Manual flag of this event is passed to every milestone created in the loop.
            BusinessEvent businessEvent = businessEventBLL.SelectBusinessEventById(idBusinessEvent);


            //collecting some document and business milestone information
            DocumentInfo documentInfo = documentIdentifier.DocumentInfo;
            // Without document info the method ends quietly, just as with a missing identifier.
            if (documentInfo != null)
            {
                // The supplier/customer list is reduced to one optional id. That id filters the
                // configurations and is also stored on each created milestone.
                int? validateListSupplierCustomer = new DocumentReferenceBLL(li).validateListSupplierCustomer(documentInfo.LstSupplierCustomer);

                int? idCompany = documentInfo.IdCompany;
                bool? inbound = documentInfo.Inbound;
                // Company and direction are both required; if either is null, no configurations
                // are looked up at all.
                if (idCompany != null && inbound != null)
                {
                    // Only enabled configurations are requested, and the culture comes from the
                    // login info.
                    bool? active = true;
                    IList<MilestoneConfig> milestonesConfig = milestoneConfigBLL.SelectMilestoneConfigActive(idBusinessEvent: idBusinessEvent, idCompany: idCompany.Value, inbound: inbound.Value, idSupplierCustomer: validateListSupplierCustomer, culture: li.Culture, enable: active);

                    Milestone milestone;
                    foreach (MilestoneConfig milestoneConfig in milestonesConfig)
                    {
                        // Each configuration gets its own try, so a failure in one milestone or
                        // its notifications does not stop the remaining configurations.
                        try
                        {
                            //creates milestone and manage notifications
                            milestone = milestoneBLL.CreateMilestone(milestoneConfig, documentIdentifier, eventRuntime.GetResponsible(), eventRuntime.GetExceptionTrack(), validateListSupplierCustomer, null, null, businessEvent.Manual);
                            // Notifications take the exception id from the created milestone
                            // rather than the runtime's exception track passed to CreateMilestone.
                            notificationTemplateBLL.SendNotifications(idBusinessEvent, milestone, milestone.IdException, eventRuntime);
                        }
                        catch (Exception ex)
                        {
                            // The error is only logged; the caller of TriggerMilestones is not
                            // told that a milestone failed.
                            ErrorLog.Insert(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// triggering notifications based on a BusinessEvent and an Exception.
        /// </summary>
        /// <param name="eventRuntime"></param>
        /// <param name="idBusinessEvent"></param>
        /// <param name="idException"></param>
        public void TriggerNotifications(BusinessEventRuntime eventRuntime, int idBusinessEvent, int? idException)
        {
            NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);
            // No milestone is passed, so the notifications depend only on the event id, the
            // exception id and the runtime.
            notificationTemplateBLL.SendNotifications(idBusinessEvent, null, idException, eventRuntime);
        }

        /// <summary>
        /// Create new link between busines event and milestone config to specify witch BusinessEvent will create whit milestone configs
        /// </summary>
        /// <param name="idBusinessEvent"></param>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="active"></param>
        public void SetLinkMilestoneConfig(int idBusinessEvent, int idMilestoneConfig, bool active)
        {
            try
            {
                BusinessEventDAL bevdal = new BusinessEventDAL();
                // The BusinessEvent serves only as a parameter carrier for the DAL, holding the
                // two ids and the flag.
                BusinessEvent bev = new BusinessEvent();
                bev.IdBusinessEvent = idBusinessEvent;
                bev.IdMilestoneConfig = idMilestoneConfig;
                bev.Active = active;
                bevdal.SetLinkMilestoneConfig(bev);
            }
            catch (SupplyTrackException ex)
            {
                // The rollback happens only if the inherited mapper has a session open; then the
                // SupplyTrackException is rethrown.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Other exceptions are wrapped with the connection, the user login and the current
                // request URL. Because this reads HttpContext.Current, the path expects to run
                // inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Removing link to determine a business event that no longer use a business event
        /// </summary>
        /// <param name="idBusinessEvent"></param>
        /// <param name="idMilestoneConfig"></param>
        public void RemoveLinkMilestoneConfig(int idBusinessEvent, int idMilestoneConfig)
        {
            try
            {
                BusinessEventDAL bevdal = new BusinessEventDAL();
                BusinessEvent bev = new BusinessEvent();
                // Only the two ids are set for the removal; Active keeps its default. The error
                // handling matches SetLinkMilestoneConfig.
                bev.IdBusinessEvent = idBusinessEvent;
                bev.IdMilestoneConfig = idMilestoneConfig;
                bevdal.RemoveLinkMilestoneConfig(bev);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Get business events filter by the state (Active)
        /// </summary>
        /// <param name="active"></param>
        /// <returns></returns>
        public IList<BusinessEvent> SelectBusinessEvents(bool? active)
        {
            BusinessEventFinder finder = new BusinessEventFinder();
            // Only Active is set on the finder; every other criterion keeps its default.
            finder.Active = active;
            IList<BusinessEvent> list = Select(finder);
            return list;
        }

        /// <summary>
        /// updating the active status of a business event identified by the idBusiensEvent key
        /// </summary>
        /// <param name="idBusinessEvent"></param>
        /// <param name="active"></param>
        public void UpdateActiveBusinessEvent(int idBusinessEvent, bool active)
        {
            try
            {
                BusinessEventDAL bevdal = new BusinessEventDAL();
                BusinessEvent bev = new BusinessEvent();
                bev.IdBusinessEvent = idBusinessEvent;
                bev.Active = active;
                // The change goes through the inherited Update with only the id and Active filled
                // in, not through the DAL created just above.
                this.Update(bev);
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Goes straight to a new DAL, without the rollback and wrapping used by the link and
        /// activation methods.
        /// </summary>
        public IList<BusinessEvent> SelectEventsOfMilestoneConfig(BusinessEventFinder objBusinessEventFinder)
        {

            BusinessEventDAL objBusinessEventDAL = new BusinessEventDAL();

            return objBusinessEventDAL.SelectEventsOfMilestoneConfig(objBusinessEventFinder);

        }

        public void UpdateBusinessEventMilestoneConfig(BusinessEvent objBusinessEvent)
        {
            BusinessEventDAL objBusinessEventsDAL = new BusinessEventDAL();

            objBusinessEventsDAL.UpdateBusinessEventMilestoneConfig(objBusinessEvent);
        }

        /// <summary>
        /// Sends notifications for an existing milestone with no event id and no runtime;
        /// idException defaults to null.
        /// </summary>
        public void TriggerNotifications(Milestone objMilestone, int? idException = null)
        {
            NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);
            notificationTemplateBLL.SendNotifications(null, objMilestone, idException, null);
        }

        public BusinessEvent GetBusinessEventbyCode(BusinessEvent.EventGeneralCode EventCode)
        {
            BusinessEventDAL objBusinessEventDAL = new BusinessEventDAL();
            // The DAL receives the enum member's name from ToString, so renaming a member changes
            // which event is found.
            return objBusinessEventDAL.GetBusinessEventbyCode(EventCode.ToString());
        }

        /// <summary>
        /// Fetches replacements for the events matched by the finder, while
        /// SelectGlobalReplacements below takes no filter.
        /// </summary>
        public IList<Replacement> GetBusinessEventReplacements(BusinessEventFinder objBusinessEventFinder)
        {
            BusinessEventDAL objBusinessEventDAL = new BusinessEventDAL();
            return objBusinessEventDAL.SelectBusinessEventReplacements(objBusinessEventFinder);
        }

        public IList<Replacement> SelectGlobalReplacements()
        {
            BusinessEventDAL objBusinessEventDAL = new BusinessEventDAL();
            return objBusinessEventDAL.SelectGlobalReplacements();
        }

        public IList<BusinessEvent> GetRelation(string textPattern, string culture, bool? documentRelated)
        { 
            BusinessEventFinder objFinder = new BusinessEventFinder();
            BusinessEventDAL objDAL = new BusinessEventDAL();

            // A non-empty pattern is copied into document type name, description and event code,
            // and HasPattern is set. A null or empty pattern leaves all four unset.
            if (!string.IsNullOrEmpty(textPattern))
            {
                objFinder.DocumentTypeName = textPattern;
                objFinder.Description = textPattern;
                objFinder.EventCode = textPattern;
                objFinder.HasPattern = true;
            }

            // Culture and DocumentRelated are always assigned, even when they are null.
            objFinder.Culture = culture;
            objFinder.DocumentRelated = documentRelated;

            return objDAL.GetRelation(objFinder);
        
        }

        public IList<BusinessEvent> SelectBusinessEventForNotifications(BusinessEventFinder finder)
        {
            BusinessEventDAL objDAL = new BusinessEventDAL();
            return objDAL.SelectBusinessEventForNotifications(finder);
        }

        #endregion
    }
}
