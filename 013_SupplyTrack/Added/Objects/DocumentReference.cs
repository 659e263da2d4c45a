// Written for the build: no first-commit file holds DocumentReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentReference : DocumentIdentifier
    {
        public int IdDocumentReference { get; set; } = -1;
    }
}
