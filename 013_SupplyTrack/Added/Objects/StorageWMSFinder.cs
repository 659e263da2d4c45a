// Written for the build: no first-commit file holds StorageWMSFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StorageWMSFinder
    {
        public int IdBLPackage { get; set; } = -1;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdReceptionDetail { get; set; } = -1;
        public int IdStorageWMS { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public bool InStock { get; set; }
    }
}
