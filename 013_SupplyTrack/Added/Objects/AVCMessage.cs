// Written for the build: no first-commit file holds AVCMessage; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AVCMessage
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public DateTime CreationDate { get; set; }
        public bool Error { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaVigencia { get; set; }
        public int IdAVC { get; set; } = -1;
        public int IdExternalAPI { get; set; } = -1;
        public string Message { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string NumeroAVC { get; set; }
        public string PeticionJson { get; set; }
        public string ValidacionAgencia { get; set; }
    }
}
