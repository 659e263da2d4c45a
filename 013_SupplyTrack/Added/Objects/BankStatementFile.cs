// Written for the build: no first-commit file holds BankStatementFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BankStatementFile
    {
        public string Culture { get; set; }
        public string FileName { get; set; }
        public int IdAccount { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public string Login { get; set; }
    }
}
