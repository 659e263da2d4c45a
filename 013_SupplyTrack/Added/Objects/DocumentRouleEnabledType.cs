// Written for the build: no first-commit file holds DocumentRouleEnabledType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentRouleEnabledType
    {
        public List<SupplyTrack.Objects.DocumentType2> Document { get; set; }
    }
}
