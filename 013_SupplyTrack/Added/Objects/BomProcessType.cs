// Written for the build: no first-commit file holds BomProcessType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BomProcessType
    {
        public List<XmlV2Class.BillOfMaterials.MaterialStructureType> MaterialStructure { get; set; }
    }
}
