// Written for the build: no first-commit file holds WMSLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMSLocation
    {
        public bool CanRecive { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public int IdWMSLocationP { get; set; } = -1;
        public IList<SupplyTrack.Objects.Modelo> Models { get; set; }
        public IList<SupplyTrack.Objects.Parte> Parts { get; set; }
        public string STCode { get; set; }
        public string ERPCode { get; set; }
        public bool Predeterminado { get; set; }
        public string WMSLocationPCode { get; set; }
    }
}
