// Written for the build: no first-commit file holds MilestoneConfirmationStatus; its members are the ones its callers use.
// In SupplyTrack.Enums: all its callers import that namespace and UpdateMilestones.asmx names it SupplyTrack.Enums.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    public enum MilestoneConfirmationStatus
    {
        Confirmate,
        /// <summary>The name the milestones web service (UpdateMilestones.asmx) gives Confirmate.</summary>
        Confirmed = Confirmate,
        Pending,
        Rejected,
        TimeConfirmed,
        Approved,
        None
    }
}
