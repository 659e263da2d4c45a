// Written for the build: no first-commit file holds ProcessParent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ProcessParent
    {
        public int IdProcessParent { get; set; }
        public string Culture { get; set; }
        public string ProcessParentDescription { get; set; }
    }
}
