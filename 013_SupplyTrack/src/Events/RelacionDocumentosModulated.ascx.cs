using System.Collections;
using System.Collections.Generic;
using MbUtils.Enum;
using SupplyTrack.Tools;
using SupplyTrack.Objects;

using SupplyTrack.BLL;



namespace SupplyTrack.Events
{
    /// <summary>
    /// Business event for Document List Modulated
    /// </summary>
    public class RelacionDocumentosModulated : BusinessEventRuntime
    {
        #region Properties

        public int? IdListDocument;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the document identifier, implementation particular to this business event
        /// </summary>
        /// <returns></returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdListDocument.HasValue)
                return new DocumentIdentifier()
                {
                    IdListDocument = IdListDocument.Value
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
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(currentLoginInfo);
            ListDocument listDocument = listDocumentBLL.Select(IdListDocument.Value);

            replacements.Set("#DocumentNumber#", listDocument.Folio);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelacionDocumentos(listDocument.IdListDocument, listDocument.IdCompany));
        }

        #endregion
    }
}
