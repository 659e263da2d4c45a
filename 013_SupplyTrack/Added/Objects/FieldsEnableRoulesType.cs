// Written for the build: no first-commit file holds FieldsEnableRoulesType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FieldsEnableRoulesType
    {
        public List<XmlV2Class.DocumentFieldEnable.FieldEnableRouleType> Field { get; set; }
    }
}
