// Written for the build: no first-commit file holds DataSeparatedSQLCommand; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataSeparatedSQLCommand
    {
        public int IdCompany { get; set; } = -1;
        public string InsertCommand { get; set; }
        public bool IsMultiple { get; set; }
        public string SelectCommand { get; set; }
        public string Type { get; set; }
        public string TypeFK { get; set; }
        public string UpdateCommand { get; set; }
        public string Value { get; set; }
    }
}
