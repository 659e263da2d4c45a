using System.Collections;
using System.Collections.Generic;
using MbUtils.Enum;
using SupplyTrack.Tools;
using SupplyTrack.Objects;

using SupplyTrack.BLL;



namespace SupplyTrack.Events
{
    /// <summary>
    /// Business event for DODA Modulated
    /// </summary>
    public class DODAModulated : BusinessEventRuntime
    {
        #region Properties

        public int? IdDODA;

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the document identifier, implementation particular to this business event
        /// </summary>
        /// <returns></returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdDODA.HasValue)
                return new DocumentIdentifier()
                {
                    IdDODA = IdDODA.Value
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
            DODABLL dODABLL = new DODABLL(currentLoginInfo);
            DODA item = dODABLL.Select(IdDODA.Value);
            replacements.Set("#DocumentNumber#", item.TransactionNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(item.IdDoda, item.IdCompany));

            replacements.Set("#UserName#", currentLoginInfo.Login);
        }

        #endregion
    }
}
