/*
 * Exposes SOAP web methods that let an authenticated caller list pending milestones for a document
 * and then confirm or reject them. RequestPopup resolves the login from an encrypted
 * authentication code, picks a default supplier and loads the milestone rows with their document
 * number. UpdateMilestone walks the submitted items, finds or creates a milestone confirmation per
 * item, and routes it to AproveMilestone or RejectMilestone. Those write the confirmation status,
 * update or create milestones and then mark linked exceptions solved or unsolved through a remote
 * service. Per-item failures are logged, turned into localized messages and folded into one
 * UpdateResult, while the plain classes at the end carry data in and out.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Params;
using Brimelor.Shared.Tools;
using SupplyTrack.Tools;
using SupplyTrack.WSMethods;
using MilestoneConfirmationStatus = SupplyTrack.Enums.MilestoneConfirmationStatus;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class UpdateMilestones : System.Web.Services.WebService
    {
        #region obtener milestones pendientes
        /// <summary>
        /// Authenticates from the code and the PublicKeyEncrypt app setting, then stamps the login
        /// on the filters so the BLL queries run for that user. Supplier selection happens only
        /// when a company is given. The filters are changed in place, so a defaulted supplier also
        /// narrows the milestone query that follows and is echoed back in the result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public PopupResult RequestPopup(string authenticationCode, PopupFilters filters)
        {
            AuthenticationBrimelorD objAuthenticationBrimelorD = new AuthenticationBrimelorD(authenticationCode, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            LoginInfo li = LoginInfo.Authenticate(objAuthenticationBrimelorD);
            filters.LoginUser = li.Login;
            SupplyTrack.BLL.MilestoneBLL objMilestoneBLL = new SupplyTrack.BLL.MilestoneBLL(li);
            PopupResult result = new PopupResult();
            if (filters.IdCompany.HasValue)
            {
                result.Suppliers = objMilestoneBLL.GetSuppliersByResponsibleAndCompany(filters);
                // When no supplier was requested, the first returned supplier becomes the default;
                // with an empty supplier list IdSupplier stays null.
                if (!filters.IdSupplier.HasValue && result.Suppliers.Count > 0)
                {
                    filters.IdSupplier = result.Suppliers[0].IdEntidad;
                }
                result.IdCompany = filters.IdCompany;
                result.IdSupplier = filters.IdSupplier;
            }

            result.Milestones = objMilestoneBLL.GetUpdateMilestoneItems(filters);
            result.NotDelivered = filters.NotDelivered;

            SupplyTrack.BLL.DocumentReferenceBLL objBLL = new SupplyTrack.BLL.DocumentReferenceBLL(li);
            // The document number is filled only when the mode matches an id that is present; for
            // example, Mode ByPurchaseOrder with only IdTransportDocument set leaves
            // DocumentNumber null.
            if (filters.IdTransportDocument.HasValue && filters.Mode == PopupFilterMode.ByTransportDocument)
            {
                DocumentInfo aux = new DocumentInfo(DocumentGeneralType.TransportDocument, filters.IdTransportDocument.Value);
                result.DocumentNumber = aux.DocumentNumber;
            }
            else if (filters.IdPurchaseOrder.HasValue && filters.Mode == PopupFilterMode.ByPurchaseOrder)
            {
                DocumentInfo aux = new DocumentInfo(DocumentGeneralType.PurchaseOrder, filters.IdPurchaseOrder.Value);
                result.DocumentNumber = aux.DocumentNumber;
            }
            return result;
        }
        #endregion

        #region Actualización de milestones
        /// <summary>
        /// Handles each item on its own: items whose UpdateMilestone is null are skipped, true
        /// approves and false rejects. The confirmation is loaded by the item's
        /// IdMilestoneConfirmation when present. Otherwise it is looked up or created for the
        /// item's document and config without notification, and an item for which none is obtained
        /// is skipped without a message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public UpdateResult UpdateMilestone(string authenticationCode, List<MilestoneItem> items)
        {
            // Set when at least one item is approved or rejected without error; together with
            // result.Error it decides which summary message is returned.
            bool error = false;
            int intUpdateMiles = 0;
            LoginInfo li = Authenticate(authenticationCode);
            SupplyTrack.BLL.MilestoneConfirmationBLL objBLL = new SupplyTrack.BLL.MilestoneConfirmationBLL(li);
            MilestoneConfirmation intIdMC = null;
            UpdateResult result = new UpdateResult();
            // When authentication yields null, no item is processed and the method falls through
            // to the not-updated summary.
            if (li != null)
            {
                foreach (MilestoneItem item in items)
                {
                    UpdateResult bstrResult;
                    if (item.UpdateMilestone != null)
                    {
                        if (!item.IdMilestoneConfirmation.HasValue)
                        {
                            intIdMC = GetsMilestoneConfirmation(item, li, false);
                        }
                        else
                        {
                            intIdMC = objBLL.SelectConfirmationByID(item.IdMilestoneConfirmation.Value);
                        }

                        if (intIdMC != null)
                        {
                            if (item.UpdateMilestone.Value)
                            {
                                bstrResult = AproveMilestone(item, intIdMC, li);
                                if (bstrResult.Error)
                                {
                                    result.Message.AddRange(bstrResult.Message);
                                    result.Error = true;
                                }
                                else
                                {
                                    error = true;
                                    intUpdateMiles++;
                                }
                            }
                            else
                            {
                                bstrResult = RejectMilestone(item, intIdMC, li);
                                if (bstrResult.Error)
                                {
                                    result.Message.AddRange(bstrResult.Message);
                                    result.Error = true;
                                }
                                else
                                {
                                    error = true;
                                    intUpdateMiles = intUpdateMiles + 1;
                                }
                            }
                        }
                    }
                }
            }

            // Success requires no failing item and at least one processed item. Example: three
            // items where two succeed and one fails give Error true, MilestonesUpdated 0 and
            // messages [not-updated summary, failure text of the third item]. An empty item list
            // returns the not-updated summary alone.
            if (!result.Error && error)
            {
                result.Message.Add(Resources.LogMessages.Message_UpdateMilestone);
                // Mensaje: Milestone(s) correctamente actualizados.
                result.MilestonesUpdated = intUpdateMiles;
            }
            else 
            {
                // The per-item messages are copied aside so the summary line can be placed first
                // and the details after it.
                List<string> message_aux = new List<string>();
                message_aux.AddRange(result.Message);
                result.Message.Clear();
                result.Message.Add(Resources.LogMessages.Message_Not_UpdateMilestone); // Mensaje: Milestone(s) no actualizado(s) correctamente
                result.Message.AddRange(message_aux);

                
            }
            return result;
        }
        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Decodes the code with the PublicKeyEncrypt app setting, the same way RequestPopup does,
        /// and turns it into a LoginInfo.
        /// </summary>
        private LoginInfo Authenticate(string authenticationCode)
        {
            AuthenticationBrimelorD objAuthenticationBrimelorD =
                new AuthenticationBrimelorD(
                    authenticationCode,
                    System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            return LoginInfo.Authenticate(objAuthenticationBrimelorD);
        }

        /// <summary>
        /// Solucionar excepciones de los milestone asociados a una confirmación
        /// </summary>
        /// <param name="objMilestoneConfirmation"></param>
        public void SolveExceptionOfMilestone(LoginInfo li, MilestoneConfirmation objMilestoneConfirmation, int IdCompany, bool boolSolve)
        {
            // Loads every milestone bound to the confirmation. For each one with a positive
            // exception id, it first reports the outcome to the remote WSMethods service for this
            // site address and company, then records it locally: boolSolve true marks the
            // exception solved and false marks it unsolved. A null IdException maps to 0 and is
            // skipped, and the service client is disposed when the loop ends.
            int idMilestoneConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;

            SupplyTrack.BLL.MilestoneBLL objMilestoneBLL = new SupplyTrack.BLL.MilestoneBLL(li);

            SupplyTrack.BLL.ExceptionTrackBLL objExceptionTrackBLL = new SupplyTrack.BLL.ExceptionTrackBLL(li);

            IList<Milestone> milestones = objMilestoneBLL.SelectByConfirmationId(idMilestoneConfirmation);
            //Solucionar excepción
            using (WSMethodsSoapClient objWSMethods = WebServiceTool.CreateWSMethod())
            {
                string strSiteAddress = ApplicationSettings.SiteAddress;

                int intIdException;
                foreach (Milestone milestone in milestones)
                {
                    intIdException = milestone.IdException != null ? (int)milestone.IdException : 0;
                    if (intIdException > 0)
                    {
                        objWSMethods.SolveException(strSiteAddress, IdCompany, intIdException, boolSolve);
                        if (boolSolve)
                        {
                            objExceptionTrackBLL.UpdateExceptionStatus(intIdException);
                        }
                        else
                        {
                            objExceptionTrackBLL.UpdateExceptionStatusUnsolved(intIdException);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Aprueba milestones, actualizando o creando estos
        /// </summary>
        /// <param name="item"></param>
        /// <param name="objMilestoneConfirmation"></param>
        /// <param name="li"></param>
        /// <returns></returns>
        public UpdateResult AproveMilestone(MilestoneItem item, MilestoneConfirmation confirmation, LoginInfo li)
        {
            return AproveMilestone(item, confirmation, li, true);
        }

        /// <summary>
        /// Aprueba milestones, actualizando o creando estos
        /// </summary>
        /// <param name="item"></param>
        /// <param name="objMilestoneConfirmation"></param>
        /// <param name="li"></param>
        /// <returns></returns>
        public UpdateResult AproveMilestone(MilestoneItem item, MilestoneConfirmation objMilestoneConfirmation, LoginInfo li, bool sendNotification)
        {
            // blResult records any failure, and blMilestone records whether a milestone already
            // tied to this confirmation was updated; blMilestone decides whether the fallback
            // lookup and creation below run.
            bool blResult = false;
            bool blMilestone = false;

            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);
            DocumentReferenceBLL objDocumentReferenceBLL = new DocumentReferenceBLL(li);
            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            SupplyTrack.BLL.MilestoneConfirmationBLL objMilestoneConfirmationBLL = new SupplyTrack.BLL.MilestoneConfirmationBLL(li);

            UpdateResult result = new UpdateResult();
            Milestone milestone = null;
            // The reference is read twice: once as DocumentReference for its id, and once as
            // DocumentIdentifier to reach its DocumentInfo, whose supplier/customer list is needed
            // if a milestone has to be created.
            DocumentReference objDocumentReference = objDocumentReferenceBLL.GetReference(objMilestoneConfirmation.IdDocumentReference);
            DocumentIdentifier objDocumentReference2 = objDocumentReferenceBLL.GetReference(objMilestoneConfirmation.IdDocumentReference);
            DocumentInfo objDocumentInfo = objDocumentReference2.DocumentInfo;
            // The active config supplies the company id used when solving exceptions and the
            // template for a newly created milestone.
            MilestoneConfig objMilestoneConfig = objMilestoneConfigBLL.SelectMilestoneConfigActive(objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture, true); //una query
            //actualizar confirmación de milestones
            objMilestoneConfirmation.Status = MilestoneConfirmationStatus.Confirmed;
            objMilestoneConfirmation.StatusString = MilestoneConfirmationStatus.Confirmed.ToString();
            // The confirmation is saved as Confirmed before any milestone work, so it stays
            // confirmed even when later milestone updates fail and the item is reported as an
            // error.
            objMilestoneConfirmationBLL.UpdateConfirmationByID(objMilestoneConfirmation);

            //actualizar milestone relativos y solucionar posibles excepciones
            IList<Milestone> milestones = objMilestoneBLL.SelectByConfirmationId(objMilestoneConfirmation.IdMilestoneConfirmation);//una query
            if (milestones.Count > 0)
            {

                foreach (Milestone milestoneconfirmation in milestones)
                {
                    // Approval only touches milestones that are not exceptions; each gets the
                    // confirmation id and the item's execution date. A null ExecutionDate makes
                    // the cast throw, which is caught, logged and counted as a failure.
                    if (!milestoneconfirmation.Exception)
                    {
                        try
                        {
                            milestoneconfirmation.IdConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;
                            milestoneconfirmation.ExecutionDate = (DateTime)item.ExecutionDate;
                            objMilestoneBLL.UpdateMilestone(milestoneconfirmation, true);
                            blMilestone = true;
                        }
                        catch (Exception ex)
                        {
                            SupplyTrack.Objects.ErrorLog.Insert(ex);
                            blResult = true;
                        }
                    }
                }

                //Solucionar excepciones
                SolveExceptionOfMilestone(li, objMilestoneConfirmation, objMilestoneConfig.IdCompany, true);
            }

            // This is the fallback when no linked milestone was updated. It looks up the milestone
            // for this document and the item's config, updates it if it is not an exception, or
            // creates it when none exists.
            if (!blMilestone)
            {
                //busca si existe un milestone con el documento actual y el idmilestoneconfig
                Milestone milestoneaux = new Milestone();
                milestoneaux.IdMilestoneConfig = item.IdMilestoneConfig;
                milestoneaux.IdDocumentReference = objDocumentReference.IdDocumentReference;
                milestone = objMilestoneBLL.SelectMilestoneByMCId(milestoneaux);
                if (milestone != null)
                {
                    if (!milestone.Exception)
                    {
                        try
                        {
                            milestone.IdConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;
                            milestone.ExecutionDate = (DateTime)item.ExecutionDate;
                            objMilestoneBLL.UpdateMilestone(milestone, true);
                        }
                        catch (Exception ex)
                        {
                            SupplyTrack.Objects.ErrorLog.Insert(ex);
                            blResult = true;
                        }
                    }
                }
                else //crear un nuevo milestone
                {
                    try
                    {
                        // The supplier/customer comes from the first entry of the document's list,
                        // and only when that list is empty is a positive item.IdSupplier used.
                        // Example: a list [42] with item.IdSupplier 7 gives 42; an empty list with
                        // 7 gives 7.
                        int? IdSupplierCustomer = null; // Prioridad de Proveedor/cliente: 1- DocReference, 2- item
                        if (objDocumentInfo.LstSupplierCustomer.Count > 0)
                            IdSupplierCustomer = ((objDocumentInfo.LstSupplierCustomer.Count > 0) ? objDocumentInfo.LstSupplierCustomer[0] : ((int?)null));
                        else if (item.IdSupplier > 0)
                            IdSupplierCustomer = item.IdSupplier;

                        milestone = objMilestoneBLL.CreateMilestone(
                            objMilestoneConfig, objDocumentReference, li.Login, null, IdSupplierCustomer.Value, (DateTime)item.ExecutionDate, objMilestoneConfirmation.IdMilestoneConfirmation, false);
                        // A created milestone fires its business-event notifications; a null
                        // return is treated as a failure, the same as a thrown exception.
                        if (milestone != null)
                        {
                            BusinessEventBLL beBLL = new BusinessEventBLL(li);
                            beBLL.TriggerNotifications(milestone);
                        }
                        else
                            blResult = true;
                    }
                    catch (Exception ex)
                    {
                        SupplyTrack.Objects.ErrorLog.Insert(ex);
                        blResult = true;
                    }
                }

                //Solucionar excepciones
                SolveExceptionOfMilestone(li, objMilestoneConfirmation, objMilestoneConfig.IdCompany, true);
            }


            // On any failure, one message is added, naming the item's config description and
            // document number.
            if (blResult)
            {
                result.Error = blResult;
                result.Message.Add(MessageMilestone(item.DocumentNumber, item.IdMilestoneConfig, li));
            }


            return result;
        }//aproveMilestone
        /// <summary>
        /// Se construye el mensaje de error
        /// </summary>
        /// <param name="DocumentNumber">Numero del documento al que se le construye el mensaje</param>
        /// <param name="idMilestoneconfig">Id de la configuracion de milestone (código)</param>
        /// <param name="li">Datos del usuario logeado</param>
        /// <returns>mensaje de error</returns>
        public string MessageMilestone(string DocumentNumber, int idMilestoneconfig, LoginInfo li)
        {
            // Fills the localized error template: #CODE# becomes the active config's description
            // and #DOC# becomes the document number, so description "Shipped" and document
            // "PO-100" replace those two tokens. If no active config is found, the empty string is
            // returned, and callers still add it to the message list.
            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            string strmessage = string.Empty;
            MilestoneConfig objMilestoneConfigNotAisle = objMilestoneConfigBLL.SelectMilestoneConfigActive(idMilestoneconfig, null, li.Culture, true);
            if (objMilestoneConfigNotAisle != null)
            {
                strmessage = Resources.LogMessages.Error_MilestoneNotUpdate;
                strmessage = strmessage.Replace("#CODE#", objMilestoneConfigNotAisle.Description);
                strmessage = strmessage.Replace("#DOC#", DocumentNumber);
            }

            return strmessage;
        }

        public UpdateResult RejectMilestone(MilestoneItem item, MilestoneConfirmation objMilestoneConfirmation, LoginInfo li)
        {
            return RejectMilestone(item, objMilestoneConfirmation, li, true);
        }
        /// <summary>
        /// Rechaza milestones, actualizando o creando estos
        /// </summary>
        /// <param name="item"></param>
        /// <param name="objMilestoneConfirmation"></param>
        /// <param name="li"></param>
        /// <returns></returns>
        public UpdateResult RejectMilestone(MilestoneItem item, MilestoneConfirmation objMilestoneConfirmation, LoginInfo li, bool sendNotification)
        {
            // Follows the same shape as approval with the opposite filter: rejection updates the
            // milestones that are exceptions and afterwards marks their exceptions unsolved.
            bool blMilestone = false;
            bool blResult = false;

            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);
            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            DocumentReferenceBLL objDocumentReferenceBLL = new DocumentReferenceBLL(li);
            SupplyTrack.BLL.MilestoneConfirmationBLL objMilestoneConfirmationBLL = new SupplyTrack.BLL.MilestoneConfirmationBLL(li);
            UpdateResult result = new UpdateResult();
            Milestone milestone = null;
            DocumentReference objDocumentReference = objDocumentReferenceBLL.GetReference(objMilestoneConfirmation.IdDocumentReference);
            DocumentInfo objDocumentInfo = objDocumentReference.DocumentInfo;
            //Obtiene Configuración del milestone
            MilestoneConfig objMilestoneConfig = objMilestoneConfigBLL.SelectMilestoneConfigActive(objMilestoneConfirmation.IdMilestoneConfig, null, li.Culture, true);

            //actualizar confirmación de milestones
            objMilestoneConfirmation.Status = MilestoneConfirmationStatus.Rejected;
            objMilestoneConfirmation.StatusString = MilestoneConfirmationStatus.Rejected.ToString();
            // SelectedCause looks the cause up from item.IdCause, so the confirmation stores that
            // cause id, or null when the item gave none.
            if (item.SelectedCause != null)
                objMilestoneConfirmation.IdCause = item.SelectedCause.IdCausa;
            else
                objMilestoneConfirmation.IdCause = null;
            // The confirmation is saved as Rejected before any milestone is touched, regardless of
            // later failures.
            objMilestoneConfirmationBLL.UpdateConfirmationByID(objMilestoneConfirmation);

            //actualizar milestone relativos y solucionar posibles excepciones
            IList<Milestone> milestones = objMilestoneBLL.SelectByConfirmationId(objMilestoneConfirmation.IdMilestoneConfirmation);//una query
            if (milestones.Count > 0)
            {
                // Starts at the item's config and is replaced by the config of each exception
                // milestone attempted, so the error message names the last one processed.
                int idConfig_aux = item.IdMilestoneConfig;
                foreach (Milestone milestoneconfirmation in milestones)
                {
                    if (milestoneconfirmation.Exception)
                    {
                        try
                        {
                            idConfig_aux = milestoneconfirmation.IdMilestoneConfig;
                            milestoneconfirmation.IdConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;
                            milestoneconfirmation.ExecutionDate = (DateTime)item.ExecutionDate;
                            objMilestoneBLL.UpdateMilestone(milestoneconfirmation, true);
                            blMilestone = true; //se actualizaron milestones
                        }
                        catch (Exception ex)
                        {
                            SupplyTrack.Objects.ErrorLog.Insert(ex);
                            blResult = true; //hubo error
                        }
                    }
                }
                // Exceptions are marked unsolved only when every update in this pass succeeded;
                // otherwise a message is added and the exceptions are left as they are.
                if (blResult)
                {
                    result.Message.Add(MessageMilestone(item.DocumentNumber, idConfig_aux, li));
                }
                else
                {
                    SolveExceptionOfMilestone(li, objMilestoneConfirmation, objMilestoneConfig.IdCompany, false);
                }

                result.Error = blResult;
            }

            // When no linked exception milestone was updated, the search moves to the first config
            // returned by RelativeConfigurations for this config, combined with the current
            // document.
            if (!blMilestone)
            {
                IList<MilestoneConfig> milestoneConfigUp = objMilestoneConfigBLL.RelativeConfigurations(objMilestoneConfig, true, 0);//"arriba del milestonoConfig pasado como parámetro, es obvio que existe el milestoneConfig."
                if (milestoneConfigUp.Count > 0)
                {
                    Milestone milestoneAux = new Milestone();
                    milestoneAux.IdMilestoneConfig = (int)milestoneConfigUp[0].IdMilestoneConfig;
                    milestoneAux.IdDocumentReference = objDocumentReference.IdDocumentReference;
                    milestone = objMilestoneBLL.SelectMilestoneByMCId(milestoneAux);
                    //si existe milestone que es excepción, debe actualizarse la fecha por la recibida en el item.
                    //Esto para mantener actualizados todos los milesotnes
                    //Si no existe milestone para el documento actual, se debe generar uno
                    if (milestone != null)
                    {
                        // An existing milestone for that config is updated only when it is an
                        // exception; a non-exception one is left untouched and does not count as a
                        // failure.
                        if (milestone.Exception) //actualiza
                        {
                            try
                            {
                                milestone.IdConfirmation = objMilestoneConfirmation.IdMilestoneConfirmation;
                                milestone.ExecutionDate = (DateTime)item.ExecutionDate;
                                objMilestoneBLL.UpdateMilestone(milestone, true);
                            }
                            catch (Exception ex)
                            {
                                SupplyTrack.Objects.ErrorLog.Insert(ex);
                                blResult = true;
                            }
                        }
                    }
                    else //crear uno nuevo
                    {
                        try
                        {
                            int? IdSupplierCustomer = null; // Prioridad de Proveedor/cliente: 1- DocReference, 2- item
                            if (objDocumentInfo.LstSupplierCustomer.Count > 0)
                                IdSupplierCustomer = ((objDocumentInfo.LstSupplierCustomer[0] > 0) ? objDocumentInfo.LstSupplierCustomer[0] : ((int?)null));
                            else if (item.IdSupplier > 0)
                                IdSupplierCustomer = item.IdSupplier;

                            milestone = objMilestoneBLL.CreateMilestone(
                                       milestoneConfigUp[0], objDocumentReference, li.Login, null, objDocumentInfo.LstSupplierCustomer[0], (DateTime)item.ExecutionDate, objMilestoneConfirmation.IdMilestoneConfirmation, false);
                            // Notifications fire only when the BLL returns a milestone.
                            if (milestone != null)
                            {
                                BusinessEventBLL beBLL = new BusinessEventBLL(li);
                                beBLL.TriggerNotifications(milestone);
                            }
                        }
                        catch (Exception ex)
                        {
                            SupplyTrack.Objects.ErrorLog.Insert(ex);
                            blResult = true;
                        }
                    }
                }

                // The message uses the related config's id. result.Error then takes blResult,
                // which also carries any failure from the first pass.
                if (blResult)
                {
                    result.Message.Add(MessageMilestone(item.DocumentNumber, (int)milestoneConfigUp[0].IdMilestoneConfig, li));
                }
                else
                {
                    SolveExceptionOfMilestone(li, objMilestoneConfirmation, objMilestoneConfig.IdCompany, false);
                }

                result.Error = blResult;
            }

            return result;
        }//rejectMilestone

        //ACTUALIZACIÓN DE ESTADOS
        /// <summary>
        /// Busca o crea la MilestoneConfirmation y actualiza la informacion de DocumentReference
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public MilestoneConfirmation GetsMilestoneConfirmation(MilestoneItem item, LoginInfo li)
        {
            return GetsMilestoneConfirmation(item, li, true);
        }
        /// <summary>
        /// Busca o crea la MilestoneConfirmation y actualiza la informacion de DocumentReference
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public MilestoneConfirmation GetsMilestoneConfirmation(MilestoneItem item, LoginInfo li, bool sendNotification)
        {
            // EnsureReference supplies the document reference for the item's type and id; when it
            // returns null, the method returns a null confirmation.
            DocumentReferenceBLL objDocumentReferenceBLL = new DocumentReferenceBLL(li);
            SupplyTrack.BLL.MilestoneConfirmationBLL objMilestoneConfirmationBLL = new SupplyTrack.BLL.MilestoneConfirmationBLL(li);
            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            MilestoneConfirmationFinder objMCFinder = new MilestoneConfirmationFinder();
            MilestoneConfirmation objMC = null;

            DocumentReference objDR = objDocumentReferenceBLL.EnsureReference(item.DocumentType, item.IdDocument);
            if (objDR != null)
            {
                objMCFinder.IdDocumentReference = objDR.IdDocumentReference;
                objMCFinder.IdMilestoneConfig = item.IdMilestoneConfig;
                // An existing confirmation for the same document reference and config is reused,
                // taking the first when several match. Otherwise one is created from the active
                // config with sendNotification passed through, and without an active config null
                // is returned, so UpdateMilestone skips the item.
                IList<MilestoneConfirmation> confirmations = objMilestoneConfirmationBLL.Select(objMCFinder);
                if (confirmations.Count > 0)
                {
                    objMC = confirmations[0];
                }
                else
                {
                    MilestoneConfig objMilestoneConfig = objMilestoneConfigBLL.SelectMilestoneConfigActive(item.IdMilestoneConfig, null, li.Culture, true);
                    if (objMilestoneConfig != null)
                    {
                        objMC = objMilestoneConfirmationBLL.CreateConfirmation(objMilestoneConfig, objDR, sendNotification);
                    }
                }
            }
            return objMC;
        }
        #endregion

        #region Milestones por compañía y proveedor
        [WebMethod]
        public List<MilestoneItem> GetMilestoneItem(int idcompany, int idSupplier)
        {
            // Runs without session or authentication code, using a default LoginInfo, and lists
            // milestones by company and target supplier/customer. Each row maps to an item that
            // fills only document number, description, execution date and UpdateMilestone, which
            // is true for non-exception milestones; the ids keep their defaults.
            List<MilestoneItem> pendientes = new List<MilestoneItem>();
            SupplyTrack.BLL.MilestoneBLL milestoneBLL = new SupplyTrack.BLL.MilestoneBLL(new LoginInfo());
            MilestoneFinder objMFinder = new MilestoneFinder();
            objMFinder.IdCompany = idcompany;
            objMFinder.IdSupplierCustomerTarget = idSupplier;
            IList<Milestone> milestones = milestoneBLL.SelectMilestonesByCompanyAndSupplier(objMFinder);
            if (milestones.Count > 0)
            {
                MilestoneItem item;
                foreach (Milestone milestone in milestones)
                {
                    item = new MilestoneItem();
                    item.DocumentNumber = milestone.DocumentNumber;
                    item.Description = milestone.Description;
                    item.UpdateMilestone = !milestone.Exception;
                    item.ExecutionDate = milestone.ExecutionDate;
                    pendientes.Add(item);
                }
            }

            return pendientes;
        }
        #endregion
    }//class
}//namespace

/// <summary>
/// Carries one milestone row between client and web methods; UpdateMilestone null means no action,
/// true means approve and false means reject.
/// </summary>
public class MilestoneItem
{
    public int IdCompany;
    public int IdSupplier;
    public int? IdCause;
    public int IdDocument;
    public string StringDocumentType;
    /// <summary>
    /// StringDocumentType is parsed on each read, and any exception from the parse yields
    /// DocumentGeneralType.None, which is then what EnsureReference receives.
    /// </summary>
    public DocumentGeneralType DocumentType
    {
        get
        {
            try
            {
                return Document.GetEnum(StringDocumentType);
            }
            catch (Exception)
            {
                return DocumentGeneralType.None;
            }
        }
    }

    public string DocumentNumber;
    public string Description;
    public int? IdMilestoneConfirmation;
    public int IdMilestoneConfig;
    public bool? UpdateMilestone;
    public DateTime? ExecutionDate;
    public string ExpectedDocumentType;
    public string DocumentURL;

    /// <summary>
    /// Causa seleccionada
    /// </summary>
    public Causa SelectedCause
    {
        // Each read queries the cause in the default LoginInfo's culture and returns a fresh Causa
        // holding only id and description. The setter stores just the id, so the property is
        // backed solely by IdCause.
        get
        {
            if (IdCause.HasValue)
            {
                LoginInfo aux = new LoginInfo();
                CausaBLL bll = new CausaBLL(aux);
                Causa _aux = new Causa();
                _aux.IdCausa = IdCause.Value;
                _aux.Culture = aux.Culture;
                _aux = bll.SelectCausaLng(_aux);
                return
                    new Causa()
                        {
                            IdCausa = _aux.IdCausa,
                            Description = _aux.Description
                        };
            }
            return null;
        }
        set { IdCause = (value != null) ? value.IdCausa : (int?)null; }
    }
    /// <summary>
    /// Causas validas de acuerdo con el documento
    /// </summary>
    public List<Causa> AvailableCauses;
}

/// <summary>
/// Inherits the filter fields, so the chosen company, supplier and NotDelivered flag travel back to
/// the caller alongside the document number, milestone rows and supplier list.
/// </summary>
public class PopupResult: PopupFilters
{
    public string DocumentNumber;
    public List<MilestoneItem> Milestones = new List<MilestoneItem>();
    public List<MilestoneSupplier> Suppliers = new List<MilestoneSupplier>();
}

/// <summary>
/// Aggregates per-item outcomes, starting with Error false, zero updates and an empty, non-null
/// message list, so callers can AddRange without null checks.
/// </summary>
public class UpdateResult
{
    private bool error = false;
    private int milestonesupdated = 0;
    private List<string> message = new List<string>();
    public bool Error
    {
        get { return error; }
        set { error = value; }
    }
    public List<string> Message
    {
        get { return message; }
        set { message = value; }
    }
    //Cantidad de milestones actualizados
    public int MilestonesUpdated
    {
        get { return milestonesupdated; }
        set { milestonesupdated = value; }
    }
}

/// <summary>
/// A supplier entry for the popup, adding a display name and PendingMilestones to the inherited
/// supplier data.
/// </summary>
public class MilestoneSupplier : Proveedor
{
    public string DisplayName;
    public int PendingMilestones;
}
