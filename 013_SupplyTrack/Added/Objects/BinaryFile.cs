// Written for the build: no first-commit file holds BinaryFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BinaryFile
    {
        public string DatabaseName { get; set; }
        public byte[] FileData { get; set; }
        public string FileGUID { get; set; }
        public int FileLength { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string FileURL { get; set; }
    }
}
