// Written for the build: no first-commit file holds SemaphoreStatus; its members are the ones its callers use.
// SATPedimentoBLL's SAT-vs-SupplyTrack checks give Valid / NotValid / Missing / NotFound where the other checks give
// Yellow / Red / Black / White, and the audit (GetPedimentos_SAT_ML, the page's semaphore) reads only the latter.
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
        Red,
        SATO,
        White,
        Yellow,
        None,
        Valid = Yellow,
        NotValid = Red,
        Missing = Black,
        NotFound = White
    }
}
