/*
 * Business event about a YMS reception for the customs agent; it identifies the document by IdYMS
 * and fills the document number and view URL from the loaded reception.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Events;
using SupplyTrack.BLL;
using System.ServiceModel;
using System.Collections;

namespace SupplyTrack.Events
{
    public class YMSReceptionCustomsAgent : SupplyTrack.Events.BusinessEventRuntime
    {
        public int? IdYMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS.HasValue)
            {
                // IdYMS is passed to the identifier without unwrapping.
                return new DocumentIdentifier() { IdYMS = IdYMS };
            }
            else
            {
                return null;
            }
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo li = this.GetLoginInfo();
            YMSReceptionBLL bll = new YMSReceptionBLL(li);
            YMSReception item = bll.Select(this.IdYMS.Value);

            // The reception's own id is what is shown as the document number.
            replacements.Set("#DocumentNumber#", item.IdYMSReception);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewYMSReception(item.IdYMSReception, item.IdCompany));
        }
    }
}
