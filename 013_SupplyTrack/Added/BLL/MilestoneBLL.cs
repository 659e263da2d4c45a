// Written for the build: business logic of Milestone over MilestoneDAL, with the members its callers use.
// CreateMilestone serves the business events (BusinessEventBLL.TriggerMilestones), the confirmations
// (MilestoneConfirmationBLL, UpdateMilestones.asmx) and Pag_MilestoneManagement; TryCreateMilestone the programmed
// milestones (MilestoneConfigProgramBLL.TickMilestoneProgrammed).
using System;
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class MilestoneBLL : GenericBLL<Milestone, MilestoneDAL, int, MilestoneFinder>
    {
        public MilestoneBLL(LoginInfo li) : base(li) { }

        private MilestoneDAL Dal { get { return new MilestoneDAL() { Map = mapper }; } }

        public Milestone SelectLastStatusMilestoneTransaction(Milestone param)
        {
            return new MilestoneDAL() { Map = mapper }.SelectLastStatusMilestoneTransaction(param);
        }

        public Milestone SelectMilestoneByMCId(Milestone param)
        {
            return new MilestoneDAL() { Map = mapper }.SelectMilestoneByMCId(param);
        }

        public IList<Milestone> SelectMilestonesByCompanyAndSupplier(MilestoneFinder finder)
        {
            return new MilestoneDAL() { Map = mapper }.SelectMilestonesByCompanyAndSupplier(finder);
        }

        public IList<Milestone> SelectByConfirmationId(int idMilestoneConfirmation)
        {
            return new MilestoneDAL() { Map = mapper }.SelectMilestonesByConfirmationId(idMilestoneConfirmation);
        }

        public IList<Milestone> GetMilestonesByException(int idException)
        {
            return new MilestoneDAL() { Map = mapper }.SelectMilestonesByException(idException);
        }

        /// <summary>Creates the milestone of the configuration for a document, ensuring the document's reference first.</summary>
        public Milestone CreateMilestone(MilestoneConfig config, DocumentIdentifier document, string responsible, ExceptionTrack exception,
            int? idSupplierCustomer, DateTime? executionDate, int? idConfirmation, bool manual)
        {
            DocumentReference reference = new DocumentReferenceBLL(li).EnsureReference(document);
            return CreateMilestone(config, reference, responsible, exception, idSupplierCustomer, executionDate, idConfirmation, manual);
        }

        /// <summary>Creates the milestone of a confirmed configuration (MilestoneConfirmationBLL.Confirm).</summary>
        public Milestone CreateMilestone(MilestoneConfig config, DocumentReference reference, string responsible, int idSupplierCustomer, int idConfirmation)
        {
            return CreateMilestone(config, reference, responsible, null, idSupplierCustomer, null, idConfirmation, false);
        }

        /// <summary>Creates the milestone of the configuration for the referenced document: fails with a
        /// SupplyTrackValidationException when the document has it already (MilestoneConfigBLL.ValidateMilestoneCreation);
        /// an exception milestone carries the given exception (inserted when new); then the milestones programmed after
        /// this one are scheduled.</summary>
        public Milestone CreateMilestone(MilestoneConfig config, DocumentReference reference, string responsible, ExceptionTrack exception,
            int? idSupplierCustomer, DateTime? executionDate, int? idConfirmation, bool manual)
        {
            new MilestoneConfigBLL(li).ValidateMilestoneCreation(config, reference.DocumentType, reference.IdDocument.Value);
            Milestone milestone = new Milestone()
            {
                IdMilestoneConfig = config.IdMilestoneConfig.Value,
                IdDocumentReference = reference.IdDocumentReference,
                MilestoneCode = config.Code,
                Description = config.Description,
                Exception = config.Exception == true,
                ExecutionDate = executionDate ?? DateTime.Now,
                IdConfirmation = idConfirmation,
                IdSupplierCustomerTarget = idSupplierCustomer > 0 ? idSupplierCustomer : null,
                Responsible = responsible,
                Manual = manual,
                PendingSynchronization = true
            };
            if (config.Exception == true && exception != null)
            {
                if (exception.IdException <= 0)
                {
                    exception.IdDocumentReference = reference.IdDocumentReference;
                    exception.GUIDMLUpdate = Guid.NewGuid();
                    exception.IdException = new ExceptionTrackBLL(li).InsertException(exception);
                }
                milestone.IdException = exception.IdException;
            }
            milestone.IdMilestone = Dal.InsertMilestone(milestone);
            new MilestoneConfigProgramBLL(li).CreateMilestoneProgrammedByMilestone(milestone, reference);
            return milestone;
        }

        /// <summary>Saves the milestone; synchronize marks it to be sent again to the Brimelor web service.</summary>
        public void UpdateMilestone(Milestone milestone, bool synchronize)
        {
            milestone.PendingSynchronization = synchronize;
            Dal.UpdateMilestoneByID(milestone);
        }

        /// <summary>Creates the milestone of a programmed milestone once its date has come, sends its notifications, and
        /// closes the program (IdGeneratedMilestone, Active = false). Returns whether it was due.</summary>
        public bool TryCreateMilestone(MilestoneProgrammed programmed)
        {
            DateTime? date = programmed.getProgrammedDate();
            if (!date.HasValue || date.Value > DateTime.Now)
                return false;
            MilestoneConfig config = new MilestoneConfigBLL(li).SelectMilestoneConfigActive(programmed.IdMilestoneConfigTarget, null, li.Culture, true);
            DocumentReference reference = new DocumentReferenceBLL(li).GetReference(programmed.IdDocumentReference);
            if (config != null && reference != null)
            {
                try
                {
                    Milestone milestone = CreateMilestone(config, reference, li.Login, null, null, date, null, false);
                    programmed.IdGeneratedMilestone = milestone.IdMilestone;
                    // its notifications, as UpdateMilestones sends those of a milestone it makes, for the document's company
                    int? idCompany = li.IdCompany > 0 ? li.IdCompany : reference.DocumentInfo?.IdCompany;
                    new BusinessEventBLL(new LoginInfo { Login = li.Login, IdCompany = idCompany ?? 0, Culture = li.Culture }).TriggerNotifications(milestone);
                }
                catch (SupplyTrackValidationException ex) // the document has the milestone already
                {
                    ErrorLog.Insert(ex);
                }
            }
            programmed.Active = false;
            new MilestoneConfigProgramDAL() { Map = mapper }.UpdateMilestoneProgrammed(programmed);
            return true;
        }

        /// <summary>Date the document is due to be delivered (milestones programmed before delivery).</summary>
        public DateTime? GetDeliveryDate(int idDocument, DocumentGeneralType documentType)
        {
            Dictionary<string, object> values = new Dictionary<string, object>() { { "IdDocument", idDocument }, { "DocumentType", documentType.ToString() } };
            return Dal.Map.QueryForObject<DateTime?>("GetDeliveryDateByDocument", values);
        }

        private static readonly Dictionary<string, WService> webServiceByDocumentCode = new Dictionary<string, WService>()
        {
            { "POR", WService.PurchaseOrder }, { "POL", WService.PurchaseRelease }, { "PIN", WService.PurchaseInvoice },
            { "TDD", WService.TransportDocument }, { "WRE", WService.WMSReception }, { "YRE", WService.YMSReception },
            { "LBI", WService.LogisticBilling }, { "SEC", WService.LogisticBillingExtraCharges }, { "CAR", WService.CargoRelease },
            { "IEF", WService.ImportExport }, { "QUO", WService.PurchaseQuotation }, { "POC", WService.LogisticPurchaseOrder },
            { "CEO", WService.CertificateOrigin }, { "SOR", WService.SaleOrder }, { "SEI", WService.SaleInvoice },
            { "AOC", WService.AffidavitOrigin }
        };

        private string GetDocumentTypeCode(string idDocumentType)
        {
            int id;
            if (!int.TryParse(idDocumentType, out id) || id < 0)
                return null;
            MLDDocumentType type = new DocumentTypeBLL(li).SelectDocumentTypeByID(new MLDDocumentType() { IdDocumentType = id, Culture = li.Culture });
            return type != null ? type.Code : null;
        }

        /// <summary>Autocomplete web service that lists the documents of a document type (by its id); Empty for none.</summary>
        public WService GetWebServiceType(string idDocumentType)
        {
            WService service;
            string code = GetDocumentTypeCode(idDocumentType);
            return code != null && webServiceByDocumentCode.TryGetValue(code, out service) ? service : WService.Empty;
        }

        /// <summary>City of a document: { id of the city, its name } (empty when the document has none).</summary>
        public object[] SearchCityDoc(string idDocumentType, int idDocument)
        {
            Dictionary<string, object> values = new Dictionary<string, object>() { { "IdDocument", idDocument }, { "DocumentType", GetDocumentTypeCode(idDocumentType) }, { "Culture", li.Culture } };
            ObjectWS city = Dal.Map.QueryForObject<ObjectWS>("SearchCityDoc", values);
            return city != null ? new object[] { city.ID, city.Value } : new object[] { string.Empty, string.Empty };
        }

        /// <summary>Suppliers of the company with milestones for the responsible (filters.LoginUser) to update.</summary>
        public List<MilestoneSupplier> GetSuppliersByResponsibleAndCompany(PopupFilters filters)
        {
            return new List<MilestoneSupplier>(Dal.SelectSuppliersByResponsibleAndCompany(filters));
        }

        /// <summary>Milestones pending update for the popup's filters.</summary>
        public List<MilestoneItem> GetUpdateMilestoneItems(PopupFilters filters)
        {
            return new List<MilestoneItem>(Dal.SelectUpdateMilestoneItems(filters));
        }
    }
}
