// Written for the build: no first-commit file holds AttachmentTypeFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AttachmentTypeFinder
    {
        public string Culture { get; set; }
        public string DocCode { get; set; }
        public int IdAttachmentType { get; set; } = -1;
        public int IdDocument { get; set; } = -1;
        public bool IsCFDI { get; set; }
        public bool IsCFDIPDF { get; set; }
        public bool IsPaymentFile { get; set; }
        public bool IsSAAIM3 { get; set; }
        public string Key { get; set; }
        public bool Mandatory { get; set; }
        public string DisplayName { get; set; }
        public int IdCompany { get; set; }
    }
}
