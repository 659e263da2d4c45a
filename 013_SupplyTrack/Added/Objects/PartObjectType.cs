// Written for the build: no first-commit file holds PartObjectType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    // The value of each type is its one-letter code (PartObjectTypeParser in src/Objects/PartObjectType.cs reads and writes
    // the code as (char)(int)type): P = part, M = model.
    public enum PartObjectType
    {
        Unknown = 0,
        Part = 'P',
        Model = 'M'
    }
}
