// Written for the build: no first-commit file holds ExternalUser; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ExternalUser
    {
        public string IdUser { get; set; }
    }
}
