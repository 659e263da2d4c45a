// Written for the build: no first-commit file holds WMSRejection; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMSRejection
    {
        public string Comments { get; set; }
        public string CompanyNumber { get; set; }
        public string Culture { get; set; }
        public string Descripcion { get; set; }
        public string Email { get; set; }
        public int IdRejection { get; set; } = -1;
        public decimal Quantity { get; set; }
        public string Status { get; set; }
    }
}
