/*
 * Business event raised for a manual exception on a sales release detail. The caller sets
 * IdReleaseDetail and exceptionTrack. The document identifier carries the release detail id, or
 * null when unset. FillReplacements looks up the release that holds the detail and fills its
 * number and its view URL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ManualExceptionSalesReleaseDetail : BusinessEventRuntime
    {
        /// <summary>
        /// Null means the event has no document, and GetDocumentIdentifier then returns null.
        /// </summary>
        public int? IdReleaseDetail = null;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdReleaseDetail != null)
            {
                DocumentIdentifier doc = new DocumentIdentifier();
                doc.IdSalesReleaseDetail = IdReleaseDetail.Value;
                return doc;
            }

            return null;
        }

        public override ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
                return exceptionTrack;

            return null;
        }

        /// <summary>
        /// Metodo que Llena los Replacements del Evento y les asigna el valor
        /// </summary>
        /// <param name="replacements"></param>
        public override void FillReplacements(ReplacementValues replacements,IList<Replacement>required)
        {
            // IdReleaseDetail must be set and must match at least one release; .Value or ly[0]
            // throws otherwise. Only the first release found is used.
            LoginInfo login = GetLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            ReleaseFinder finder = new ReleaseFinder();
            finder.IdReleaseDetail=IdReleaseDetail.Value;
            IList<Release> ly = bll.Select(finder);
            //--DocumentNumber
            replacements.Set("#DocumentNumber#", ly[0].Number);
            //--DocumentURL
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewRelease(ly[0].IdRelease, ly[0].IdCompany));
        }

    }
}
