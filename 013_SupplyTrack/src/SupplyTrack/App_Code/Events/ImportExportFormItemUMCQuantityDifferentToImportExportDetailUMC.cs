/*
 * Business event for a pedimento whose item UMC quantity differs from the detail UMC; it
 * identifies the document by IdPedimento and supplies the document number and view link used in
 * the notification text.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Pedimento Item UMC Quantity different to Pedimento detail UMC
    /// </summary>
    public class ImportExportFormItemUMCQuantityDifferentToImportExportDetailUMC : BusinessEventRuntime
    {
        #region Atributes
        /// <summary>
        /// Must be set before FillReplacements runs, because that method reads Value; when null,
        /// GetDocumentIdentifier returns null.
        /// </summary>
        public int? IdPedimento;
        #endregion

        #region Methods
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier
                   {
                       IdPedimento = IdPedimento.Value
                   };
            }
            return null;
        }
        /// <summary>
        /// Loads the pedimento and fills only the two document placeholders; the required list
        /// passed in is ignored.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            #region Variables
            var loginInfo = GetLoginInfo();
            var importExportBLL = new PedimentoBLL(loginInfo);
            var importExport = importExportBLL.Select(IdPedimento.Value);
            #endregion

            #region Code
            replacements.Set("#DocumentNumber#", importExport.NumeroPedimento);
            // The view link uses the pedimento's IdPrepedimento and IdEntidadOperacion rather than
            // IdPedimento itself.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(importExport.IdPrepedimento, importExport.IdEntidadOperacion));
            #endregion
        }
        #endregion
    }
}
