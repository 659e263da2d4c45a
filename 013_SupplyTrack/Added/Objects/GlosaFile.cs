// Written for the build: no first-commit file holds GlosaFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GlosaFile
    {
        public int IdCompany { get; set; } = -1;
        public int Different { get; set; }
        public string FileName { get; set; }
        public int IdFile { get; set; }
        public int NotFound { get; set; }
        public System.DateTime TransferDate { get; set; }
    }
}
