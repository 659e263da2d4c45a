// Written for the build: no first-commit file holds ResultModel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ResultModel
    {
        public void AddError(string p0) { throw new NotImplementedException(); }
        public void AddResult(string p0) { throw new NotImplementedException(); }
        public bool Success { get; set; }
    }
}
