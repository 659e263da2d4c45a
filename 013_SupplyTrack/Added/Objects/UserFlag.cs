// Written for the build: no first-commit file holds UserFlag; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UserFlag
    {
        public string DocumentType { get; set; }
        public SupplyTrack.Objects.UserFlagKey FlagKey { get; set; }
        public string IdDocument { get; set; }
        public string User { get; set; }
        public bool Value { get; set; }
    }
}
