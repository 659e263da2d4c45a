// Written for the build: no first-commit file holds AttachmentType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AttachmentType
    {
        public int IdAttachmentType { get; set; } = -1;
        public bool IsCFDI { get; set; }
        public bool IsPaymentFile { get; set; }
        public int MaximumCount { get; set; }
        public string Type { get; set; }
        public string TypeKey_String { get; set; }
        public string ValidationMessage { get; set; }
        public System.Text.RegularExpressions.Regex ValidationRegex { get; set; }
        public string DisplayName { get; set; }
    }
}
