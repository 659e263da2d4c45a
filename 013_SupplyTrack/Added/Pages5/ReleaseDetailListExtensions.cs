// Written for the build: Pop_ReleaseCharts (src/SupplyTrack.WEB/Forms/Pop_ReleaseCharts.aspx.cs) filters a release's firm and
// forecast details with List<T>.FindAll, but Release.LstFirmDetails/LstForeCastDetails are IList<ReleaseDetail> (the type
// every BLL that fills them uses). FindAll here gives the same result for the IList.
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    internal static class ReleaseDetailListExtensions
    {
        public static List<ReleaseDetail> FindAll(this IList<ReleaseDetail> details, Predicate<ReleaseDetail> match)
        {
            List<ReleaseDetail> found = new List<ReleaseDetail>();
            if (details == null) return found;
            foreach (ReleaseDetail detail in details)
                if (match(detail)) found.Add(detail);
            return found;
        }
    }
}
