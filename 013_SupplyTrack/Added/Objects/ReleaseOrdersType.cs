// Written for the build: no first-commit file holds ReleaseOrdersType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReleaseOrdersType
    {
        public List<object> Log2 { get; set; }
        public List<XmlV2Class.Release_Order.ReleaseOrderHeader> ReleaseOrder { get; set; }
    }
}
