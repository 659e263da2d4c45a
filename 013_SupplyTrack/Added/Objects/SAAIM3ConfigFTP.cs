// Written for the build: no first-commit file holds SAAIM3ConfigFTP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SAAIM3ConfigFTP
    {
        public string EntidadDespacho { get; set; }
        public string FileName { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdEntidadDespacho { get; set; } = -1;
        public string PasswordFTP { get; set; }
        public int Protocolo { get; set; }
        public string Recipients { get; set; }
        public bool SendLog { get; set; }
        public string URLServerFTP { get; set; }
        public string UserFTP { get; set; }
        public int IdSAAIM3ConfigFTP { get; set; }
    }
}
