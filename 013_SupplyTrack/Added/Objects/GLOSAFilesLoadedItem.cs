// Written for the build: no first-commit file holds GLOSAFilesLoadedItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GLOSAFilesLoadedItem
    {
        public string FileName { get; set; }
        public int? FileRegisters { get; set; }
        public int IdFile { get; set; } = -1;
        public int IdFileItem { get; set; } = -1;
        public int? ProcessedRegisters { get; set; }
        public DateTime UploadDate { get; set; }
    }
}
