// Written for the build: no first-commit file holds ErrorCentral; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErrorCentral
    {
        public string NoErrCin { get; set; }
        public string Pedimento { get; set; }
        public string tipo { get; set; }
        public string Value { get; set; }
    }
}
