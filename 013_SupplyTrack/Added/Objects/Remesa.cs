// Written for the build: no first-commit file holds Remesa; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Remesa
    {
        public int ClaveEquipo { get; set; }
        public string EDocument { get; set; }
        public int IdDoda { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int IdRecintoFiscalizado { get; set; } = -1;
        public int IdRemesa { get; set; } = -1;
        public int Number { get; set; }
        public string Seals { get; set; }
        public bool SentCustomBroker { get; set; }
        public string VehicleNumber { get; set; }
    }
}
