// Written for the build: no first-commit file holds MilestoneError; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum MilestoneError
    {
        Milestone_Exists,
        No_Error,
        Posterior_Milestone_Was_Created
    }
}
