// Written for the build: no first-commit file holds BusinessRule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BusinessRule
    {
        public string BusinesRule { get; set; }
        public IList<SupplyTrack.Objects.BusinessRuleVariables> BusinessRuleVariables { get; set; }
        public int IdBusinessRule { get; set; } = -1;
        public string RuleErrorMessage { get; set; }
    }
}
