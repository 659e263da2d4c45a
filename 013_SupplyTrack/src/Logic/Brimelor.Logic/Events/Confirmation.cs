/*
 * Fills the text placeholders of a milestone confirmation event. It loads the confirmation by its
 * id, then the document reference it points to and that document's details, plus the matching
 * active, confirmable milestone config. From these it derives the document type's display name, a
 * view URL, the company and an action link. Each placeholder is set only when its source value was
 * found.
 */
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class Confirmation : BusinessEventRuntime
    {
        public int? IdMilestoneConfirmation;

        public override int? GetIdMilestoneConfirmation()
        {
            return this.IdMilestoneConfirmation;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo login = this.GetLoginInfo();
            Objects.MilestoneConfirmation temp = new Objects.MilestoneConfirmation();
            Objects.MLDDocumentType documentType = null;
            Objects.DocumentInfo document = null;
            Objects.DocumentReference reference = null;
            BLL.MilestoneConfirmationBLL bllMilestoneConfirm = new BLL.MilestoneConfirmationBLL(login);
            BLL.DocumentReferenceBLL bllDocumentReference = new BLL.DocumentReferenceBLL(login);
            string urlDocument = null;
            string urlLink = null;
            Objects.Entidad company = null;
            IList<Objects.MilestoneConfig> milestones = new List<Objects.MilestoneConfig>();
            // A missing id is sent as -1. If the lookup returns null, every derived value stays
            // null and the milestone list stays empty, so no placeholder is set.
            temp = bllMilestoneConfirm.SelectConfirmationByID(this.IdMilestoneConfirmation.HasValue ? this.IdMilestoneConfirmation.Value : -1);
            if (temp != null)
            {
                reference = bllDocumentReference.SelectDocumentReferenceById(new Objects.DocumentReference { IdDocumentReference = temp.IdDocumentReference });
                if (reference != null) document = bllDocumentReference.GetInformation(reference);
                // Only active, confirmable configs for the confirmation's milestone are returned,
                // and the first one supplies both the name and the company id.
                milestones = new BLL.MilestoneConfigBLL(login).Select(new Objects.MilestoneConfigFinder { IdMilestoneConfig = temp.IdMilestoneConfig, Active = true, Confirmable = true });
                // Type name, URLs, company and link need both a milestone and document details. A
                // milestone with no resolvable document still yields #MilestoneName#, but nothing
                // else.
                if (milestones.Count > 0 && document != null)
                {
                    // The type is matched by the document's type code, rendered as a string, in
                    // the login's culture, so the display name is localized.
                    documentType = new BLL.DocumentTypeBLL(login).SelectDocumentTypeByCodeAndCulture(new Objects.MLDDocumentType { Code = document.DocumentType.ToString(), Culture = login.Culture });
                    urlDocument = Tools.Urls.Brimelor_ViewDocument(reference.IdDocument, reference.DocumentType, milestones[0].IdCompany);
                    company = new BLL.EntidadBLL(Objects.LoginInfo.CurrentLoginInfo).Select(milestones[0].IdCompany);
                    urlLink = new BLL.MilestoneConfirmationBLL(login).GenerateLink(temp);
                }
            }
            if (milestones.Count > 0 && milestones[0].Description != null)
            {
                replacements.Set("#MilestoneName#", milestones[0].Description);
            }
            if (documentType != null)
            {
                replacements.Set("#DocumentName#", documentType.DisplayName);
            }
            if (urlDocument != null)
            {
                replacements.Set("#DocumentURL#", urlDocument);
            }
            if (document != null && document.DocumentNumber != null)
            {
                replacements.Set("#DocumentNumber#", document.DocumentNumber);
            }
            if (company != null && company.RazonSocial != null)
            {
                replacements.Set("#CompanyName#", company.RazonSocial);
            }
            if (urlLink != null)
            {
                replacements.Set("#ActionURL#", urlLink);
            }
        }
    }
}
