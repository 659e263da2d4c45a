// Written for the build: no first-commit file holds ConfigurationNotification; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConfigurationNotification
    {
        public string Actor { get; set; }
        public int IdCompany { get; set; } = -1;
        public string Modulo { get; set; }
        public bool Personalizada { get; set; }
    }
}
