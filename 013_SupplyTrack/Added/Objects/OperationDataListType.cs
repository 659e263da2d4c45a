// Written for the build: no first-commit file holds OperationDataListType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OperationDataListType
    {
        public List<object> Log2 { get; set; }
        public string OperationDataElement { get; set; }
    }
}
