// Written for the build: no first-commit file holds ActionsEnum; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Enums
{
    public enum ActionsEnum
    {
        ToEdit
    }
}
