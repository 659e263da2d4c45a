// Written for the build: no first-commit file holds iCalendar; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class iCalendar
    {
        public void AddEventFromReleaseDetail(IList<SupplyTrack.Objects.ReleaseDetail> p0, string p1) { throw new NotImplementedException(); }
    }
}
