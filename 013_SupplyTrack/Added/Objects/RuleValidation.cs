// Written for the build: no first-commit file holds RuleValidation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RuleValidation
    {
        public int IdCompany { get; set; } = -1;
        public int IdRuleItem { get; set; } = -1;
        public int IdRuleValidation { get; set; } = -1;
        public string ValidationTypeCode { get; set; }
    }
}
