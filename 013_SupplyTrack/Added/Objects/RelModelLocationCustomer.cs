// Written for the build: no first-commit file holds RelModelLocationCustomer; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelModelLocationCustomer
    {
        public int Frequency { get; set; }
        public int IdCustomer { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int ReceptionCounter { get; set; }
        public string NumberLocation { get; set; }
        public string NumberModel { get; set; }
        public string DescriptionModel { get; set; }
        public string NumberCustomer { get; set; }
        public string Customer { get; set; }
    }
}
