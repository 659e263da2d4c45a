// Written for the build: no first-commit file holds MVFiles; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVFiles
    {
        public int IdNManifestacionValor { get; set; } = -1;
        public string XMLAcuse { get; set; }
        public string XMLRequest { get; set; }
        public string XMLResponse { get; set; }
    }
}
