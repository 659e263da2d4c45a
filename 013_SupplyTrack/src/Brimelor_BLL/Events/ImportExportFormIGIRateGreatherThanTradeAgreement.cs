/*
 * Describes a form event that names an origin certificate and a part. FillReplacements loads the
 * Pedimento and the certificate by their ids, then sets the form number and link, the
 * certificate's Referencia and the part number as placeholder values.
 */
using System.Collections.Generic;
using Brimelor.Shared.Utils;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormIGIRateGreatherThanTradeAgreement : BusinessEventRuntime
    {
        // параметры

        public int? IdPedimento;
        public int IdOriginCertificate;
        public string GALDARIOPartNumber;
        
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento != null)
            {
                return new DocumentIdentifier
                {
                    IdPedimento = IdPedimento
                };
            }
            return null;
        }

        /// <summary>
        /// IdPedimento must be set, since .Value throws when it is null; IdOriginCertificate is a
        /// plain int, so an unset value reaches the certificate lookup as 0.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
            OriginCertificateBLL CertificateBLL=new OriginCertificateBLL(loginInfo);
            Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));

            replacements.Set("#OriginCertificateNumber#", CertificateBLL.Select(IdOriginCertificate).Referencia);
            replacements.Set("#PartNumber#", GALDARIOPartNumber);
        }
    }
}
