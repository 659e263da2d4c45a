using System.Collections;
using System.Collections.Generic;
using MbUtils.Enum;
using SupplyTrack.Tools;
using SupplyTrack.Objects;

using SupplyTrack.BLL;



namespace SupplyTrack.Events
{
    /// <summary>
    /// Business event for Import Export Form Modulated
    /// </summary>
    public class ImportExportFormModulated : BusinessEventRuntime
    {
        #region Properties

        public int? IdPedimento;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the document identifier, implementation particular to this business event
        /// </summary>
        /// <returns></returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
                return new DocumentIdentifier()
                {
                    IdPedimento = IdPedimento.Value
                };
            else
                return null;
        }

        /// <summary>
        /// Fills the replacements, implementation particular to this business event
        /// </summary>
        /// <param name="replacements">The replacements.</param>
        /// <param name="required">The required.</param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo currentLoginInfo = GetLoginInfo();
            PedimentoBLL PedimentoBLL = new PedimentoBLL(currentLoginInfo);
            Pedimento item = PedimentoBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", item.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(item.IdPrepedimento, item.IdEntidadOperacion));
        }

        #endregion
    }
}
