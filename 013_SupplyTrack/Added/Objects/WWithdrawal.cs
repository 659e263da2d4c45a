// Written for the build: no first-commit file holds WWithdrawal; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WWithdrawal : Generic
    {
        public DateTime? Date { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdWWithdrawal { get; set; } = -1;
        public string Login { get; set; }
        public IList<SupplyTrack.Objects.WWithdrawalDetailGroup> LstWWithdrawalDetailGroup { get; set; }
        public string Number { get; set; }
        public string Status { get; set; }
        public string StatusValue { get; set; }
        public int IdCostCenter { get; set; }
        public string Remarks { get; set; }
    }
}
