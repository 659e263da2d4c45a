/*
 * Defines a business event for a transport document whose carrier differs from a default carrier.
 * It is identified by IdTransportDocument and fills two placeholders with the carriers' entity
 * numbers.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
namespace SupplyTrack.Events
{
    public class TransportDocumentCarrierDifferentToPartDefaultCarrier : BusinessEventRuntime
    {
        /// <summary>
        /// Id Documento Transporte
        /// </summary>
        public int? IdTransportDocument;
        /// <summary>
        /// Id Carrier in Transport Document
        /// </summary>
        public int IdCarrier1;
        /// <summary>
        /// Id default Carrier in Company Parts
        /// </summary>
        public int IdCarrier2;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdTransportDocument = IdTransportDocument.Value
                };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // Both carriers are loaded as entities by id. IdTransportDocument is not read here, so
            // this method works even when that id is null.
            var login = this.GetLoginInfo(); var documentoTransporteBLL = new DocumentoTransporteBLL(login);
            var entidadBLL = new EntidadBLL(login);
            var carrier1 = entidadBLL.Select(this.IdCarrier1);
            var carrier2 = entidadBLL.Select(this.IdCarrier2);
            // #CarrierNumber1# receives the first carrier's entity number and #CarrierNumber2# the
            // second's, in that order.
            replacements.Set("#CarrierNumber1#", carrier1.NumeroEntidad);
            replacements.Set("#CarrierNumber2#", carrier2.NumeroEntidad);
        }
    }
}
