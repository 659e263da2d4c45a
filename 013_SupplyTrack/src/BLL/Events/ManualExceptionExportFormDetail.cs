/*
 * Business event for a manual exception on an import/export form detail line. The document is
 * identified by IdPedimentoDetail, and the exception track is whatever the caller set on the
 * public field. FillReplacements first finds the detail row, then loads its parent form to fill
 * the document number and a link to the form view.
 */
using System.Collections.Generic;
using System.Linq;
using Brimelor.ServerTools.Logs;
using Brimelor.Shared.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Logic;
using SupplyTrack.BLL;
using SupplyTrack.Objects.SearchResult;
using SupplyTrack.Objects.SearchFilter;
using SupplyTrack.Resources;
using Brimelor.ServerTools.Emails;
using Brimelor.ServerTools.BusinessEvents;
using SupplyTrack.Shared.Communication;
using System.Xml.XPath;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ManualExceptionExportFormDetail : BusinessEventRuntime
    {
        public int? IdPedimentoDetail;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Without a detail id, no document identifier is offered.
            if (IdPedimentoDetail != null)
                return new DocumentIdentifier { IdPedimentoDetail = IdPedimentoDetail.Value };
            return null;
        }

        public override ExceptionTrack GetExceptionTrack()
        {
            // Returns the field as the caller set it, or null when it was never set.
            if (exceptionTrack != null)
                return exceptionTrack;
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(login);
            Pedimento pedimento = new Pedimento();
            // Busca el pedimento por el id del pedimento detalle
            PedimentoBLL pprepedimentoBLL_1 = new PedimentoBLL(login);
            PrepedimentoDetailBLL prepedimentoDetailBLL = new PrepedimentoDetailBLL(login);
            IList<PrepedimentoDetail> prepedientosDetail = new List<PrepedimentoDetail>();
            PrepedimentoDetailFinder prepedimentoDetailFinder = new PrepedimentoDetailFinder();
            // IdPedimentoDetail must be set before this runs; .Value throws when it is null,
            // unlike GetDocumentIdentifier.
            prepedimentoDetailFinder.IdDetallePrepedimento = IdPedimentoDetail.Value;
            prepedientosDetail = prepedimentoDetailBLL.Select(prepedimentoDetailFinder);
            // If no detail row matches, neither placeholder is set. Otherwise only the first
            // match's IdPrepedimento is used to load the form.
            if (prepedientosDetail.Count > 0)
            {
                pedimento = pedimentoBLL.Select(prepedientosDetail[0].IdPrepedimento);
                replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
                replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
            }
        }
    }
}
