// Written for the build: the members of WSTransferParam that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class WSTransferParam
    {
        public void ErrorFlagFalse() { ErrorFlag = false; }
        public void ErrorFlagTrue() { ErrorFlag = true; }
    }
}
