// Written for the build: no first-commit file holds Update; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Update
    {
        public string Company { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentType { get; set; }
        public string Message { get; set; }
        public List<User> Receiver { get; set; }
    }
}
