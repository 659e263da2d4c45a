/*
 * Gives a business event the pedimento it concerns. It fills #-delimited placeholders with the
 * pedimento number and link, the operating entity's short name, and the fraccion number and
 * country loaded through SelectFraccionPais.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class ImportExportFormHTSCodeAutomaticallyCreated : BusinessEventRuntime
    {
        public int? IdPedimento;
        public int? IdFraccion;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Without IdPedimento the event has no document identifier and returns null.
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL pedimento = new PedimentoBLL(login);
            EntidadBLL entidad = new EntidadBLL(login);
            FraccionBLL fraccion = new FraccionBLL(login);
            // The casts throw InvalidOperationException if IdPedimento or IdFraccion is still
            // null, so both must be set before FillReplacements runs.
            Pedimento _Pedimento = pedimento.Select((int)IdPedimento);
            Fraccion _fraccion = fraccion.SelectFraccionPais((int)IdFraccion);
            replacements.Set("#DocumentNumber#", _Pedimento.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(_Pedimento.IdPrepedimento, _Pedimento.IdEntidadOperacion)); //Url
            // The company name comes from the entity referenced by the pedimento's
            // IdEntidadOperacion, the same id used in the URL above.
            replacements.Set("#CompanyName#", entidad.Select(_Pedimento.IdEntidadOperacion).NombreCorto);
            replacements.Set("#HTSNumber#", _fraccion.Fraccion_Number);
            replacements.Set("#CountryName#", _fraccion.Pais);
        }

    }
}
