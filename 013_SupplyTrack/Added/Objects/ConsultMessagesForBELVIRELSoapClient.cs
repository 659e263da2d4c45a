// Written for the build: no first-commit file holds ConsultMessagesForBELVIRELSoapClient; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConsultMessagesForBELVIRELSoapClient
    {
        public void MarkAsUrgent(string p0, bool p1, string p2, string p3, int p4, object p5, string p6, string p7, string p8, string p9, string p10, string p11, string p12, bool p13) { throw new NotImplementedException(); }
    }
}
