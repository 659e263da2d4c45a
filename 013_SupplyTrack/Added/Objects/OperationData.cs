// Written for the build: no first-commit file holds OperationData; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OperationData
    {
        public List<object> Blocked { get; set; }
        public List<object> CompanyName { get; set; }
        public List<object> DocumentNumber { get; set; }
        public List<object> DocumentType2 { get; set; }
        public System.Xml.XmlNode Node { get; set; }
        public List<object> OperationDetail2 { get; set; }
    }
}
