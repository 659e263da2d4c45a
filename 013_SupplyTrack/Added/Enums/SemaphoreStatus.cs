// Written for the build: no first-commit file holds SemaphoreStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    public enum SemaphoreStatus
    {
        Ambar,
        Black,
        ForcedRed,
        Green,
        Missing,
        NotFound,
        NotValid,
        Red,
        SATO,
        Valid,
        White,
        Yellow,
        None
    }
}
