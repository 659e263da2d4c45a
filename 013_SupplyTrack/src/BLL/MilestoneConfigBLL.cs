/*
 * Business rules for milestone configurations: base configurations identified by company,
 * direction (Inbound), code and business event, language rows per culture, and customizations per
 * supplier or customer. The Apply methods choose between update, reactivation and insert, and then
 * insert or update the matching language row. All finder queries, including the
 * SelectMilestoneConfigActive overloads, go through the overridden Select and so straight to
 * MilestoneConfigDAL. The validation methods use DocumentReferenceBLL and milestone queries to
 * check whether a milestone, or one later in the sequence, already exists for a document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using FK = Brimelor.Shared.Exceptions.FaultException;
using System.ServiceModel;
using Brimelor.SharedExceptions;
using System.Collections;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Exceptions;
using Brimelor.Shared;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
namespace SupplyTrack.BLL
{
    public class MilestoneConfigBLL : GenericBLL<MilestoneConfig, MilestoneConfigDAL, int, MilestoneConfigFinder>
    {
        /// <summary>
        /// Shared DAL used only by InsertMilestoneConfig, InsertMilestoneConfigLng,
        /// UpdateMilestoneConfig and UpdateMilestoneConfigLng; the other methods create a new
        /// MilestoneConfigDAL per call.
        /// </summary>
        MilestoneConfigDAL MilestoneConfigDAL = new MilestoneConfigDAL();

        public MilestoneConfigBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// Obsolete with error set to true, so a call that resolves to this member through a
        /// MilestoneConfigBLL reference fails to compile; a call through the base type still
        /// reaches this override and gets -1. Inserts go through InsertMilestoneConfig or
        /// ApplyConfigurationBase.
        /// </summary>
        [Obsolete("Metodo generico no se podra usar para esta logica de negocios", true)]
        public override int Insert(MilestoneConfig obj)
        {
            return -1;
        }

        public int InsertMilestoneConfig(MilestoneConfig Param)
        {
            // Returns the id the DAL reports for the new base row; no language row is written
            // here, and ApplyConfigurationBase pairs this with InsertMilestoneConfigLng.
            return MilestoneConfigDAL.InsertMilestoneConfig(Param);
        }

        public void InsertMilestoneConfigLng(MilestoneConfig Param)
        {
            MilestoneConfigDAL.InsertMilestoneConfigLng(Param);
        }

        #region getConfigurations

        /// <summary>
        /// Return the list of relative configurations according the current configuration parameter
        /// </summary>
        /// <param name="objMilestoneConfig">The Current Configuration</param>
        /// <param name="isException">Parameter indicates if it's exception</param>
        /// <param name="displacement">Parameter indicates the consecutive number of first relative configuration</param>
        /// <returns></returns>
        public IList<MilestoneConfig> RelativeConfigurations(MilestoneConfig objMilestoneConfig, bool isException, int displacement)
        {
            var milestoneConfigDAL = new MilestoneConfigDAL();
           
            // Shifts the caller's object in place: with Consecutive 3 and displacement 1 the query
            // runs from 4, and the passed MilestoneConfig keeps 4 afterwards, so a second call on
            // the same object shifts again.
            objMilestoneConfig.Consecutive = objMilestoneConfig.Consecutive + displacement;

            return milestoneConfigDAL.SelectNextConfigurationsByTransition(objMilestoneConfig, isException);
        }

        public bool HasPosteriorMilestone(MilestoneConfig milestoneConfig, DocumentGeneralType documentType, int idDocument)
        {
            bool flag = false;
            MilestoneError messageError = MilestoneError.No_Error;
            string posteriorCode = string.Empty;
            // Configurations that come after the given one; any existing milestone on the document
            // for one of them means a later step has already been recorded.
            IList<MilestoneConfig> objNextConfigurations = NextCofigurationsAll(milestoneConfig);
            DocumentReferenceBLL objBLLDocReference = new DocumentReferenceBLL(li);
            // Resolves the document type and id to its reference record, whose IdDocumentReference
            // and DocumentInfo.DocumentNumber identify the document's milestones.
            DocumentReferenceFinder objDocRefFinder = objBLLDocReference.GetFinderDocumentReference(documentType, idDocument);
            DocumentReference objDocRef = new DocumentReference();
            DocumentReferenceBLL blLDocReference = new DocumentReferenceBLL(li);
            objDocRef = blLDocReference.GetReferenceByDocumentObj(objDocRefFinder);
            DocumentInfo objDocInfo = objDocRef.DocumentInfo;
            Milestone objMilestone = new Milestone();
            objMilestone.IdDocumentReference = objDocRef.IdDocumentReference;
            objMilestone.DocumentNumber = objDocInfo.DocumentNumber;
            MilestoneDAL milestoneDAL = new MilestoneDAL();
            IList<Milestone> objListMiles = milestoneDAL.SelectMilestoneDocument(objMilestone);

            // Every existing milestone is compared with every following configuration, and a match
            // needs the same configuration id, document number and reference id; once the flag is
            // set it stays true for the rest of the loop.
            foreach (Milestone item in objListMiles)
            {
                foreach (MilestoneConfig c in objNextConfigurations)
                {
                    if (item.IdMilestoneConfig == c.IdMilestoneConfig &&
                        item.DocumentNumber == objMilestone.DocumentNumber &&
                        item.IdDocumentReference == objMilestone.IdDocumentReference)
                    {
                        messageError = MilestoneError.Posterior_Milestone_Was_Created;
                        posteriorCode = c.Code;
                        flag = true;
                    }
                }
            }

            if (messageError == MilestoneError.Posterior_Milestone_Was_Created)
            {
                string message = SupplyTrack.Resources.LogMessages.Error_PosteriorMilestoneWasCreated;
                message = message.Replace("#CODE_CURRENT#", milestoneConfig.Code);
                message = message.Replace("#CODE_POSTERIOR#", posteriorCode);
            }

            // True means at least one later milestone already exists for the document.
            return flag;
        }

        public void ValidateMilestoneCreation(MilestoneConfig objMilestoneConfig, DocumentGeneralType documentType, int idDocument)
        {
            MilestoneBLL milestoneBLL = new MilestoneBLL(new LoginInfo());

            #region validates if the milestone already exists
            IList<Milestone> lstMilestone;
            DocumentReferenceBLL blLDocReference = new DocumentReferenceBLL(li);
            DocumentReferenceFinder finderDocRef = blLDocReference.GetFinderDocumentReference(documentType, idDocument);

            DocumentReference objDocRef = new DocumentReference();
            DocumentReferenceBLL blLDocReference_2 = new DocumentReferenceBLL(li);
            objDocRef = blLDocReference_2.GetReferenceByDocumentObj(finderDocRef);

            // The document number searched comes from a DocumentInfo built from the type and id,
            // while the reference id comes from the resolved DocumentReference.
            DocumentInfo objDocDetail = new DocumentInfo(documentType, idDocument);
            MilestoneFinder mileFinder = new MilestoneFinder();
            mileFinder.IdDocumentReference = objDocRef.IdDocumentReference;
            mileFinder.DocumentNumber = objDocDetail.DocumentNumber;
            // Value throws InvalidOperationException when the configuration has no id, so only
            // saved configurations can be validated.
            mileFinder.IdMilestoneConfig = objMilestoneConfig.IdMilestoneConfig.Value;

            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);
            MilestoneError messageError = MilestoneError.No_Error;
            
            lstMilestone = objMilestoneBLL.Select(mileFinder);
            // Any existing milestone with this configuration on the same document blocks creation.
            if (lstMilestone.Count > 0)
                messageError = MilestoneError.Milestone_Exists;

            if (messageError == MilestoneError.Milestone_Exists)
            {
                string message = SupplyTrack.Resources.LogMessages.Error_MilestoneExists;
                // The #MILESTONE_CODE# placeholder is replaced with the configuration code before
                // the validation exception is thrown; a normal return means the milestone may be
                // created.
                message = message.Replace("#MILESTONE_CODE#", objMilestoneConfig.Code);

                throw new Exceptions.SupplyTrackValidationException(message);
            }
            #endregion
        }

        /// <summary>
        /// Return the list of next configurations according the current configuration parameter
        /// </summary>
        /// <param name="objCurrentConfig"></param>
        /// <returns></returns>
        public IList<MilestoneConfig> NextCofigurationsAll(MilestoneConfig objCurrentConfig)
        {
            var milestoneConfigDAL = new MilestoneConfigDAL();
            try
            {
                return milestoneConfigDAL.SelectNextCofigurationsAll(objCurrentConfig);
            }
            catch (Exception ex)
            {
                // A failure is written to the error log under a fresh LoginInfo and rethrown with
                // the UnknownError text; the inner exception passed on is ex.InnerException, so
                // the caught exception itself is kept only in the error log.
                ErrorLogBLL _ErrorLogBLL = new ErrorLogBLL(new LoginInfo());
                _ErrorLogBLL.InsertErrorLog(ex, SupplyTrack.Resources.Errors.UnknownError);
                throw new Exception(SupplyTrack.Resources.Errors.UnknownError, ex.InnerException);
            }
        }

        #region 20170501 GetResourcesReplacements

        public MilestoneConfigResources.Replacements GetResourcesReplacements(Milestone objMilestone)
        {
            // Collects the text-replacement values for a milestone: its description and status
            // first, then document number, document name, link and company name through the two
            // FillReplacements overloads.
            var replacements = new MilestoneConfigResources.Replacements();
            FillReplacements(replacements, objMilestone);
            return replacements;
        }

        void FillReplacements(MilestoneConfigResources.Replacements replacements, Milestone objMilestone)
        {
            replacements.MilestoneDescription = objMilestone.Description;
            replacements.MilestoneStatus = objMilestone.Status;

            DocumentReferenceBLL referenceBLL = new DocumentReferenceBLL(li);
            // Loads the milestone's document reference and passes it to the overload below, which
            // reads the document details.
            DocumentReference objDocRef = referenceBLL.GetReference(objMilestone.IdDocumentReference);

            FillReplacements(replacements, objDocRef);
        }

        void FillReplacements(MilestoneConfigResources.Replacements replacements, DocumentReference objDocRef)
        {
            DocumentReferenceBLL referenceBLL = new DocumentReferenceBLL(li);
            // The reference is loaded again by id to get its DocumentInfo, so only
            // IdDocumentReference of the passed object is used.
            DocumentIdentifier docIdentifier = referenceBLL.GetReference(objDocRef.IdDocumentReference);
            DocumentInfo objDocInfo = docIdentifier.DocumentInfo;

            replacements.DocumentNumber = objDocInfo.DocumentNumber;
            replacements.DocumentDescription = Document.GetDocumentName(objDocInfo.DocumentType);
            // The link and the company name both need a company id; without one they stay unset
            // and only the number and the description are filled.
            if (objDocInfo.IdCompany.HasValue)
            {
                replacements.DocumentLink = Urls.Brimelor_ViewDocument(objDocInfo.IdDocument, objDocInfo.DocumentType, objDocInfo.IdCompany.Value);
                EntidadBLL entidadBLL = new EntidadBLL(li);
                Entidad objCompany = entidadBLL.Select(objDocInfo.IdCompany.Value);
                // A company that is not found leaves CompanyName unset instead of failing.
                if (objCompany != null)
                {
                    replacements.CompanyName = objCompany.NombreCorto;
                }
            }
        }


        /// <summary>
        /// Get operation type according to the Process(Import or Export) 
        /// Import= 0 - Export = 1
        /// </summary>
        /// <returns></returns>
        public bool? GetOperationTypeBySupplierCustomer(int IdSupplierCustomer)
        {
            var milestoneConfigDAL = new MilestoneConfigDAL();
            MilestoneConfigFinder finder= new MilestoneConfigFinder();
            Entidad _Entidad = new Entidad();
            _Entidad = new EntidadBLL(li).Select(IdSupplierCustomer);
            OperationType operationType = OperationType.None;
            // Maps the entity's Tipo to a direction: '2' and 'P' give Outbound, 'L' gives Inbound,
            // and 'A' or any other character leaves None.
            switch (_Entidad.Tipo)
                {
                    case 'A':  // A -Ambos
                        operationType = OperationType.None;
                        break;
                    case '2':  // 2 -Customer
                    case 'P':  // P Proveedor - Supplier
                        operationType = OperationType.Outbound;
                        break;
                    case 'L':  // L -Logistico - Logistics
                        operationType = OperationType.Inbound;
                        break;
                }

            // Outbound becomes true, Inbound false and None stays null; for example a supplier
            // ('P') returns true, a logistics entity ('L') false and 'A' null.
            bool? operation = null;
           
            if (operationType == OperationType.Outbound)
            {
                 operation = true;
            }
            else if (operationType == OperationType.Inbound)
            {
                operation = false;
            }
                
            return operation;
        }

        #endregion 20170501 GetResourcesReplacements

        #endregion getConfigurations

        public IList<MilestoneConfig> SelectMilestoneConfigLng(MilestoneConfigFinder finder)
        {
            try
            {
                return new MilestoneConfigDAL().SelectMilestoneConfigLng(finder);
            }
            catch (Exception ex)
            {
                // Rethrows with only the inner exception's message text; the caught exception is
                // not attached.
                throw new Exception(ex.InnerException.Message);
            }
        }

        public MilestoneConfig SelectMilestoneConfigActive(string code, int idCompany, int? idSupplierCustomer, bool inbound, string culture,bool? enable)
        {
            // Starts from an empty MilestoneConfig, so when nothing matches the caller gets an
            // object with default values, not null.
            MilestoneConfig objMilestoneConfigFinded = new MilestoneConfig();

            // Filters by code, company, supplier or customer, direction, culture and enabled
            // state; when several rows match, the first row the DAL returns is taken.
            IList<MilestoneConfig> MilestoneConfigs = new MilestoneConfigBLL(li).Select(new MilestoneConfigFinder()
            {
                Code = code,
                IdCompany = idCompany,
                IdSupplierCustomer = idSupplierCustomer,
                Inbound = inbound,
                Culture = culture,
                Enabled = enable
            });

            if (MilestoneConfigs.Count > 0)
                objMilestoneConfigFinded = MilestoneConfigs[0];

            return objMilestoneConfigFinded;
        }

        public MilestoneConfig SelectMilestoneConfigActive(int idMilestoneConfig, int? idSupplierCustomer, string culture, bool? enable)
        {
          // Unlike the code-based overload, this one returns null when no configuration matches.
          MilestoneConfig objMilestoneConfigFinded = null;
            MilestoneConfigFinder objMilestoneFinder = new MilestoneConfigFinder()
            {
                IdMilestoneConfig = idMilestoneConfig,
                IdSupplierCustomer = idSupplierCustomer,
                Culture = culture,
                Enabled = enable
            };
            IList<MilestoneConfig> MilestoneConfigs = new MilestoneConfigBLL(li).Select(objMilestoneFinder);

            if (MilestoneConfigs.Count > 0)
                objMilestoneConfigFinded = MilestoneConfigs[0];

            return objMilestoneConfigFinded;
        }

        public IList<MilestoneConfig> SelectMilestoneConfigActive(int idBusinessEvent, int idCompany, bool inbound, int? idSupplierCustomer, string culture, bool? enable)
        {
            MilestoneConfig objMilestoneConfigFinded = new MilestoneConfig();

            // Returns the whole match list for the business event, company and direction rather
            // than the first row; the list may be empty.
            IList<MilestoneConfig> MilestoneConfigs = new MilestoneConfigBLL(li).Select(new MilestoneConfigFinder()
            {
                IdCompany = idCompany,
                IdSupplierCustomer = idSupplierCustomer,
                IdBusinessEvent = idBusinessEvent,
                Inbound = inbound,
                Culture = culture,
                Enabled = enable
            });

            return MilestoneConfigs;
        }

        #region overload methods
        /// <summary>
        /// Replaces the generic Select, so every finder query here goes straight to
        /// MilestoneConfigDAL.Select on a new DAL.
        /// </summary>
        public override IList<MilestoneConfig> Select(MilestoneConfigFinder param)
        {
            var milestoneConfigDAL = new MilestoneConfigDAL();
            return milestoneConfigDAL.Select(param);
        }

        public void UpdateMilestoneConfig(MilestoneConfig Obj)
        {
            try
            {
                MilestoneConfigDAL.UpdateMilestoneConfig(Obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error: Update Milestone Config Language", ex.InnerException);
            }
        }

        public void UpdateMilestoneConfigLng(MilestoneConfig Obj)
        {
            try
            {
                MilestoneConfigDAL.UpdateMilestoneConfigLng(Obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error: Update Milestone Config Language", ex.InnerException);
            }
        }
        #endregion

        #region Apply Configuration

        /// <summary>
        /// Create a new Milestone configuration base or update the existing
        /// </summary>
        /// <param name="objMilestoneConfig"></param>
        /// <returns></returns>
        public int ApplyConfigurationBase(MilestoneConfig objMilestoneConfig)
        {
            int idMilestoneConfigFinal = -1;
            MilestoneConfigDAL milesConfigDAL = new MilestoneConfigDAL();
            MilestoneConfigFinder milesConfigFinder = new MilestoneConfigFinder();
            // The culture always comes from the login and overrides any value on the object, so
            // the language row written below belongs to the current user's culture.
            objMilestoneConfig.Culture = li.Culture;
            
            // An existing id means a plain update of the base row and of its language row, with no
            // lookup and no reactivation.
            if (objMilestoneConfig.IdMilestoneConfig != null) //Update
            {
                idMilestoneConfigFinal = objMilestoneConfig.IdMilestoneConfig.Value;
                milesConfigDAL.UpdateMilestoneConfig(objMilestoneConfig);
                milesConfigDAL.UpdateMilestoneConfigLng(objMilestoneConfig);
                return idMilestoneConfigFinal;
            }
            else
            {
                milesConfigFinder.IdCompany = objMilestoneConfig.IdCompany;
                milesConfigFinder.Inbound = objMilestoneConfig.Inbound;
                milesConfigFinder.Code = objMilestoneConfig.Code;
                milesConfigFinder.IdBusinessEvent = objMilestoneConfig.IdBusinessEvent;

                // For a new configuration, the method first looks for an inactive one with the
                // same company, direction, code and business event, so that one is reused instead
                // of inserting a second row with the same key.
                IList<MilestoneConfig> milesConfigs = milesConfigDAL.SelectMilestoneConfigInactive(milesConfigFinder);
                if (milesConfigs.Count > 0)// Found a Milestone Config with IdCompany-IdEvent-code-inbound
                {
                    // Reactivation: the inactive row's id is adopted, Active is set to true and
                    // the whole object is written over that row.
                    objMilestoneConfig.IdMilestoneConfig = milesConfigs[0].IdMilestoneConfig.Value;
                    objMilestoneConfig.Active = true;
                    milesConfigDAL.UpdateMilestoneConfig(objMilestoneConfig);
                    idMilestoneConfigFinal = milesConfigs[0].IdMilestoneConfig.Value;
                }
                else // not found a Milestone Config
                {
                    idMilestoneConfigFinal = milesConfigDAL.InsertMilestoneConfig(objMilestoneConfig);
                }

                // Both branches continue with the chosen id. For example, a matching inactive row
                // 42 is updated and row 42 gets the language row; with no match, the id returned
                // by the insert is used instead.
                objMilestoneConfig.IdMilestoneConfig = idMilestoneConfigFinal;
                milesConfigFinder = new MilestoneConfigFinder();
                milesConfigFinder.IdMilestoneConfig = idMilestoneConfigFinal;
                milesConfigFinder.Culture = li.Culture;
                // Language rows are keyed by id and culture: an existing row for the login culture
                // is updated, otherwise a new one is inserted.
                IList<MilestoneConfig> milesConfigsChild = milesConfigDAL.SelectMilestoneConfigLng(milesConfigFinder);
                if (milesConfigsChild.Count > 0)
                    milesConfigDAL.UpdateMilestoneConfigLng(objMilestoneConfig);
                else
                    milesConfigDAL.InsertMilestoneConfigLng(objMilestoneConfig);

                return idMilestoneConfigFinal;
            }
        }

        /// <summary>
        /// Create a new Milestone configuration custom or update the existing
        /// </summary>
        /// <param name="objMilestoneConfig"></param>
        /// <returns></returns>
        public int ApplyConfigurationCustom(MilestoneConfig objMilestoneConfig)
        {
            int idStationConfigFinal = -1;            
            MilestoneConfigCustomBLL objMilestoneConfigCustomBll = new MilestoneConfigCustomBLL(li);
           
            MilestoneConfigCustom objMilestoneConfigCustom;

            MilestoneConfigDAL milesConfigDAL = new MilestoneConfigDAL();
            MilestoneConfigFinder finderSearch = new MilestoneConfigFinder();
            
            finderSearch.IdCompany = objMilestoneConfig.IdCompany;
            finderSearch.Inbound = objMilestoneConfig.Inbound;
            finderSearch.Culture = objMilestoneConfig.Culture;
            finderSearch.Code = objMilestoneConfig.Code;
            finderSearch.IdBusinessEvent = objMilestoneConfig.IdBusinessEvent;
            finderSearch.IdMilestoneConfig = objMilestoneConfig.IdMilestoneConfig;

            // The customization is attached to the first base configuration matching company,
            // direction, culture, code, business event and id; if none matches, the else branch
            // creates a new base.
            IList<MilestoneConfig> milesConfigs = Select(finderSearch);

            if (milesConfigs.Count > 0)
            {
                objMilestoneConfigCustom = new MilestoneConfigCustom();
                objMilestoneConfigCustom.IdMilsetoneConfig = milesConfigs[0].IdMilestoneConfig.Value;
                // Value throws InvalidOperationException when no supplier or customer is set, so a
                // customization needs one.
                objMilestoneConfigCustom.IdSupplierCustomer = objMilestoneConfig.IdSupplierCustomer.Value;
                objMilestoneConfigCustom.Description = objMilestoneConfig.Description;
                objMilestoneConfigCustom.Active = objMilestoneConfig.Enabled;
                objMilestoneConfigCustom.ModifiedDate = DateTime.Now;

                // GetCustomization returns the id of the customization record for this base and
                // this supplier or customer; that id is the method's result.
                idStationConfigFinal = objMilestoneConfigCustomBll.GetCustomization(objMilestoneConfigCustom);
                objMilestoneConfig.IdMilestoneConfigCustom = idStationConfigFinal;
                // Clearing IdMilestoneConfig and setting IdMilestoneConfigCustom makes the
                // following language writes target the customization instead of the base.
                objMilestoneConfig.IdMilestoneConfig = null;

                finderSearch = new MilestoneConfigFinder();
                finderSearch.IdMilestoneConfigCustom = idStationConfigFinal;
                finderSearch.Culture = li.Culture;


                // A customization language row is written only when the description differs from
                // the base's; with the same description nothing is written here.
                if (milesConfigs[0].Description != objMilestoneConfig.Description)
                {
                    IList<MilestoneConfig> stConfigsChild = milesConfigDAL.SelectMilestoneConfigLng(finderSearch);
                    if (stConfigsChild.Count > 0)
                    {
                        milesConfigDAL.UpdateMilestoneConfigLng(objMilestoneConfig);
                    }
                    else
                    {
                        // Active is set to true only for a newly inserted language row; an
                        // existing row is updated as it is.
                        objMilestoneConfig.Active = true;
                        milesConfigDAL.InsertMilestoneConfigLng(objMilestoneConfig);
                    }
                }

                return idStationConfigFinal;
            }
            else //No exist
            {
                // No base found: a new base is inserted as inactive together with its base
                // language row, and only then is the customization created on top of it.
                objMilestoneConfig.Active = false;
                int idMilestoneConfigFinal = milesConfigDAL.InsertMilestoneConfig(objMilestoneConfig);
                objMilestoneConfig.IdMilestoneConfig = idMilestoneConfigFinal;
                objMilestoneConfig.IdMilestoneConfigCustom = null;
                milesConfigDAL.InsertMilestoneConfigLng(objMilestoneConfig);

                objMilestoneConfigCustom = new MilestoneConfigCustom();
                objMilestoneConfigCustom.IdMilsetoneConfig = idMilestoneConfigFinal;
                objMilestoneConfigCustom.IdSupplierCustomer = objMilestoneConfig.IdSupplierCustomer.Value;
                objMilestoneConfigCustom.Description = objMilestoneConfig.Description;
                objMilestoneConfigCustom.Active = objMilestoneConfig.Enabled;
                idStationConfigFinal = objMilestoneConfigCustomBll.GetCustomization(objMilestoneConfigCustom);
                // Same switch as in the branch above: the second InsertMilestoneConfigLng writes
                // against the customization id, not the base id.
                objMilestoneConfig.IdMilestoneConfig = null;
                objMilestoneConfig.IdMilestoneConfigCustom = idStationConfigFinal;
                milesConfigDAL.InsertMilestoneConfigLng(objMilestoneConfig);
                return idStationConfigFinal;
            }
        }

        /// <summary>
        /// Delete a Milestone Configuration
        /// </summary>
        /// <param name="milestoneConfig"></param>
        /// <returns></returns>
        public bool DeleteConfigurationBase(MilestoneConfig milestoneConfig)
        {
            MilestoneConfigDAL milestoneConfigDAL = new MilestoneConfigDAL();
            MilestoneConfigFinder finderConfig = new MilestoneConfigFinder();
            finderConfig.IdMilestoneConfig = milestoneConfig.IdMilestoneConfig;
            finderConfig.Culture = li.Culture;
            // Existence is checked by id in the login culture; when nothing is found nothing is
            // deleted and false is returned, otherwise the DAL's result is returned.
            IList<MilestoneConfig> milestonesConfig = Select(finderConfig);
            
            if (milestonesConfig.Count > 0)
                return milestoneConfigDAL.DeleteConfigurationBase(milestoneConfig);
            else
                return false;
        }
       
        /// <summary>
        /// Delete the language of a Milestone Config
        /// </summary>
        /// <param name="milestoneConfig"></param>
        public void DeleteLanguageOfConfigCustom(MilestoneConfig milestoneConfig)
        {
            MilestoneConfigDAL milestoneConfigDAL = new MilestoneConfigDAL();
            // Unlike DeleteConfigurationBase, no existence check is made before the DAL call.
            milestoneConfigDAL.DeleteLanguageOfConfigCustom(milestoneConfig);
        }
        #endregion
    }
}
