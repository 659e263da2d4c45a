// Written for the build: no first-commit file holds LogCOVERelacionFacturas; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogCOVERelacionFacturas
    {
        public string Comments { get; set; }
        public DateTime? DateLog { get; set; }
        public string Login { get; set; }
    }
}
