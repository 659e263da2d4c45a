/*
 * Runtime handler for the MaxMinEventPartMaximumLevel event, with the same flow as the
 * minimum-level handler. The nullable IdMaxMinEvent becomes the document identifier, and
 * FillReplacements resolves the part number and supplier short name and builds both view links.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class MaxMinEventPartMaximumLevel : BusinessEventRuntime
    {
        public int? IdMaxMinEvent;
        public int IdPart;
        public int IdSupplier;
        
        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdMaxMinEvent.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier() { IdMaxMIn = IdMaxMinEvent.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, System.Collections.Generic.IList<SupplyTrack.Objects.Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();

            ParteBLL parteBLL = new ParteBLL(login);
            EntidadBLL entidadBLL = new EntidadBLL(login);
            
            // Both links use the logged-in company rather than a company read from the part or
            // supplier record.
            string strPartURL = Urls.Brimelor_ViewPart(IdPart, login.IdCompany);
            string strSupplierURL = Urls.Brimelor_ViewEntity(IdSupplier, "P", login.IdCompany);

            // Each Select runs with the current login, so IdPart and IdSupplier, which are 0 by
            // default, must be assigned beforehand.
            replacements.Set("#PartNumber#", parteBLL.Select(IdPart).NumeroCompania);
            replacements.Set("#CompanyName#", entidadBLL.Select(IdSupplier).NombreCorto);
            replacements.Set("#PartURL#", strPartURL);
            replacements.Set("#CompanyURL#", strSupplierURL);
        }
    }
}
