/*
 * Business event for a transport document with premium freight that identifies itself and fills
 * placeholders exactly as TransportDocumentInternationalClosed does: a null identifier without an
 * id, otherwise Guia1 as document number and a view URL from the document and company ids.
 */
#region Using

using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IBatisNet.Common.Utilities;

#endregion

namespace SupplyTrack.Events
{
    public class TransportDocumentWithPremiumFreight : BusinessEventRuntime
    {
        public int? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
            {
                return new DocumentIdentifier() { IdTransportDocument = IdTransportDocument.Value };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = base.GetLoginInfo();
            SupplyTrack.BLL.DocumentoTransporteBLL dTransBLL = new SupplyTrack.BLL.DocumentoTransporteBLL(loginInfo);
            // Needs IdTransportDocument set, since .Value throws InvalidOperationException on
            // null.
            SupplyTrack.Objects.DocumentoTransporte objDT = dTransBLL.Select(IdTransportDocument.Value);

            replacements.Set("#DocumentNumber#", objDT.Guia1);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewTransportDocument(objDT.IdDocumentoTransporte, objDT.IdCompania));
        }
    }
}
