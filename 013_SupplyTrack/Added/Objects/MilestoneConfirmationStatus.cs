// Written for the build: no first-commit file holds MilestoneConfirmationStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum MilestoneConfirmationStatus
    {
        Confirmate,
        Pending,
        Rejected,
        TimeConfirmed,
        Approved,
        None
    }
}
