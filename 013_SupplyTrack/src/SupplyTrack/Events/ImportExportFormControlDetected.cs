/*
 * Business event tied to one import/export form record. GetDocumentIdentifier wraps IdPedimento in
 * a DocumentIdentifier, or returns null when the id is unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Brimelor.Shared.DataAccesLayer;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using Brimelor.Shared.Objects;

namespace SupplyTrack.Events
{
    public class ImportExportFormControlDetected : BusinessEventRuntime
    {
        public Nullable<int> IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue) return new DocumentIdentifier() { IdPedimento = IdPedimento.Value };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var li = GetLoginInfo();
            var Pedimento = new PedimentoBLL(li);
            // IdPedimento must be set before this runs, because .Value throws
            // InvalidOperationException on an empty Nullable.
            var item = Pedimento.Select(IdPedimento.Value);

        }
    }
}
