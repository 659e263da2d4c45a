/*
 * Fills the placeholders for a YMS reception event: the reception is loaded by IdYMS, and its own
 * id serves as the document number and, together with its company, as the link key.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class YMSReceptionCompany : BusinessEventRuntime
    {
        public int? IdYMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS.HasValue)
            {
                return new DocumentIdentifier()
                           {
                               IdYMS = IdYMS.Value
                           };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            var info = GetLoginInfo();

            var ymsBLL = new YMSReceptionBLL(info);
            // IdYMS must be set, since .Value throws InvalidOperationException otherwise.
            YMSReception YMS = ymsBLL.Select(IdYMS.Value);

            replacements.Set("#DocumentNumber#", YMS.IdYMSReception);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewYMSReception(YMS.IdYMSReception, YMS.IdCompany));
        }
    }
}
