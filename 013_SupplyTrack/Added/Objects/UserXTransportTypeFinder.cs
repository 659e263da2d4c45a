// Written for the build: no first-commit file holds UserXTransportTypeFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UserXTransportTypeFinder
    {
        public int IdTransportType { get; set; }
        public string Login { get; set; }
    }
}
