// Written for the build: no first-commit file holds SCMRelatedDocumentFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SCMRelatedDocumentFinder
    {
        public int IdSCMInvoice { get; set; } = -1;
        public string LstIdDocumentType { get; set; }
    }
}
