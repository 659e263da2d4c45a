// Written for the build: no first-commit file holds GLOSAFilesLoaded; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GLOSAFilesLoaded
    {
        public DateTime? EndDate { get; set; }
        public string FileName { get; set; }
        public int IdFile { get; set; } = -1;
        public DateTime? StartDate { get; set; }
        public System.DateTime LoadDate { get; set; }
        public string Login { get; set; }
        public string RFCContribuyente { get; set; }
    }
}
