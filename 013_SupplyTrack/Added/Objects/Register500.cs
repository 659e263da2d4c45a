// Written for the build: no first-commit file holds Register500; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register500
    {
        public string Aduana { get; set; }
        public string ElectronicAcknowledge { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
    }
}
