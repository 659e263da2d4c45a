// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchQuotationNumber.aspx answers and no first-commit file holds, opened by
// the supplier quotation search control (SupplyTrackSearchQuotationNumber: Pag_QuoteMenu): the company's quotes (ServiceQuoteBLL.searchQuote), by the supplier's quotation number, handing back IdQuote (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchQuotationNumber : SearchPopupPage<ServiceQuoteFinder>
    {
        protected override string IdField { get { return "IdQuote"; } }
        protected override string NumberField { get { return "SupplierQuoteNumber"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, ServiceQuoteFinder p_Finder)
        {
            return new ServiceQuoteBLL(p_LoginInfo).searchQuote(p_Finder);
        }
    }
}
