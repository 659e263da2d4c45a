/*
 * Business logic for notification templates and their recipients, and the pipeline that turns a
 * business event or milestone into sent notifications. The recipient and template methods mostly
 * forward to a fresh NotificationTemplateDAL on each call. The customization and delete methods
 * coordinate several other BLLs. On the send path, SendNotifications picks the active recipients
 * and builds a NotificationCompiled for each, with subject and body rendered per culture after
 * placeholder replacement. It then calls SendNotification, which builds a NotificationInfo through
 * CreateNotificationInfoFor and sends it, with ObtenerDocumentoPadre and AddIdsPadreShipment
 * supplying the parent shipment ids for a single send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Crosscutting;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Forms;
using SupplyTrack.Events;
using BusinessEventRuntime = SupplyTrack.Events.BusinessEventRuntime;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Binds the generic business base to NotificationTemplate entities keyed by int, with
    /// NotificationTemplateDAL for storage and NotificationTemplateFinder for searches. Select,
    /// Update, Insert and PhysicalDelete, used below but not declared here, come from that base.
    /// </summary>
    public class NotificationTemplateBLL : GenericBLL<NotificationTemplate, NotificationTemplateDAL, int, NotificationTemplateFinder>
    {
        /// <summary>
        /// Passes the login context to the base class. The methods below read it as li for company,
        /// culture and login.
        /// </summary>
        public NotificationTemplateBLL(LoginInfo li): 
            base(li)
        {
        }

        #region NotificationRecipient

        /// <summary>
        /// Forwards the finder unchanged to the DAL. A failure is rethrown as a new plain Exception
        /// built only from the inner exception's message, so the original exception type and stack
        /// are not kept.
        /// </summary>
        public IList<NotificationRecipient> SelectNotificationRecipients(NotificationRecipientFinder finder)
        {
            try
            {
                NotificationTemplateDAL dal = new NotificationTemplateDAL();
                return dal.SelectNotificationRecipients(finder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }

        /// <summary>
        /// Inserts through the DAL and returns whatever int the DAL returns.
        /// CreateNotificationRecipientCustomWithBase receives that value when it inserts its copied
        /// recipient. Errors are rewrapped keeping only their message.
        /// </summary>
        public int InsertNotificationRecipent(NotificationRecipient objNotificationRecipent)
        {
            try
            {
                NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
                return oplantillaDAL.InsertNotificationRecipent(objNotificationRecipent);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Physical delete goes straight to the DAL, without the try/catch rewrapping used by the
        /// insert and update methods, so DAL exceptions surface unchanged.
        /// </summary>
        public void DeleteNotificationRecipent(NotificationRecipient objRecipent)
        {
            NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
            oplantillaDAL.DeletePhysicalNotificationRecipent(objRecipent);
        }

        /// <summary>
        /// Logical delete by id, whereas DeleteNotificationRecipent hands the whole object to the
        /// DAL's physical delete.
        /// </summary>
        public void DeleteLogicNotificationRecipent(int idNotificationRecipient)
        {
            NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
            oplantillaDAL.DeleteLogicNotificationRecipent(idNotificationRecipient);
        }

        /// <summary>
        /// Updates a NotificationRecipient row through the DAL, despite the shorter method name.
        /// Errors are rewrapped keeping only their message.
        /// </summary>
        public void UpdateNotification(NotificationRecipient objNotificationRecipent)
        {
            try
            {
                NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
                oplantillaDAL.UpdateNotificationRecipent(objNotificationRecipent);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds a finder for active recipients along two paths. With a milestone, recipients
        /// match its IdMilestoneConfig, and also the supplier-customer when IdSupplierCustomer is
        /// positive. A null, zero or negative value clears that filter, so SendNotifications
        /// passing -1 gets the recipients for the whole configuration. Without a milestone, the
        /// company from li is always set, plus the business event id when one is given. Example: no
        /// milestone and idBusinessEvent 7 gives Active, IdBusinessEvent 7 and li.IdCompany.
        /// </summary>
        public IList<NotificationRecipient> SelectActiveNotificationRecipients(int? idBusinessEvent, Milestone objMilestone, int? idException, int? IdSupplierCustomer  = null)
        {
            NotificationTemplateDAL dal = new NotificationTemplateDAL();
            NotificationRecipientFinder searchFinder = new NotificationRecipientFinder();
            searchFinder.Active = true;
            // The event id filter applies only when no milestone is given; milestone lookups
            // ignore idBusinessEvent.
            if (idBusinessEvent != null && objMilestone == null)
                searchFinder.IdBusinessEvent = idBusinessEvent.Value;

            if (objMilestone != null)
            {
                // Both branches set the same config id. They differ only in whether the
                // supplier-customer filter is kept or explicitly nulled.
                if (IdSupplierCustomer != null && IdSupplierCustomer > 0)
                {
                    searchFinder.IdMilestoneConfig = objMilestone.IdMilestoneConfig;
                    searchFinder.IdSupplierCustomer = IdSupplierCustomer;
                }
                else 
                {
                    searchFinder.IdMilestoneConfig = objMilestone.IdMilestoneConfig;
                    searchFinder.IdSupplierCustomer = null;
                }
                return dal.SelectNotificationRecipients(searchFinder);
            }
            else
            {
                // Company scoping is applied only on the non-milestone path.
                searchFinder.IdCompany = li.IdCompany;
                return dal.SelectNotificationRecipients(searchFinder);
            }
        }

        /// <summary>
        /// Never returns null. When no row matches, a new empty NotificationRecipient comes back,
        /// so a caller must inspect its fields to tell whether the id exists. If the finder yields
        /// several rows, only the first is used.
        /// </summary>
        public NotificationRecipient SelectNotificationRecipientByID(int IdNotificationRecipient)
        {
            NotificationTemplateDAL dal = new NotificationTemplateDAL();
            IList<NotificationRecipient> result = new List<NotificationRecipient>();
            NotificationRecipient resultFinal = new NotificationRecipient();
            result = dal.SelectNotificationRecipients(new NotificationRecipientFinder { IdNotificationRecipient = IdNotificationRecipient });
            
            if (result.Count > 0)
                resultFinal = result[0];
            return resultFinal;
        }

        /// <summary>
        /// Removes the recipients tied to one custom milestone configuration with a single DAL
        /// call.
        /// </summary>
        public void DeleteNotificationRecipientOfConfigCustom(int idMilestoneconfigCustom)
        {
            NotificationTemplateDAL plantillaDAL = new NotificationTemplateDAL();
            plantillaDAL.DeleteNotificationRecipientOfConfigCustom(idMilestoneconfigCustom);
        }

        /// <summary>
        /// Clones a base recipient into a supplier-customer-specific copy. It loads the base
        /// recipient, its template, the template's content rows and its distribution list, and
        /// ensures a custom milestone configuration for the base config and supplier-customer. It
        /// then inserts a child template linked to the base template and copies every content row
        /// onto it. Next it inserts a child distribution list linked to the base list, and finally
        /// inserts the new recipient referencing the new template and list. The base recipient must
        /// have IdMilestoneConfig set, because its Value is read.
        /// </summary>
        public NotificationRecipient CreateNotificationRecipientCustomWithBase(int idNotificationRecipientBase, int idSupplierCustomer)
        {
            NotificationTemplateBLL templateBLL = new NotificationTemplateBLL(li);
            NotificationContentBLL contentBLL = new NotificationContentBLL(li);
            DistributionListBLL distributionListBLL = new DistributionListBLL(li);
            MilestoneConfigCustomBLL configCustomBLL = new MilestoneConfigCustomBLL(li);
            NotificationRecipient recipientBase = new NotificationRecipient();
            NotificationRecipient recipientNew = new NotificationRecipient();
            NotificationTemplate templateBase = new NotificationTemplate();
            NotificationTemplate templateNew = new NotificationTemplate();

            NotificationContent contentTemp = new NotificationContent();
            IList<NotificationContent> contentsBase = new List<NotificationContent>();

            DistributionList distriListBase = new DistributionList();
            DistributionList distriListNew = new DistributionList();
            IList<DistributionItem> distriItemsBase = new List<DistributionItem>();
            DistributionItem item = new DistributionItem();
            DistributionItem itemFinder = new DistributionItem();
            MilestoneConfigCustom configCustom = new MilestoneConfigCustom();

            // -1 means "not inserted yet". The catch block checks for positive values to decide
            // which new rows to remove. recipientId actually holds the new template's id, not a
            // recipient id.
            int recipientId = -1;
            int distriListId = -1;
            try
            {
                // All reads come before the first insert, so a failure among them reaches the
                // catch with both ids still at -1.
                recipientBase = templateBLL.SelectNotificationRecipientByID(idNotificationRecipientBase);
                templateBase = templateBLL.Select(recipientBase.IdNotificationTemplate);
                contentsBase = contentBLL.SelectNotificationContent(recipientBase.IdNotificationTemplate);
                distriListBase = distributionListBLL.Select(recipientBase.IdDistributionList);
                itemFinder.IdDistributionList = distriListBase.IdDistributionList;
                itemFinder.Active = true;
                // The base list's active items are loaded here, before any write; the catch block
                // iterates this same list.
                distriItemsBase = distributionListBLL.SelectItemsByList(itemFinder);

                // The copy is attached to the custom configuration instead of the shared one, so
                // IdMilestoneConfig is cleared and IdMilestoneConfigCustom is set from
                // EnsureMilestoneConfigCustom.
                recipientNew.IdMilestoneConfig = null;
                recipientNew.IdMilestoneConfigCustom = configCustomBLL.EnsureMilestoneConfigCustom(recipientBase.IdMilestoneConfig.Value, idSupplierCustomer);
                recipientNew.Active = recipientBase.Active;
                recipientNew.IdBusinessEvent = recipientBase.IdBusinessEvent;
                recipientNew.IdCause = recipientBase.IdCause;
                recipientNew.IdCauseFactor = recipientBase.IdCauseFactor;
                recipientNew.SendUpdate = recipientBase.SendUpdate;
                recipientNew.SendEmail = recipientBase.SendEmail;
                recipientNew.SendInbox = recipientBase.SendInbox;
                recipientNew.SenderTypeCode = recipientBase.SenderTypeCode;

                // The new template has no code of its own and points back at the base template
                // through IdNotificationTemplateFather. DeleteNotificationTemplateAndDataRelated
                // uses this link to find and remove children.
                templateNew.TemplateCode = null;
                templateNew.ModifiedDate = DateTime.Now;
                templateNew.Active = templateBase.Active;
                templateNew.IdNotificationTemplateFather = templateBase.IdNotificationTemplate;
                // The template must be inserted before the content rows and the recipient, since
                // both need its generated id.
                recipientId = templateBLL.Insert(templateNew);

                recipientNew.IdNotificationTemplate = recipientId;

                // Writes one content row per base content against the new template, keeping
                // culture, subject, body and the active and default flags; only ModifiedDate is
                // refreshed. The same contentTemp object is filled and passed to Insert on every
                // pass.
                foreach (var contentBase in contentsBase)
                {
                    contentTemp.IdNotificationTemplate = recipientId;
                    contentTemp.Culture = contentBase.Culture;
                    contentTemp.Active = contentBase.Active;
                    contentTemp.Subject = contentBase.Subject;
                    contentTemp.Body = contentBase.Body;
                    contentTemp.IsDefault = contentBase.IsDefault;
                    contentTemp.ModifiedDate = DateTime.Now;
                    contentBLL.Insert(contentTemp);
                }

                // The child list has a null name and links to the base list through
                // IdDistributionListParent. The base list's items are not copied in this method.
                distriListNew.Name = null;
                distriListNew.Description = distriListBase.Description;
                distriListNew.Active = distriListBase.Active;
                distriListNew.CreatedBy = distriListBase.CreatedBy;
                distriListNew.IdCompany = distriListBase.IdCompany;
                distriListNew.Type = distriListBase.Type;
                distriListNew.CreatedDate = DateTime.Now;
                distriListNew.IdDistributionListParent = distriListBase.IdDistributionList;
                // distriListId becomes positive here, which tells the catch block to delete the
                // new list.
                distriListId = distributionListBLL.Insert(distriListNew);

                recipientNew.IdDistributionList = distriListId;

                // The recipient is inserted last, after both the template id and the list id it
                // references exist.
                var idInsertedNotificationRecipient = templateBLL.InsertNotificationRecipent(recipientNew);

                // Returns the in-memory recipient; the id returned by the insert is not written
                // back onto it.
                return recipientNew;
            }
            catch (Exception ex)
            {
                // Cleanup runs in dependency order. When the template insert succeeded, its
                // content rows and the template are removed. Then each item id from the base
                // list's active items is deleted, and finally the new list when its insert
                // succeeded. A failure during cleanup is thrown in place of the original error.
                try
                {
                    if (recipientId > 0)
                    {
                        contentBLL.DeleteNotificationContentByTemplate(recipientId);
                        templateBLL.PhysicalDelete(recipientId);
                    }
                    if (distriItemsBase != null)
                    {
                        foreach (var distriItem in distriItemsBase)
                        {
                            distributionListBLL.DeleteItem(distriItem.IdDistributionItem);
                        }
                    }
                    if (distriListId > 0)
                    {
                        distributionListBLL.PhysicalDelete(distriListId);
                    }
                }
                catch (Exception ex2)
                {
                    throw new Exception(ex2.InnerException.Message);
                }
                
                // The original error is rethrown as a new Exception carrying its inner exception's
                // message.
                throw new Exception(ex.InnerException.Message);
            }
        }

        #endregion

        /// <summary>
        /// Logical delete of a single template through the DAL. Unlike
        /// DeleteNotificationTemplateAndDataRelated, it leaves child templates and custom
        /// configurations alone.
        /// </summary>
        public void DeleteLogicNotificationTemplate(int idNotificationTemplate)
        {
            NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
            oplantillaDAL.DeleteLogicNotificationTemplate(idNotificationTemplate);
        }

        /// <summary>
        /// Removes a template together with its customized children in three ordered steps: unlink
        /// the templates matched by the first finder, delete each child template with its related
        /// data, then delete the template itself. For every deleted template, the recipients are
        /// read before the delete, so the first recipient's IdMilestoneConfigCustom is still known
        /// afterwards. That custom configuration is then passed to DeleteCustomizationIfApplies.
        /// </summary>
        public void DeleteNotificationTemplateAndDataRelated(int idNotificationTemplate)
        {
            MilestoneConfigCustomBLL milestoneConfigCustomBLL = new MilestoneConfigCustomBLL(li);
            NotificationTemplateDAL oplantillaDAL = new NotificationTemplateDAL();
            IList<NotificationTemplate> templates = new List<NotificationTemplate>();
            NotificationTemplateFinder templateFinder = new NotificationTemplateFinder();
            IList<NotificationRecipient> recipient = new List<NotificationRecipient>();
            NotificationRecipientFinder recipientFinder = new NotificationRecipientFinder();

            //update data parent
            templateFinder.IdNotificationTemplate = idNotificationTemplate;
            // The finder carries both the template id and the father id. Each matching template
            // gets its father link cleared and is saved back through the inherited Update.
            templateFinder.IdNotificationTemplateFather = idNotificationTemplate;
            templates = Select(templateFinder);
            foreach (var notificationTemplate in templates)
            {
                var template = notificationTemplate;
                template.IdNotificationTemplateFather = null;
                Update(template);
            }

            //delete data children
            templateFinder = new NotificationTemplateFinder();
            // A fresh finder by father id lists the child templates, such as those created by
            // CreateNotificationRecipientCustomWithBase.
            templateFinder.IdNotificationTemplateFather = idNotificationTemplate;
            templates = Select(templateFinder);
            foreach (var notificationTemplate in templates)
            {
                var template = notificationTemplate;
                recipientFinder.IdNotificationTemplate = template.IdNotificationTemplate;
                // Read before the delete, because once the DAL removes the template and its
                // related data, the recipient and its custom-config id can no longer be looked up.
                recipient = oplantillaDAL.SelectNotificationRecipients(recipientFinder);
                oplantillaDAL.DeleteNotificationTemplateAndDataRelated(template.IdNotificationTemplate);
                if (recipient.Count > 0)
                {
                    // Only the first recipient's custom configuration is passed on. A template
                    // whose recipients have no custom configuration needs no further cleanup.
                    if (recipient[0].IdMilestoneConfigCustom != null)
                    {
                        milestoneConfigCustomBLL.DeleteCustomizationIfApplies(recipient[0].IdMilestoneConfigCustom.Value);
                    }
                }
            }

            //delete data father
            recipientFinder.IdNotificationTemplate = idNotificationTemplate;
            // The same finder object is reused, now pointed at the parent template itself.
            recipient = oplantillaDAL.SelectNotificationRecipients(recipientFinder);
            oplantillaDAL.DeleteNotificationTemplateAndDataRelated(idNotificationTemplate);
            if (recipient.Count > 0)
            {
                if (recipient[0].IdMilestoneConfigCustom != null)
                {
                    milestoneConfigCustomBLL.DeleteCustomizationIfApplies(recipient[0].IdMilestoneConfigCustom.Value);
                }
            }
        }

        /// <summary>
        /// Placeholder definitions for one template. SendNotifications uses them when no business
        /// event id is given.
        /// </summary>
        public IList<Replacement> SelectNotificationReplacements(int idNotificationTemplate)
        {
            NotificationTemplateDAL dal = new NotificationTemplateDAL();
            return dal.SelectNotificationReplacements(idNotificationTemplate);
        }

        /// <summary>
        /// Sends a notification to each active recipient. It first resolves the document context
        /// from eventRuntime: the document identifier, the milestone confirmation id, a document
        /// reference for an exact ShipmentCreatedHeader, and the exception and document reference
        /// of a tracked exception. DocumentInfo then comes from the milestone's document reference
        /// or, without a milestone, from the confirmation. For each recipient it compiles the
        /// distribution list's cultures, fills the replacement values and renders subject and body
        /// per culture with fallbacks. It calls SendNotification only when content and a
        /// responsible login exist.
        /// </summary>
        public void SendNotifications(int? idBusinessEvent, Milestone objMilestone, int? idException, BusinessEventRuntime eventRuntime)
        {
            DistributionListBLL distributionListBLL = new DistributionListBLL(li);
            NotificationContentBLL notificationContentBLL = new NotificationContentBLL(li);
            MilestoneBLL milestoneBLL = new MilestoneBLL(li);

            var docReference = new DocumentIdentifier();
            var documentReference = new DocumentReference();
            var docReferenceBLL = new DocumentReferenceBLL(li);

            DocumentInfo documentInfo = null;
            MilestoneConfirmation milestoneConfirmation = null;
            IList<NotificationRecipient> listaObjetivo = new List<NotificationRecipient>();

            #region Obtener IdsPadre

                BusinessEventBLL bussinesEventBLL = new BusinessEventBLL(li);
                List<string> lstIdsPadre = new List<string>();
                int? idMilestoneConfirmation = null;
                // 0 means no document reference was resolved. It reaches SendNotification whenever
                // the milestone does not supply a positive one.
                int idDocumentReference = 0;

                // Without an event runtime, idMilestoneConfirmation stays null and only the
                // milestone can supply document information.
                if (eventRuntime != null)
                {
                    docReference = eventRuntime.GetDocumentIdentifier();
                    idMilestoneConfirmation = eventRuntime.GetIdMilestoneConfirmation();

                    // Exact runtime type check: a subclass of ShipmentCreatedHeader does not
                    // match. The throwaway instance exists only to obtain the Type.
                    if (eventRuntime.GetType() == new ShipmentCreatedHeader().GetType())
                    {
                        // The header event obtains its document reference through EnsureReference,
                        // so that reference's id is used for the send.
                        documentReference = docReferenceBLL.EnsureReference(docReference);
                        idDocumentReference = documentReference.IdDocumentReference;
                    }

                    if (eventRuntime.GetExceptionTrack() != null)
                    {
                        // An exception id of zero or less is treated as no exception.
                        if (eventRuntime.GetExceptionTrack().IdException > 0)
                        {
                            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                            ExceptionTrackFinder newFinderEx = new ExceptionTrackFinder
                            {
                                IdException = eventRuntime.GetExceptionTrack().IdException,
                                IdExceptionDispute = eventRuntime.GetExceptionTrack().IdExceptionDispute,
                                Compania = li.IdCompany,
                                Culture = li.Culture
                            };

                            var ExceptionsLastDates = exceptionTrackBLL.SelectExceptionDispute(newFinderEx);

                            // Only the first dispute row supplies the document reference. An empty
                            // result leaves idDocumentReference as it was.
                            if (ExceptionsLastDates.Count > 0)
                            {
                                idDocumentReference = ExceptionsLastDates[0].IdDocumentReference;
                            }

                            // The tracked exception replaces the idException passed by the caller.
                            // That changes both the exception placeholders below and the id handed
                            // to SendNotification.
                            idException = eventRuntime.GetExceptionTrack().IdException;
                        }
                    }
                }

                if (objMilestone != null)
                    documentInfo = new DocumentReferenceBLL(li).GetInformation(objMilestone.IdDocumentReference);
                else
                {
                    // -1 is passed when no confirmation id is known. documentInfo is filled only
                    // if a confirmation comes back.
                    milestoneConfirmation = new MilestoneConfirmationBLL(li).SelectConfirmationByID(idMilestoneConfirmation.HasValue ? idMilestoneConfirmation.Value : -1);
                    if (milestoneConfirmation != null)
                        documentInfo = new DocumentReferenceBLL(li).GetInformation(milestoneConfirmation.IdDocumentReference);
                }

            #endregion

                // When document info exists, its first supplier-customer narrows the milestone
                // recipients. An empty list passes -1, which SelectActiveNotificationRecipients
                // treats like no supplier-customer.
                if (documentInfo != null)
                    listaObjetivo = SelectActiveNotificationRecipients(idBusinessEvent != null ? idBusinessEvent.Value : idBusinessEvent, objMilestone, idException, documentInfo.LstSupplierCustomer.Count > 0 ? documentInfo.LstSupplierCustomer[0] : -1);
                else
                    listaObjetivo = SelectActiveNotificationRecipients(idBusinessEvent != null ? idBusinessEvent.Value : idBusinessEvent, objMilestone, idException);

                foreach (NotificationRecipient recipient in listaObjetivo)
                {
                    NotificationCompiled notificationCompiled = new NotificationCompiled();
                    // The distribution list decides which cultures and addresses this notification
                    // carries; the content loop below iterates exactly those cultures.
                    distributionListBLL.CompileEmailCultureByList(recipient.IdDistributionList, notificationCompiled, eventRuntime);

                    IList<Replacement> replacements = new List<Replacement>();
                    // Placeholder definitions come from the business event when one is given,
                    // otherwise from the recipient's own template.
                    if (idBusinessEvent != null)
                    {
                        BusinessEventFinder finder = new BusinessEventFinder { IdBusinessEvent = idBusinessEvent.Value };
                        replacements = bussinesEventBLL.GetBusinessEventReplacements(finder);
                    }
                    else
                    {
                        replacements = SelectNotificationReplacements(recipient.IdNotificationTemplate);
                    }
                    ReplacementValues parameters = new ReplacementValues(replacements);

                    // Exception placeholders are resolved only for a positive exception id. The
                    // cause and causative-actor descriptions are set to null when the track has no
                    // cause or no factor actor. A cause lookup that returns null leaves the cause
                    // value unchanged.
                    if (idException != null && idException > 0)
                    {
                        ExceptionTrackBLL exc = new ExceptionTrackBLL(li);
                        ExceptionTrack track = exc.SelectExceptionByID(new ExceptionTrackFinder() { IdException = idException.Value });
                        if (track != null)
                        {
                            if (track.IdCausa > 0)
                            {
                                CausaBLL er = new CausaBLL(li);
                                Causa cause = new Causa();
                                Causa causalFind = new Causa {IdCausa = track.IdCausa};
                                cause = er.SelectCausaLng(causalFind);
                                if (cause != null)
                                    parameters.ExceptionCause = cause.Description;
                            }
                            else 
                            {
                                parameters.ExceptionCause = null;
                            }
                            if (track.IdFactorActor > 0)
                            {
                                DynamicActorsBLL actor = new DynamicActorsBLL(li);
                                IList<DynamicActors> newRes = new List<DynamicActors>();
                                // Actor descriptions are read in the login culture, and only the
                                // first match is used.
                                newRes = actor.Select(new DynamicActorsFinder { IdDynamicActor = track.IdFactorActor,Culture=li.Culture });
                                if (newRes.Count > 0)
                                    parameters.ExceptionCausative = newRes[0].Description;
                            }
                            else 
                            {
                                parameters.ExceptionCausative = null;
                            }
                        }
                    }

                    if (eventRuntime != null)
                    {
                        // The event runtime writes its own values after the exception values have
                        // been set.
                        eventRuntime.FillReplacements(parameters, replacements);
                    }

                    string notificationBodyEs = string.Empty;
                    string notificationBodyEn = string.Empty;
                    var usBll = new UserBLL(li);
                    var usuario = new User();
                    // The sender email is the current login's user email, looked up again for each
                    // recipient.
                    usuario = usBll.Select(li.Login);
                    string senderEmail = usuario.Email;

                    // Bell texts apply only with a business event: the first text feeds the Es
                    // body and the second the En body, both replaced in the login culture. If the
                    // first text lacks the #UserName# placeholder, both bodies are prefixed with
                    // the user's name in bold.
                    if (idBusinessEvent != null)
                    {
                        var notText = new NotificationBellActionTextBLL();
                        List<string> texts = notText.GetBellNotifcationItemText(idBusinessEvent);

                        if (texts.Count > 0)
                        {
                            bool contains = texts[0].Contains("#UserName#");
                            notificationBodyEs = parameters.Replace(texts[0], li.Culture);
                            notificationBodyEn = parameters.Replace(texts[1], li.Culture);

                            if (!contains)
                            {
                                notificationBodyEs = "<b>" + usuario.Name + "</b> " + notificationBodyEs;
                                notificationBodyEn = "<b>" + usuario.Name + "</b> " + notificationBodyEn;
                            }
                        }
                    }
                    // Renders replacements that carry HTML. For each replacement with HTMLCode,
                    // every known placeholder that occurs in that HTML and has a value causes the
                    // HTML to be rendered through Replace and stored as the replacement's value. A
                    // match on the replacement's own placeholder always refreshes it; a match on
                    // any other placeholder only fills it when it has no value yet. Example: for
                    // replacement #A# whose HTML contains #B#, with #B# set and #A# unset, #A#
                    // receives the rendered HTML.
                    var temp = new List<string>(parameters.GetReplacements());
                    string value = string.Empty;


                    if (temp.Count > 0)
                    {
                        foreach (var replacement in replacements)
                        {
                            if (replacement.HTMLCode != null)
                            {
                                foreach (var val in temp)
                                {
                                    if (replacement.HTMLCode.Contains(val))
                                    {
                                        if (parameters.GetValue(val) != null)
                                        {
                                            if (replacement.Placeholder.Equals(val))
                                            {
                                                value = parameters.Replace(replacement.HTMLCode, li.Culture);
                                                parameters.Set(replacement, value);
                                            }
                                            else
                                            {
                                                if (parameters.GetValue(replacement.Placeholder) == null)
                                                {
                                                    value = parameters.Replace(replacement.HTMLCode, li.Culture);
                                                    parameters.Set(replacement, value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Each culture from the distribution list gets the template content in that
                    // culture, rendered in that culture. Missing or inactive content leaves that
                    // culture without subject and body.
                    foreach (string culture in notificationCompiled.GetCultures())
                    {
                        string cultureNot = culture;
                        NotificationContent detail = notificationContentBLL.SelectNotificationContent(recipient.IdNotificationTemplate, cultureNot);
                        if (detail != null && detail.Active)
                        {
                            string subject = parameters.Replace(detail.Subject, cultureNot);
                            string body = parameters.Replace(detail.Body, cultureNot);

                            notificationCompiled.SetSubject(cultureNot, subject);
                            notificationCompiled.SetBody(cultureNot, body);
                        }
                    }
                    // Fallback when no culture produced content. The template content in the login
                    // culture is used, but rendered and stored under LoginInfo.DefaultCulture.
                    // Without an active one, the template's default content is used under its own
                    // culture.
                    if (notificationCompiled.IsEmptyContent())
                    {
                        NotificationContent detail = notificationContentBLL.SelectNotificationContent(recipient.IdNotificationTemplate, li.Culture);

                        string cultureNot = LoginInfo.DefaultCulture;
                        if (detail != null && detail.Active)
                        {
                            string subject = parameters.Replace(detail.Subject, cultureNot);
                            string body = parameters.Replace(detail.Body, cultureNot);

                            notificationCompiled.SetSubject(cultureNot, subject);
                            notificationCompiled.SetBody(cultureNot, body);
                        }
                        else
                        {
                            detail = notificationContentBLL.SelectDefaultNotificationContent(recipient.IdNotificationTemplate);

                            string subject = parameters.Replace(detail.Subject, detail.Culture);
                            string body = parameters.Replace(detail.Body, detail.Culture);

                            notificationCompiled.SetSubject(detail.Culture, subject);
                            notificationCompiled.SetBody(detail.Culture, body);
                        }

                    }
                    // The responsible login is the event's responsible when the event gives one,
                    // otherwise the current login. With neither, the notification is skipped.
                    string p_Responsible = string.Empty;
                    if (eventRuntime != null && eventRuntime.GetResponsible() != null)
                        p_Responsible = eventRuntime.GetResponsible();
                    else if (li.Login != null)
                                p_Responsible = li.Login;

                    // Sending needs both rendered content and a responsible login. A milestone's
                    // own IdException takes precedence over idException, and a positive milestone
                    // document reference over the one resolved earlier.
                    if(!notificationCompiled.IsEmptyContent() )
                        if (p_Responsible != string.Empty)
                            {
                                if (objMilestone != null && objMilestone.IdException != null)
                                        SendNotification(recipient.IdNotificationRecipient, notificationCompiled, objMilestone.IdException, p_Responsible, objMilestone != null && objMilestone.IdDocumentReference > 0 ? objMilestone.IdDocumentReference : idDocumentReference, eventRuntime, notificationBodyEs, notificationBodyEn, senderEmail);
                                else
                                    SendNotification(recipient.IdNotificationRecipient, notificationCompiled, idException, p_Responsible, objMilestone != null && objMilestone.IdDocumentReference > 0 ? objMilestone.IdDocumentReference : idDocumentReference, eventRuntime, notificationBodyEs, notificationBodyEn, senderEmail);
                            }
                } //end foreach recipients

        }

        /// <summary>
        /// Turns compiled content into one or more sends. It loads the document reference and its
        /// info, reloads the recipient for its send flags, and builds a NotificationInfo for the
        /// responsible login and entity user. With ALLOW_SEVERAL_TEMPLATES_AND_TRANSLATIONS
        /// enabled, each culture goes to its own addresses and any remaining addresses get the
        /// default content. Otherwise one message with the default content goes to all addresses.
        /// </summary>
        public void SendNotification(int idNotificationRecipient, NotificationCompiled content, int? idException, string p_Responsible, int idDocumentReference, BusinessEventRuntime eventRuntime, string notificationBodyEs, string notificationBodyEn,string senderEmail)
        {
            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            DocumentReference doc = documentReferenceBLL.GetReference(idDocumentReference);
            DocumentInfo info = doc.DocumentInfo;
            NotificationRecipient recipient = SelectNotificationRecipientByID(idNotificationRecipient); 

            SessionInfo session = SessionInfo.Current;
            string user = li.Login;
            int idEntityUser = session.IdEntityUser;

            var settingBLL = new SettingsBLL(li);
            // An entity user of zero or less marks a call without an interactive session user.
            // Only then are the automatic-trigger settings read, and only when the feature is
            // enabled do they replace idEntityUser and p_Responsible.
            if (session.IdEntityUser <= 0)
            {
                //identificar si la accion es automatica (importacion, webservice)
                var automaticetActiveSetting = settingBLL.SelectColumnValueFromSettinsByColumnNameBool("AutomaticEventTriggerEnabled").BoolResult;
                if (automaticetActiveSetting)
                {
                    idEntityUser =
                        settingBLL.SelectColumnValueFromSettinsByColumnNameInt("IdEntityAutomaticEventTrigger").IntResult;
                    p_Responsible =
                        settingBLL.SelectColumnValueFromSettinsByColumnNameString("UserAutomaticEventTrigger").StringResult;
                }
            }

            // idEntityUser goes in as the entity filter of the user lookup. That lookup throws
            // when no user matches and returns null when several do.
            NotificationInfo notInfo = CreateNotificationInfoFor(p_Responsible, idEntityUser);
            var appSettingsBLl = new AppSettingsBLL(li);

            //Si envia el mensaje por el sistema se quita el correo
            if (recipient.SenderType == NotificationSenderType.System)
            {
                notInfo.HideEmail = true;
            }

            // The update, email and inbox channel flags come from the stored recipient
            // configuration, not from the caller.
            notInfo.SendUpdate = (recipient.SendUpdate);
            notInfo.SendEmail = (recipient.SendEmail);
            notInfo.SendInbox = (recipient.SendInbox);

            notInfo.DocumentType = info.DocumentType;
            // Document type TRH is reported as TRA; every other type passes through unchanged.
            if (Convert.ToString(notInfo.DocumentType) == "TRH")
            {
                notInfo.DocumentType = "TRA";
            }
            notInfo.IdDocument = info.IdDocument;
            notInfo.IdException = idException;
            // Any non-null exception id makes this an Exception notification, otherwise an Action.
            // The exception's tracking GUID is attached below.
            notInfo.NotificationType = idException != null ? NotificationInfoType.Exception : NotificationInfoType.Action;
            if (idException != null)
            {
                ExceptionTrack track = new ExceptionTrack();
                ExceptionTrackBLL td = new ExceptionTrackBLL(li);
                track = td.SelectExceptionGUID(int.Parse(idException.ToString()));
                notInfo.GUID = track.GUIDString;
            }
            notInfo.SenderEmail = senderEmail;
            notInfo.NotificationBodyEs = notificationBodyEs;
            notInfo.NotificationBodyEn = notificationBodyEn;

            // Multi-culture mode. sentEmails collects every address already added to a send, and
            // RecipientEmailsText is cleared after each send. Cultures with an empty subject are
            // skipped. Example: with address a under es, b under en, and c under a culture with no
            // subject, es and en are sent separately. sentEmails then holds 2 of 3, so c receives
            // the default subject and body in a final send.
            if (appSettingsBLl.GetValueBool("ALLOW_SEVERAL_TEMPLATES_AND_TRANSLATIONS"))
            {
                var sentEmails = new List<string>();
                foreach (String notificationCulture in content.GetCultures())
                {
                    string culture = notificationCulture;
                    notInfo.Subject = content.GetSubject(culture);
                    notInfo.Body = NotificationData.GenerateNotificationDocument(notInfo.Subject, content.GetBody(culture));


                    if (!string.IsNullOrEmpty(notInfo.Subject))
                    {
                        IList<string> recipientEmails = content.GetEmails(notificationCulture);
                        foreach (var recipientEmail in recipientEmails)
                        {
                            var rec = recipientEmail;
                            notInfo.AddRecipientEmail(rec);
                            sentEmails.Add(rec);
                        }
                        if (sentEmails.Count > 0)
                        {
                            notInfo.Send();
                            notInfo.RecipientEmailsText = null;
                        }
                    }
                }

                if (sentEmails.Count != content.GetEmails().Count)
                {
                    notInfo.Subject = content.GetDefaultSubject();
                    notInfo.Body = NotificationData.GenerateNotificationDocument(notInfo.Subject, content.GetDefaultBody());

                    foreach (var email in content.GetEmails())
                    {
                        var mail = email;
                        if (!sentEmails.Contains(mail))
                        {
                            notInfo.AddRecipientEmail(mail);
                        }
                    }
                    notInfo.Send();
                    notInfo.RecipientEmailsText = null;
                }


            }
            else
            {
                // Single-send mode sends the default subject and body to every address, and also
                // fills the parent document ids and the shipment-header flag, which the
                // multi-culture branch does not set.
                notInfo.Subject = content.GetDefaultSubject();
                notInfo.Body = NotificationData.GenerateNotificationDocument(notInfo.Subject, content.GetDefaultBody());

                foreach (var email in content.GetEmails())
                {
                    var mail = email;
                    notInfo.AddRecipientEmail(mail);
                }

                notInfo.IdsPadre = ObtenerDocumentoPadre(notInfo.IdDocument, notInfo, doc, eventRuntime);

                // The null-conditional makes the comparison false when there is no event runtime,
                // so IsShipmentHeader becomes false.
                if (eventRuntime?.GetType() == new ShipmentCreatedHeader().GetType())
                {
                    notInfo.IsShipmentHeader = true;
                }
                else
                {
                    notInfo.IsShipmentHeader = false;
                }

                notInfo.Send();
            }
        }

        /// <summary>
        /// Grid of milestone notification configuration seen from the recipient side. It filters by
        /// company, optional supplier-customer, direction, identifier, recipient type, culture and
        /// the pending flag. The catch uses throw; which keeps the original stack.
        /// </summary>
        public IList<GridMilestoneConfigNotification> GetMilestoneConfigNotificationsByRecipient(int idCompany, int? idSupplierCustomer, Boolean inbound, String identifier, String recipientTypeString, string culture, bool getPending)
        {
            try
            {
                IList<GridMilestoneConfigNotification> results = null;
                GridMilestoneConfigNotificationFinder finder = new GridMilestoneConfigNotificationFinder
                {
                    IdCompany = idCompany,
                    IdSupplierCustomer = idSupplierCustomer,
                    Inbound = inbound,
                    Identifier = identifier,
                    RecipientTypeString = recipientTypeString,
                    Culture = culture,
                    GetPending = getPending
                };
                NotificationTemplateDAL dal = new NotificationTemplateDAL();
                results = dal.GetMilestoneConfigNotificationsByRecipient(finder);
                return results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Responsible-side counterpart: the same finder fields except RecipientTypeString, plus an
        /// optional Active filter.
        /// </summary>
        public IList<GridMilestoneConfigNotification> GetMilestoneConfigNotificationsByResponsible(int idCompany, int? idSupplierCustomer, Boolean inbound, String identifier, string culture, bool getPending, bool? active)
        {
            try
            {
                IList<GridMilestoneConfigNotification> results = null;
                GridMilestoneConfigNotificationFinder finder = new GridMilestoneConfigNotificationFinder
                {
                    IdCompany = idCompany,
                    IdSupplierCustomer = idSupplierCustomer,
                    Inbound = inbound,
                    Identifier = identifier,
                    Culture = culture,
                    GetPending =getPending,
                    Active = active
                };
                NotificationTemplateDAL dal = new NotificationTemplateDAL();
                results = dal.GetMilestoneConfigNotificationsByResponsible(finder);
                return results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Static, so it builds its own empty LoginInfo instead of using li. It looks up users by
        /// login within the given entity. No match throws with the UserNotExist resource text and
        /// the login appended. Exactly one match yields a NotificationInfo with the site address
        /// and a manager id, and more than one returns null. The manager is the company's parent
        /// entity, or the user's own company when the parent is -1.
        /// </summary>
        public static NotificationInfo CreateNotificationInfoFor(string login, int idCompany)
        {
            LoginInfo li = new LoginInfo();
            UserBLL a_user = new UserBLL(li);
            EntidadBLL a_Company = new EntidadBLL(li);
            UserFinder finder = new UserFinder();
            finder.Login = login;
            finder.IdEntidad = idCompany;
            var users = a_user.Select(finder);
            if (users.Count > 0)
            {
                if (users.Count == 1)
                {
                    var company = a_Company.Select(users[0].IdCompany);
                    var idManager = company.IdEntidadP;
                    if (idManager == -1)
                    {
                        idManager = users[0].IdCompany;
                    }
                    return new NotificationInfo(login, users[0].IdCompany, ApplicationSettings.SiteAddress, idManager);
                }
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.UserNotExist + " (" + login + ")");
            }
            return null;
        }

        /// <summary>
        /// Collects parent document ids as strings for NotificationInfo.IdsPadre and may switch
        /// nInfo.DocumentType to TRA. Invoices (PIN, SEI) map to their linked shipments, or to
        /// themselves when none are linked. Port entries map to their shipment or to themselves.
        /// For every other document type the result depends on the exact runtime type of
        /// eventRuntime: listed events delegate to AddIdsPadreShipment, while a null runtime or an
        /// unlisted type returns an empty list.
        /// </summary>
        public List<string> ObtenerDocumentoPadre(int? idDocument, NotificationInfo nInfo, DocumentReference objDocRef, BusinessEventRuntime eventRuntime)
        {
            List<string> lstIdsPadre = new List<string>();

            // DocumentType is compared through ToString, so these codes must match the member
            // names exactly.
            if (objDocRef.DocumentType.ToString() == "PIN" || objDocRef.DocumentType.ToString() == "SEI")  //Invoice - //Fiscal Invoice
            {
                var invShipmentTrafficoBll = new InvoiceXShipmentTraficoBLL(li);
                // An invoice without a positive document id adds nothing and keeps its document
                // type.
                if (objDocRef.IdDocument != null && objDocRef.IdDocument > 0)
                {
                    IList<InvoiceXShipmentTrafico> listaTrafico = invShipmentTrafficoBll.ObtenerTraficoPadre(objDocRef.IdDocument ?? -1);

                    // Each linked shipment id is added. An invoice with no linked shipment is
                    // listed under its own id.
                    if (listaTrafico.Count > 0)
                    {
                        foreach (var item in listaTrafico)
                        {
                            lstIdsPadre.Add(item.IdShipmentTrafico.ToString());
                        }
                    }
                    else
                        lstIdsPadre.Add(objDocRef.IdDocument.ToString() ?? "-1");

                    nInfo.DocumentType = Brimelor.Shared.Enums.DocumentGeneralType.TRA;
                }
            }
            else if (objDocRef.DocumentType.ToString() == "POE") //Port Entry
            {
                var objPBLL = new PortEntryBLL(li);
                if (objDocRef.IdDocument != null && objDocRef.IdDocument > 0)
                {
                    var p = objPBLL.SelectPortEntryById(objDocRef.IdDocument ?? -1);
                    // A port entry with a positive shipment id points to that shipment, otherwise
                    // to itself.
                    if (p.IdShipmentTrafico != null && p.IdShipmentTrafico > 0)
                        lstIdsPadre.Add(p.IdShipmentTrafico.ToString());
                    else
                        lstIdsPadre.Add(p.IdPortEntry.ToString());
                }
                // Unlike the invoice branch, TRA is set for port entries even when no id was
                // added.
                nInfo.DocumentType = Brimelor.Shared.Enums.DocumentGeneralType.TRA;
            }
            else if (eventRuntime == null) { } // a milestone's own notification (BusinessEventBLL.TriggerNotifications(Milestone)) comes from no event
            else if (eventRuntime.GetType() == new SupplyTrack.Events.ShipmentModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SupplyTrack.Events.PEPOCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SupplyTrack.Events.PEPOModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SupplyTrack.Events.EquipmentAdded().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new EquipmentModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new InvoiceAddedToShipment().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new POPDCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new POPDModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PDDFCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SupplyTrack.Events.EIRAdded().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new EIRModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new GoodsReceived().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ReceivedModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SIAdded().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PDADespachoCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PDADespachoModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentCreatedHeader().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SupplyTrack.Events.ShipmentStatusPending().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusInTransitPO().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusInPOS().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusInTransitPDA().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusInPDA().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusInDispatchProcess().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusPartiallyDispatched().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusCompletelyDispatched().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusPartiallyDelivered().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new ShipmentStatusShipmentsDelivered().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PortEntryCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PortEntryModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PortEntryHazmat().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PortEntryDamaged().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchaseInvoiceClosed().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchaseInvoiceAuthorized().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchasetransitInvoiceClosed().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchasetransitInvoiceAuthorized().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchaseFiscalInvoiceClosed().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new PurchaseFiscalInvoiceAuthorized().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SalesInvoiceClosed().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new SalesInvoiceAuthorized().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new CargoOrderCreated().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new CargoOrderModified().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new CargoOrderClosed().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }
            else if (eventRuntime.GetType() == new CargoOrderDifCityFreight().GetType())
            {
                AddIdsPadreShipment(eventRuntime, lstIdsPadre, nInfo);
            }


            return lstIdsPadre;
        }

        /// <summary>
        /// Adds parent shipment ids for an event. A positive IdShipmentTrafico in the event's
        /// document identifier is added when not already listed and sets the type to TRA. Without
        /// one, only the four cargo-order event types fall back to a database lookup.
        /// </summary>
        public void AddIdsPadreShipment(BusinessEventRuntime eventRuntime, List<string> ids, NotificationInfo nInfo)
        {
            #region Trafico
            if (eventRuntime.GetDocumentIdentifier().IdShipmentTrafico != null && eventRuntime.GetDocumentIdentifier().IdShipmentTrafico > 0)
            {
                if (!ids.Contains(eventRuntime.GetDocumentIdentifier().IdShipmentTrafico.ToString()))
                {
                    ids.Add(eventRuntime.GetDocumentIdentifier().IdShipmentTrafico.ToString());
                    nInfo.DocumentType = Brimelor.Shared.Enums.DocumentGeneralType.TRA;
                }
            }
            else
            {
                #region Cargo Order
                // Same exact-type check as in ObtenerDocumentoPadre. Any other event without a
                // shipment id adds nothing.
                if (eventRuntime.GetType() == new SupplyTrack.Events.CargoOrderModified().GetType() || eventRuntime.GetType() == new CargoOrderClosed().GetType()
                        || eventRuntime.GetType() == new CargoOrderDifCityFreight().GetType() || eventRuntime.GetType() == new CargoOrderCreated().GetType())
                {
                    if (eventRuntime.GetDocumentIdentifier().IdCargoOrder != null && eventRuntime.GetDocumentIdentifier().IdCargoOrder > 0)
                    {
                        SqlParameter[] objParam = new SqlParameter[1];
                        objParam[0] = new SqlParameter("@IdCargoOrder", SqlDbType.Int);
                        objParam[0].Value = eventRuntime.GetDocumentIdentifier().IdCargoOrder;
                        DataSet ds;

                        try
                        {
                            // Walks from the cargo order through its details to port entry
                            // details, port entries and shipments, returning each distinct
                            // shipment id. The cargo order id is passed as the @IdCargoOrder
                            // parameter rather than joined into the SQL text.
                            ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, @"SELECT DISTINCT ST.IdShipmentTrafico FROM ST_CargoOrder CO
									INNER JOIN ST_CargoOrderDetail COD ON CO.IdCargoOrder = COD.IdCargoOrder
									INNER JOIN ST_PortEntryDetail POED ON COD.IdPortEntryDetail = POED.IdPortEntryDetail
									INNER JOIN ST_PortEntry POE ON POE.IdPortEntry = POED.IdPortEntry
									INNER JOIN ST_ShipmentTrafico ST ON ST.IdShipmentTrafico = POE.IdShipmentTrafico 
									WHERE CO.IdCargoOrder = @IdCargoOrder", objParam);

                            // Only the first result table is read. Each positive shipment id is
                            // appended as a string and switches the type to TRA.
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    if (dr["IdShipmentTrafico"] != null && Convert.ToInt32(dr["IdShipmentTrafico"]) > 0)
                                    {
                                        if (!ids.Contains(dr["IdShipmentTrafico"]))
                                        {
                                            ids.Add(dr["IdShipmentTrafico"].ToString());
                                            nInfo.DocumentType = Brimelor.Shared.Enums.DocumentGeneralType.TRA;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
                #endregion
            }
            #endregion
        }

    }
}
