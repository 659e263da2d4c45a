// Written for the build: no first-commit file holds DeletePed; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.AVCAPI
{
    [Serializable]
    public class DeletePed
    {
    }
}
