// Written for the build: no first-commit file holds SerialTagNumber; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SerialTagNumber
    {
        public int IdDetalleFactura { get; set; } = -1;
        public string SerialNumber { get; set; }
        public string Comments { get; set; }
        public string DatabaseBinaryFileName { get; set; }
        public string FileGUID { get; set; }
        public int IdFactura { get; set; }
        public int IdSerialNumber { get; set; }
        public int IdTagNumberXSerialNumber { get; set; }
        public string ImagenURL { get; set; }
        public string Location { get; set; }
        public string TagNumber { get; set; }
    }
}
