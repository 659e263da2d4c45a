// Written for the build: no first-commit file holds ImportPedimentoDataResponse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ImportPedimentoDataResponse
    {
        public string CompanyNumber { get; set; }
        public string ControlNumber { get; set; }
        public SupplyTrack.Objects.ImportPedimentoDataResponseDetail[] Details { get; set; }
        public string StatusBalance { get; set; }
    }
}
