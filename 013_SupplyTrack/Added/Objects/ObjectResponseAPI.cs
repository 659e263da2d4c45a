// Written for the build: no first-commit file holds ObjectResponseAPI; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ObjectResponseAPI
    {
        public string Message { get; set; }
        public bool Valid { get; set; }
    }
}
