// Written for the build: no first-commit file holds URLDocumentFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class URLDocumentFinder
    {
        public string DocumentType { get; set; }
        public int IdDocument { get; set; } = -1;
        public string ReportCode { get; set; }
        public bool ShowInList { get; set; }
    }
}
