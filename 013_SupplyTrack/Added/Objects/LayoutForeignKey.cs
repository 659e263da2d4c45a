// Written for the build: no first-commit file holds LayoutForeignKey; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LayoutForeignKey
    {
        public int IdLayoutForeignKey { get; set; } = -1;
        public IList<SupplyTrack.Objects.LayoutForeignKeyVariables> LayoutForeignKeyVariables { get; set; }
        public string SQLForeignKey { get; set; }
    }
}
