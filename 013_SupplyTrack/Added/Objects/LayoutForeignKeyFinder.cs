// Written for the build: no first-commit file holds LayoutForeignKeyFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LayoutForeignKeyFinder
    {
        public int IdLayoutForeignKey { get; set; } = -1;
    }
}
