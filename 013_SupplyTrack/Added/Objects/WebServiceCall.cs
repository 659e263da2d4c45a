// Written for the build: no first-commit file holds WebServiceCall; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WebServiceCall
    {
        public void DefineErrorData(System.Exception p0) { throw new NotImplementedException(); }
        public void DefineInputData(string p0, string p1, string p2, System.IO.Stream p3, string p4, string p5, TalmeRo.eHub.Common.MessageSchemaType p6, string p7, System.Guid p8) { throw new NotImplementedException(); }
        public void DefineOutputData(TalmeRo.eHub.Adapter.IMessageInbox p0, TalmeRo.eHub.Adapter.IMessageOutbox p1) { throw new NotImplementedException(); }
        public DateTime EventDate { get; set; }
        public int IdWebServiceCall { get; set; } = -1;
        public bool Success { get; set; }
        public string WebServiceURL { get; set; }
    }
}
