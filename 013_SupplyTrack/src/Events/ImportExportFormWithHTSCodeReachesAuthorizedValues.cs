/*
 * Business event for an import/export form whose HTS code has reached authorized values.
 * GetDocumentIdentifier points at the pedimento. FillReplacements loads the pedimento and the
 * FraccionAutorizada through their BLL classes with the current login, then fills the document,
 * link and authorization placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ImportExportFormWithHTSCodeReachesAuthorizedValues: BusinessEventRuntime
    {
        public Int32? IdPedimento;
        public Int32? IdFraccionAutorizada;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdPedimento.HasValue)
                return (new DocumentIdentifier()
                {
                    IdPedimento = this.IdPedimento.Value
                });
            else
                return (null);
        }

        /// <summary>
        /// Both IdPedimento and IdFraccionAutorizada must be set, because their .Value reads throw
        /// when they are null. The same holds for FechaInicio and FechaFin on the loaded
        /// authorization.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL bllPedimento = new PedimentoBLL(login);
            Pedimento pedimento = bllPedimento.Select(this.IdPedimento.Value);
            replacements.Set("#DocumentNumber#", pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(pedimento.IdPrepedimento, pedimento.IdEntidadOperacion));

            FraccionAutorizada fraccionAutorizada = new FraccionAutorizada();
            FraccionAutorizadaBLL business = new FraccionAutorizadaBLL(login);
            fraccionAutorizada = business.Select(this.IdFraccionAutorizada.Value);

            replacements.Set("#HTSCode#", fraccionAutorizada.HTSCode);
            replacements.Set("#AuthorizationNumber#", fraccionAutorizada.NumeroAutorizacion);
            // ToShortDateString and the numeric ToString calls format with the current culture, so
            // the placeholder text depends on the server's locale settings.
            replacements.Set("#AuthorizationInitialDate#", fraccionAutorizada.FechaInicio.Value.ToShortDateString());
            replacements.Set("#AuthorizationEndDate#", fraccionAutorizada.FechaFin.Value.ToShortDateString());
            replacements.Set("#AuthorizationQuantity#", fraccionAutorizada.Cantidad.ToString());
            replacements.Set("#AuthorizationValueDollars#", fraccionAutorizada.ValorDolaresFactura.ToString());
            replacements.Set("#MeasurementUnit#", fraccionAutorizada.CUM.ToString());
        }
    }
}
