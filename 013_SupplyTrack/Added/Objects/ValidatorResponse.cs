// Written for the build: no first-commit file holds ValidatorResponse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ValidatorResponse
    {
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public int ErrorType { get; set; }
        public string LineNumber { get; set; }
        public string PedimentoNumber { get; set; }
        public string RegisterField { get; set; }
        public string RegisterNumber { get; set; }
        public char Severity { get; set; }
    }
}
