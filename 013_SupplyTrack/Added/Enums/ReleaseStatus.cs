// Written for the build: no first-commit file holds ReleaseStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    public enum ReleaseStatus
    {
        Authorized,
        AUTHORIZED,
        CANCELED,
        Closed,
        CLOSED,
        Confirmed,
        CONFIRMED,
        FINAL_CONFIRMED,
        FinalAuthorized,
        FinalConfirmed,
        NEW,
        None,
        Pending,
        ReceivedAuthorized,
        ReceivedConfirmed
    }
}
