// Written for the build: no first-commit file holds VucemTransference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class VucemTransference
    {
        public int IdStatusPedimento { get; set; } = -1;
        public int IdVucemRequest { get; set; } = -1;
        public int IdVucemTransference { get; set; } = -1;
        public DateTime? LastTransferenceUTC { get; set; }
        public string Message { get; set; }
        public bool Successful { get; set; }
    }
}
