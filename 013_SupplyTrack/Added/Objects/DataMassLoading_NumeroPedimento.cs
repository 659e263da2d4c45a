// Written for the build: no first-commit file holds DataMassLoading_NumeroPedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_NumeroPedimento
    {
        public string Aduana { get; set; }
        public int IdDataMassLoadingPedimentoNumber { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
