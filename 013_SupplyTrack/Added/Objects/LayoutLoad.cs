// Written for the build: no first-commit file holds LayoutLoad; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LayoutLoad
    {
        public string FileName { get; set; }
        public int IdLayout { get; set; } = -1;
        public int IdLayoutLoad { get; set; } = -1;
        public string LoadedBy { get; set; }
        public DateTime LoadedDate { get; set; }
    }
}
