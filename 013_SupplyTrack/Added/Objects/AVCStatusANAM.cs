// Written for the build: no first-commit file holds AVCStatusANAM; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AVCStatusANAM
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public DateTime CreationDate { get; set; }
        public int IdAVC { get; set; } = -1;
        public string JsonGetAVC { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string NumeroAVC { get; set; }
        public string Status { get; set; }
        public string UrlDetail { get; set; }
    }
}
