// Written for the build: no first-commit file holds SyncWindowStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum SyncWindowStatus
    {
        Applied,
        Pending,
        Canceled
    }
}
