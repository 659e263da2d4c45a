// Written for the build: no first-commit file holds NumberPatternFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NumberPatternFinder
    {
        public bool Automatic { get; set; }
        public SupplyTrack.Objects.CargoReleaseObjectType CargoReleaseType { get; set; }
        public SupplyTrack.Objects.EntityObjectType EntityType { get; set; }
        public int IdCompany { get; set; } = -1;
        public SupplyTrack.Objects.InvoiceObjectType InvoiceType { get; set; }
        public SupplyTrack.Objects.PedimentoObjectType PedimentoObjectType { get; set; }
    }
}
