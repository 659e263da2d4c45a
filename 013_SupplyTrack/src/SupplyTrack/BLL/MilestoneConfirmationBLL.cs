/*
 * Handles milestone confirmations, each tied to one milestone configuration and one document
 * reference: it creates or reuses them, confirms or rejects them, builds landing-page links for
 * them and processes pending reminders. Confirm first runs AuthorizeDocument, which may send
 * release events for the related purchase order through SendReleaseEvent. It then marks the
 * confirmation confirmed, creates a milestone for the same configuration and, when asked, resolves
 * linked exceptions through a web service. Reject marks the confirmation rejected and creates a
 * milestone from the first configuration that RelativeConfigurations returns. Methods create their
 * own DAL and BLL helpers per call, so nothing is cached between calls in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using System.Configuration;
using SupplyTrack.Enums;
using IBatisNet.DataMapper.Exceptions;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for MilestoneConfirmationBLL
    /// </summary>
    public class MilestoneConfirmationBLL : GenericBLL<MilestoneConfirmation, MilestoneConfirmationDAL, Int32, MilestoneConfirmationFinder>
    {
        /// <summary>
        /// Landing-page URL template filled by GenerateLink: {0} site, {1} ecosystem, {2} company
        /// id, {3} milestone description, {4} document number.
        /// </summary>
        private const string URL_CONFIRMATION = "{0}/Ecosystem/{1}/LandingPage?IdCompany={2}&Milestone={3}&Document={4}";

        /// <summary>
        /// Passes the login info to the generic base; the helper BLLs created below are built from
        /// the inherited li.
        /// </summary>
        public MilestoneConfirmationBLL(LoginInfo loginInfo):base(loginInfo)
        { }
        
        /// <summary>
        /// Checks if a confirmation already exists for a given MilestoneConfig and idDocumentReference.
        /// </summary>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="idDocumentReference"></param>
        /// <returns>True if there is already a Confirmation and false if there isnt</returns>
        public bool ConfirmationAlreadyExists(int idMilestoneConfig, int idDocumentReference) 
        {
            // Existing confirmations are matched on both ids together, so the same configuration
            // on another document does not count.
            MilestoneConfirmationFinder finder = new MilestoneConfirmationFinder
            {
                IdMilestoneConfig = idMilestoneConfig,
                IdDocumentReference = idDocumentReference
            };
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            // Uses the inherited Select with the finder, so the answer is true for one or more
            // matching rows and false for none.
            IList<MilestoneConfirmation> milestoneConfirmation = Select(finder);
            if (milestoneConfirmation.Count>0) 
            {
                return true;
            }
            else 
            {
                return false;
            }

        }

        /// <summary>
        /// search milestone confirmation with same idMilestoneConfig and idReferenceDocument. if there isn't an object, creates a new milestone
        /// </summary>
        /// <param name="objMilestoneConfig"></param>
        /// <param name="objDocumentReference"></param>
        public MilestoneConfirmation CreateConfirmation(MilestoneConfig objMilestoneConfig, DocumentReference objDocumentReference, bool sendNotification=true)
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            int idMilestoneConfirmation = 0;

            // Ensures at most one confirmation per configuration and document pair is inserted
            // here: an existing one is reused instead of adding a second.
            bool confirmationExist = ConfirmationAlreadyExists(objMilestoneConfig.IdMilestoneConfig.Value,objDocumentReference.IdDocumentReference);
            if (confirmationExist)
            {
                MilestoneConfirmationFinder finder = new MilestoneConfirmationFinder
                {
                    IdMilestoneConfig = objMilestoneConfig.IdMilestoneConfig.Value,
                    IdDocumentReference = objDocumentReference.IdDocumentReference
                };
                // When several rows match, only the first one returned is used.
                IList<MilestoneConfirmation> SelectConfirmation = dal.SearchMilestonesConfirmations(finder);
                if (SelectConfirmation.Count > 0)
                {
                    idMilestoneConfirmation = SelectConfirmation[0].IdMilestoneConfirmation;
                }
            }
            else 
            {
                // New confirmations start active and Pending. The status is stored as the enum
                // name string.
                MilestoneConfirmationFinder objFinder = new MilestoneConfirmationFinder
                {
                   Active = true,
                   IdDocumentReference = objDocumentReference.IdDocumentReference,
                   IdMilestoneConfig = objMilestoneConfig.IdMilestoneConfig.Value,
                   StatusString = MilestoneConfirmationStatus.Pending.ToString()
                };
                // InsertConfirmation returns the new key, which is used below to read back the
                // full stored row.
                idMilestoneConfirmation = dal.InsertConfirmation(objFinder);
            }

            // Both branches end here, so the caller always receives the record as read from the
            // database, not the finder values.
            MilestoneConfirmation confirmation = dal.SelectConfirmationByID(idMilestoneConfirmation);
            // With sendNotification false, the confirmation is created or reused without building
            // the Confirmation event object.
            if (sendNotification)
            {
                // send notification
                using (Confirmation evt = new Confirmation())
                {
                    // The event object is given only the confirmation id and is disposed at the
                    // end of the using block. Any sending happens inside that class.
                    evt.IdMilestoneConfirmation = confirmation.IdMilestoneConfirmation;
                }
            }
            return confirmation;
        }

        /// <summary>
        /// Change all "%x%" to they actual value in parameters order
        /// </summary>
        /// <param name="Output"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        private static string ReplaceParams(string Output, string[,] Params)
        {
            // Params is a two-column table of placeholder and value. Length counts every cell, so
            // Length/2 is the row count: for {{"%a%","1"},{"%b%","2"}} Length is 4 and the loop
            // runs twice.
            if (Params.Length > 0)
            {
                for (int i = 0; i < Params.Length/2; ++i)
                {
                    // Each placeholder is replaced everywhere it occurs, in row order, so a value
                    // that itself contains a later placeholder would be replaced again.
                    Output = Output.Replace(Params[i, 0].ToString(), Params[i, 1].ToString() ?? string.Empty);
                }
            }
            char[] charsToTrim = { ' ' };
            // Only trailing spaces are removed. Leading spaces and other whitespace stay.
            Output = Output.TrimEnd(charsToTrim);
            return Output;
        }

        /// <summary>
        /// Rejects a confirmation and generates a milestone
        /// </summary>
        /// <param name="objMilestoneConfirmation"></param>
        public MilestoneConfirmationResponse Reject(MilestoneConfirmation objMilestoneConfirmation, int? idReason)
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            MilestoneConfigBLL bllConfig = new MilestoneConfigBLL(li);
            DocumentReferenceBLL bllReference = new DocumentReferenceBLL(li);
            MilestoneBLL bllMilestone = new MilestoneBLL(li);
            MilestoneConfirmationResponse Response = new MilestoneConfirmationResponse();
            
            //Mark object as REJECTED and update
            objMilestoneConfirmation.Status = MilestoneConfirmationStatus.Rejected;
            objMilestoneConfirmation.StatusString = MilestoneConfirmationStatus.Rejected.ToString();
            // The rejection reason is optional and is stored as given, null included.
            objMilestoneConfirmation.IdCause = idReason;
            // The rejected status is saved before any milestone creation, so it stays rejected
            // even if creation fails below.
            dal.UpdateConfirmationByID(objMilestoneConfirmation);
            
            //Search the configuration to get the next milestone
            MilestoneConfig ConfigurationOf_This_MilestoneConfirmation = bllConfig.SelectMilestoneConfigActive(
                objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture, true);
            if (ConfigurationOf_This_MilestoneConfirmation != null)
            {
                // The arguments true and 0 are passed as given. Only the first configuration in
                // the returned list is used for the new milestone.
                IList<MilestoneConfig> LstNextConfiguration = bllConfig.RelativeConfigurations(
                    ConfigurationOf_This_MilestoneConfirmation, true, 0);
                // If there is no related configuration, no milestone is created and the response
                // keeps its default values.
                if (LstNextConfiguration.Count > 0)
                {
                    DocumentReference ParentDocumentReference = bllReference.GetReference(objMilestoneConfirmation.IdDocumentReference);
                    if (ParentDocumentReference != null)
                    {
                        try
                        {
                            // The new milestone is linked to this confirmation through its id. The
                            // three nulls and the final false are passed through to MilestoneBLL
                            // unchanged.
                            bllMilestone.CreateMilestone(LstNextConfiguration[0], ParentDocumentReference, li.Login, null, null, null, objMilestoneConfirmation.IdMilestoneConfirmation, false);
                            Response.MilestoneCreated = true;
                            Response.DisplayMessage = null;
                        }
                        catch (Exception ex) // e.g. PK violation (sometimes a confirm / reject pair closely spaced would manage to create the same milestone twice)
                        {
                            // A failure is logged and reported in the response rather than thrown,
                            // so the caller still gets a result after the status update.
                            ErrorLog.Insert(ex);
                            Response.MilestoneCreated = false;
                            Response.DisplayMessage = ex.Message;
                        }
                    }
                }
            }
            return Response;
        }
        
        /// <summary>
        /// Changes the status to confirmated and call to the method for the creation of the milestone
        /// </summary>
        /// <param name="objMilestoneConfirmation"></param>
        public MilestoneConfirmationResponse Confirm(MilestoneConfirmation objMilestoneConfirmation, bool confirmAtBrimelor)
        {
            // Runs before the status change. AuthorizeDocument logs and swallows its own errors,
            // so a failed release does not stop the confirmation.
            AuthorizeDocument(objMilestoneConfirmation);
            
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            MilestoneConfigBLL bllConfig = new MilestoneConfigBLL(li);
            DocumentReferenceBLL bllReference = new DocumentReferenceBLL(li);
            MilestoneBLL bllMilestone = new MilestoneBLL(li);
            MilestoneConfirmationResponse objResponse = new MilestoneConfirmationResponse();
            objMilestoneConfirmation.Status = MilestoneConfirmationStatus.Confirmate;
            objMilestoneConfirmation.StatusString = MilestoneConfirmationStatus.Confirmate.ToString();
            // The confirmed status is saved before the milestone is created, so a later failure
            // leaves the confirmation confirmed but without a milestone.
            dal.UpdateConfirmationByID(objMilestoneConfirmation);
            
            // Unlike Reject, the milestone is created from this confirmation's own configuration,
            // not the next one.
            MilestoneConfig ConfigurationOf_This_MilestoneConfirmation =
                bllConfig.SelectMilestoneConfigActive(objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture, true);
            if (ConfigurationOf_This_MilestoneConfirmation != null)
            {
                // The reference is fetched twice: once as DocumentIdentifier to reach
                // DocumentInfo, once as DocumentReference for CreateMilestone.
                DocumentIdentifier InfoOfDocumentReference = bllReference.GetReference(objMilestoneConfirmation.IdDocumentReference);
                DocumentInfo infoDoc = InfoOfDocumentReference.DocumentInfo;
                DocumentReference ParentDocumentReference = bllReference.GetReference(objMilestoneConfirmation.IdDocumentReference);
                if (ParentDocumentReference != null)
                {
                    try
                    {
                        // The first supplier/customer in the document info is passed to
                        // CreateMilestone. A list with none would throw before the try.
                        bllMilestone.CreateMilestone(ConfigurationOf_This_MilestoneConfirmation, ParentDocumentReference, li.Login, infoDoc.LstSupplierCustomer[0],
                            objMilestoneConfirmation.IdMilestoneConfirmation);
                        objResponse.MilestoneCreated = true;
                        objResponse.DisplayMessage = null;
                    }
                    catch (Exception ex) // e.g. PK violation (sometimes a confirm / reject pair closely spaced would manage to create the same milestone twice)
                    {
                        // Failures here, such as a duplicate key when two requests create the same
                        // milestone, are logged and returned as a message instead of rethrown.
                        ErrorLog.Insert(ex);
                        objResponse.MilestoneCreated = false;
                        objResponse.DisplayMessage = ex.Message;
                    }
                }
            }

            // Exceptions are resolved only when the caller sets confirmAtBrimelor. The status
            // check reads the object updated above.
            if (objMilestoneConfirmation.Status == MilestoneConfirmationStatus.Confirmate && confirmAtBrimelor)
            {
                int idMilestoneConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;
                ExceptionTrackBLL bllException = new ExceptionTrackBLL(li);
                // Collects every milestone linked to this confirmation, including the one just
                // created when creation succeeded.
                IList<Milestone> milestones = bllMilestone.SelectByConfirmationId(idMilestoneConfirmation);
                // One web-service client is opened for the whole loop and disposed afterwards.
                using (var ws = WebServiceTool.CreateWSMethod())
                {
                    string siteAddress = ApplicationSettings.SiteAddress;
                    int idCompany = ConfigurationOf_This_MilestoneConfirmation.IdCompany;
                    foreach (Milestone milestone in milestones)
                    {
                        // A null IdException counts as 0, so only milestones with a positive
                        // exception id are resolved.
                        int idException = milestone.IdException ?? 0;
                        if (idException > 0)
                        {
                            // Each exception is marked solved remotely first and then updated
                            // locally through ExceptionTrackBLL.
                            ws.SolveException(siteAddress, idCompany, idException, true);
                            bllException.UpdateExceptionStatus(idException);
                        }
                    }
                }
            }

            return objResponse;
        }

        /// <summary>
        /// Sends release events for the confirmed document's purchase order. Everything runs inside
        /// one try, so any failure, including the thrown "not found" case, is only logged.
        /// </summary>
        private void AuthorizeDocument(MilestoneConfirmation objMilestoneConfirmation)
        {
            try
            {
                MilestoneConfigBLL bllConfig = new MilestoneConfigBLL(li);
                MilestoneConfig configurationOf_This_MilestoneConfirmation =
                    bllConfig.SelectMilestoneConfigActive(objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture,
                    true);
                BusinessEventBLL BLLBe = new BusinessEventBLL(li);
                BusinessEvent objbe = new BusinessEvent();
                //Verify if this config need release
                objbe = BLLBe.SelectBusinessEventById(configurationOf_This_MilestoneConfirmation.IdBusinessEvent);
                // Release is attempted only when the configuration's business event has an empty
                // EventCode. Otherwise the method does nothing.
                if (objbe.EventCode == "")
                {
                    DocumentReferenceBLL bllReference = new DocumentReferenceBLL(li);
                    DocumentReference objdocref = new DocumentReference();
                    objdocref.IdDocumentReference = objMilestoneConfirmation.IdDocumentReference;
                    DocumentIdentifier InfoOfDocumentReference = bllReference.GetReference(objMilestoneConfirmation.IdDocumentReference);
                    DocumentInfo infoDoc = InfoOfDocumentReference.DocumentInfo;
                    // Only purchase orders, BL masters, BL houses and container bookings are
                    // handled. Other document types send nothing.
                    if (infoDoc != null)
                    {
                        switch (infoDoc.DocumentType)
                        {
                            case DocumentGeneralType.PurchaseOrder:
                                OrdenCompraBLL LogicPO = new OrdenCompraBLL(li);
                                OrdenCompra PurchaseOrder = new OrdenCompra();
                                // For a purchase order the document id is the order id, so the
                                // order is loaded directly.
                                PurchaseOrder = LogicPO.SelectPurchaseOrderNumberById(infoDoc.IdDocument);
                                if (PurchaseOrder != null)
                                {
                                    SendReleaseEvent(PurchaseOrder);
                                }
                                break;
                            case DocumentGeneralType.BLMaster:
                            case DocumentGeneralType.BLHouse:
                            // For shipping documents the linked purchase orders are looked up, and
                            // a release is sent only when exactly one is found.
                            case DocumentGeneralType.ContainerBooking:
                                bool NoPOInfo = true;
                                IList<OrdenCompra> myOrdenCompra = bllReference.GetPurchaseOrders(infoDoc.IdDocument, infoDoc.DocumentType);
                                if (myOrdenCompra != null)
                                {
                                    if (myOrdenCompra.Count == 1)
                                    {
                                        SendReleaseEvent(myOrdenCompra[0]);
                                        NoPOInfo = false;
                                    }
                                }
                                // Zero, several or a null list of orders all lead here. The
                                // exception is caught by the outer handler and logged.
                                if (NoPOInfo == true)
                                {
                                    throw new Exception("I didn´t find a purcharse order");
                                }
                                break;
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
        }
        /// <summary>
        /// Runs final authorization for the order's release events and then generates its invoice.
        /// </summary>
        public void AuthorizePurchaseOrder(OrdenCompra objPurchaseOrder)
        {
            OrdenCompraBLL bll = new OrdenCompraBLL(li);
            OrdenCompraDAL dal = new OrdenCompraDAL();
            OrdenCompra purchaseOrder = new OrdenCompra();
            bll.FinalAuthorizeReleaseEvents(objPurchaseOrder, false, null);
            // The order is reloaded by IdOrden after authorization, so GenerateInvoice works from
            // the stored record rather than the caller's object.
            purchaseOrder = dal.Select(objPurchaseOrder.IdOrden);
            bll.GenerateInvoice(purchaseOrder);

       }

        /// <summary>
        /// Generates the URL for the current milestone configuration.
        /// </summary>
        /// <param name="objMilestoneConfirmation"></param>
        /// <returns></returns>
        public string GenerateLink(MilestoneConfirmation objMilestoneConfirmation)
        {
            // A null confirmation or an empty GUID is rejected before any lookup.
            if (objMilestoneConfirmation == null)
            {
                throw new ArgumentNullException("The milestone confirmation came null.");
            }
            if (string.IsNullOrEmpty(objMilestoneConfirmation.GuidMilestoneConfirmation))
            {
                throw new ArgumentException("There is no GUID in the milestone confirmation.");
            }

            MilestoneConfig milestoneConfig = new MilestoneConfig();
            MilestoneConfig milestoneConfigCust = new MilestoneConfig();

            // This lookup uses a fresh LoginInfo rather than the current login. The culture is
            // still taken from li.
            MilestoneConfigBLL LogicConfig = new MilestoneConfigBLL(new LoginInfo());

            bool isParent = true;
            
            
            // The parent configuration supplies the company id and the key for the
            // customer-specific lookup below.
            milestoneConfig = LogicConfig.SelectMilestoneConfigActive(objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture, isParent);

            DocumentReferenceBLL LogicRef = new DocumentReferenceBLL(li);
            DocumentIdentifier InfoOfDocumentReference = LogicRef.GetReference(objMilestoneConfirmation.IdDocumentReference);
            DocumentInfo infoDoc = InfoOfDocumentReference.DocumentInfo;

            UserBLL LogicUser = new UserBLL(new LoginInfo());

            // Sets the parent configuration's culture to the initLanguage app setting. The
            // customer lookup then uses the base class culture.
            milestoneConfig.Culture = ConfigurationSettings.AppSettings["initLanguage"];            
            // The milestone text in the URL comes from the configuration for the first
            // supplier/customer on the document, not from the parent.
            milestoneConfigCust = LogicConfig.SelectMilestoneConfigActive(milestoneConfig.IdMilestoneConfig.Value, infoDoc.LstSupplierCustomer[0], base.Culture, true);
            


            // A null document info gives an empty document number here. Note that infoDoc is also
            // dereferenced on the line above.
            string documentNumber = (infoDoc != null ? infoDoc.DocumentNumber : string.Empty);
            string idCompany = milestoneConfig.IdCompany.ToString();
            string milestone = milestoneConfigCust.Description;
            string web = ApplicationSettings.BrimelorSite;
            string ecosystem = ApplicationSettings.BrimelorEcosystem;
            // Values are inserted as they are. For example, site S, ecosystem E, company 7,
            // milestone "Shipped" and document "PO-1" give
            // S/Ecosystem/E/LandingPage?IdCompany=7&Milestone=Shipped&Document=PO-1.
            return string.Format(URL_CONFIRMATION, web, ecosystem, idCompany, milestone, documentNumber);
        }

        /// <summary>
        /// For each pending reminder, either raises the Confirmation event again or deactivates the
        /// confirmation, depending on whether a later milestone exists.
        /// </summary>
        public void TickMilestoneReminders()
        {
            DocumentReferenceBLL docRefBll = new DocumentReferenceBLL(li);
            MilestoneConfigBLL milestoneConfigBll = new MilestoneConfigBLL(li);
            IList<MilestoneConfirmation> listMilestoneConfirmation = new List<MilestoneConfirmation>();
            listMilestoneConfirmation = GetMilestoneConfirmationPendingReminders();

            foreach (var milestoneConfirmationObject in listMilestoneConfirmation)
            {
                DocumentReference documentReference = new DocumentReference()
                {
                    IdDocumentReference = milestoneConfirmationObject.IdDocumentReference
                };
                // The reference is reloaded by id to get its document id and type. Rows without a
                // document id are skipped.
                documentReference = docRefBll.SelectDocumentReferenceById(documentReference);
                if (documentReference.IdDocument != null && documentReference.IdDocument != null)
                {
                    int idDocument = documentReference.IdDocument.Value;
                    DocumentGeneralType documentType = documentReference.DocumentType;
                    MilestoneConfig milestoneConfig = milestoneConfigBll.SelectMilestoneConfigActive(milestoneConfirmationObject.IdMilestoneConfig, null, li.Culture, true);
                    // Checked against the document's id and type, so the same configuration on
                    // other documents does not matter.
                    bool hasPosteriorMilestone = milestoneConfigBll.HasPosteriorMilestone(milestoneConfig, documentType, idDocument);

                    if (!hasPosteriorMilestone)
                    {
                        // No later milestone yet, so the Confirmation event is built again with
                        // the id, as in CreateConfirmation.
                        using (Confirmation evt = new Confirmation())
                        {
                            evt.IdMilestoneConfirmation = milestoneConfirmationObject.IdMilestoneConfirmation;
                        }
                    }
                    else
                    {
                        // A later milestone already exists, so this pending confirmation is
                        // deactivated instead of reminded.
                        DeactivateMilestoneConfirmation(milestoneConfirmationObject);
                    }
                }
            }
        }

        private IList<MilestoneConfirmation> GetMilestoneConfirmationPendingReminders()
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            IList<MilestoneConfirmation> list = new List<MilestoneConfirmation>();
            // The DAL shares the inherited mapper, so its query runs in that session and the
            // rollback below applies to it.
            dal.Map = mapper;
            try
            {
                list = dal.GetMilestoneConfirmationPendingReminders();
                return list;
            }
            catch (Exception ex)
            {
                // On failure, any open transaction on the shared mapper is rolled back before the
                // exception is rethrown.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Dectivates a pending milestone confirmation.
        /// </summary>
        public void DeactivateMilestoneConfirmation(MilestoneConfirmation milestoneConfirmation)
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            // Deactivation is delegated to the DAL with the whole object.
            dal.DeactivateMilestoneConfirmation(milestoneConfirmation);
        }

        public IList<MilestoneConfirmation> GetConfirmationsByCompanyAndSupplier(MilestoneConfirmationFinder finder)
        {
            try
            {
                MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
                return dal.SelectMilestoneConfirmationsByCompanyAndSupplier(finder);
            }
            catch (Exception e)
            {
                // Any DAL failure is wrapped in SupplyTrackUnhandledException with the original as
                // inner exception.
                throw new SupplyTrackUnhandledException("Error while retrieving data from DB.", e);
            }
        }

        public void UpdateConfirmationByID(MilestoneConfirmation param)
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            // A thin pass-through to the DAL, with no status or validation logic added.
            dal.UpdateConfirmationByID(param);
        }

        public MilestoneConfirmation SelectConfirmationByID(int param)
        {
            MilestoneConfirmationDAL dal = new MilestoneConfirmationDAL();
            // Returns whatever the DAL yields for that id.
            return dal.SelectConfirmationByID(param);
        }

        /// <summary>
        /// Returns the result of sending the first order detail when the SendToTalmeRo setting is
        /// on. It returns false for a null order, an order without details, or the setting off.
        /// </summary>
        public bool SendReleaseEvent(OrdenCompra objPurchaseOrder)
        {
            if (objPurchaseOrder != null)
            {
                OrdenDetalleBLL LogicDet = new OrdenDetalleBLL(li);
                OrdenDetalleFinder OrdenDetFind = new OrdenDetalleFinder();
                OrdenDetFind.IdOrden = objPurchaseOrder.IdOrden;
                // The order's details are reloaded by IdOrden and replace any already on the
                // object.
                IList<OrdenDetalle> ObjDet = LogicDet.SelectIdByNumber(OrdenDetFind);
                objPurchaseOrder.Detalles = ObjDet;
                foreach (var d in objPurchaseOrder.Detalles)
                {
                    if (ApplicationSettings.SendToTalmeRo)
                    {
                        ReleaseDetailBLL ReleaseDetailLogic = new ReleaseDetailBLL(li);
                        // The return inside the loop means only the first detail is ever sent.
                        return ReleaseDetailLogic.SendConfirmationToTalmeRo(d);
                    }
                }
            }
            return false;
        }
    }
}
