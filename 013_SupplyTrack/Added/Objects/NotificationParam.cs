// Written for the build: no first-commit file holds NotificationParam; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class NotificationParam
    {
        public string Action { get; set; }
        public int IdCompany { get; set; } = -1;
        public string Module { get; set; }
    }
}
