// Written for the build: no first-commit file holds UserXTransportType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UserXTransportType
    {
        public int IdTransportType { get; set; }
        public string Login { get; set; }
    }
}
