// Written for the build: no first-commit file holds UserFlagFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UserFlagFinder
    {
        public string DocumentType { get; set; }
        public bool DocumentTypeIsNull { get; set; }
        public SupplyTrack.Objects.UserFlagKey FlagKey { get; set; }
        public string IdDocument { get; set; }
        public bool IdDocumentIsNull { get; set; }
        public string User { get; set; }
    }
}
