/*
 * A business event for one remesa. It names the remesa as its document and fills the placeholders
 * with the remesa number, a link to its import/export form and the login name. The form link needs
 * the related pedimento, so FillReplacements loads the remesa first and then the pedimento.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class RemesaModulated : BusinessEventRuntime
    {
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdRemesa.HasValue)
                return new DocumentIdentifier
                {
                    IdRemesa = IdRemesa.Value
                };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            RemesaBLL remesaBLL = new RemesaBLL(login);
            Remesa remesa = remesaBLL.Select(IdRemesa.Value);
            PedimentoBLL pedimentoBLL = new PedimentoBLL(login);
            // The pedimento is found through the remesa's IdPrepedimento; its IdEntidadOperacion
            // is needed to build the form URL below.
            Pedimento pedimento = pedimentoBLL.Select(remesa.IdPrepedimento);
            replacements.Set("#DocumentNumber#", remesa.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(remesa.IdPrepedimento, pedimento.IdEntidadOperacion));
            // Uses the raw login string rather than a name looked up from a user record.
            replacements.Set("#UserName#", login.Login);
        }

        /// <summary>
        /// This must be set before FillReplacements runs, because reading .Value on an unset id
        /// throws InvalidOperationException.
        /// </summary>
        public System.Nullable<int> IdRemesa;
    }
}
