// Written for the build: no first-commit file holds RFCConsultXUser; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RFCConsultXUser
    {
        public bool Active { get; set; }
        public int IdCompania { get; set; }
        public int IdRFCConsultXUser { get; set; }
        public string Name { get; set; }
        public string RFC { get; set; }
        public string UserLogin { get; set; }
    }
}
