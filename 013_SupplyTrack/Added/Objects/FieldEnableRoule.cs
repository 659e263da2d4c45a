// Written for the build: no first-commit file holds FieldEnableRoule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FieldEnableRoule
    {
        public string Name { get; set; }
        public bool Open { get; set; }
        public bool RelatedDocument { get; set; }
    }
}
