// Written for the build: no first-commit file holds RuleInput; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RuleInput
    {
        public IList<int> IdAttachmentTypes { get; set; }
        public IList<int> IdHeadIdentifiers { get; set; }
        public IList<int> IdImportExportFormCodes { get; set; }
        public IList<int> IdItemIdentifiers { get; set; }
        public IList<int> IdOperationTypes { get; set; }
        public IList<int> IdTransportTypes { get; set; }
    }
}
