/*
 * Business event for a pedimento line whose HTS code differs from the invoice line.
 * GetDocumentIdentifier ties the event to the pedimento. FillReplacements looks up the pedimento,
 * the HTS code and the part, and fills the document number, view URL, HTS number and part number.
 */
using System;
using System.Collections.Generic;
using Objects = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;
// using SupplyTrack.Enum;
using SupplyTrack.Exceptions;
// using SupplyTrack.Constants;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ImportExportFormDetailHTSCodeDifferentToInvoiceDetail : BusinessEventRuntime
    {

        public Nullable<System.Int32> IdPedimento;
        public Int32 IdHTS;
        public Int32 IdPart;
        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // With no IdPedimento the event has no document identifier.
            if (IdPedimento != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdPedimento = IdPedimento.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo lInfo = this.GetLoginInfo();

            BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(lInfo);
            BLL.HTScodeBLL htscodeBLL = new BLL.HTScodeBLL(lInfo);
            Objects.HTScode htscodeO = new Objects.HTScode();
            htscodeO.IdFraccion = IdHTS;
            BLL.ParteModeloBLL partBLL = new BLL.ParteModeloBLL(lInfo);

            // IdPedimento.Value throws InvalidOperationException when no id was set.
            Objects.Pedimento pedimento = pedimentoBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            // The view URL is built from the pedimento's prepedimento id and operation entity, not
            // from IdPedimento.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));
            // The finder has only IdFraccion set. Indexing [0] throws if the query returns no
            // rows.
            replacements.Set("#HTSNumber#", htscodeBLL.Select(htscodeO)[0].Fraccion);
            replacements.Set("#PartNumber#", partBLL.Select(IdPart).NumeroCompania);
        }
    }

}
