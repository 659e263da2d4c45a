// Written for the build: the search popup that ~/WEB/Forms/Pop_SearchTransportDocuments.aspx answers and no first-commit file holds, opened by
// the transport document search control (SupplyTrackSearchBL: Pag_Comment, Pag_EventManagement, Pag_Tracking, the service detail popups, ...): the company's transport documents (DocumentoTransporteBLL.Select), by guide number, handing back IdDocumentoTransporte (SearchPopupPage).
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchTransportDocuments : SearchPopupPage<DocumentoTransporteFinder>
    {
        protected override string IdField { get { return "IdDocumentoTransporte"; } }
        protected override string NumberField { get { return "Guia1"; } }

        protected override IEnumerable Search(LoginInfo p_LoginInfo, DocumentoTransporteFinder p_Finder)
        {
            return new DocumentoTransporteBLL(p_LoginInfo).Select(p_Finder);
        }
    }
}
