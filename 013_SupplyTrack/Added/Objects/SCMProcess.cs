// Written for the build: no first-commit file holds SCMProcess; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SCMProcess
    {
        public string Actor { get; set; }
        public string Culture { get; set; }
        public int IDSCMProcess { get; set; }
        public string DisplayName { get; set; }
    }
}
