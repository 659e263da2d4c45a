// Written for the build: no first-commit file holds WMSRejection; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A rejection record for WMS with plain auto-properties and no logic.
    /// </summary>
    [Serializable]
    public class WMSRejection
    {
        public string Comments { get; set; }
        public string CompanyNumber { get; set; }
        public string Culture { get; set; }
        public string Descripcion { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Only IdRejection starts at -1. IdAccount, IdCompany, IdCostCenter, IdOrder, IdPart and
        /// IdSubAccount have no initializer and read 0.
        /// </summary>
        public int IdRejection { get; set; } = -1;
        /// <summary>
        /// A decimal quantity that reads 0 when unset.
        /// </summary>
        public decimal Quantity { get; set; }
        public string Status { get; set; }
        public System.DateTime Date { get; set; }
        public int IdAccount { get; set; }
        public int IdCompany { get; set; }
        public int IdCostCenter { get; set; }
        public int IdOrder { get; set; }
        public int IdPart { get; set; }
        public int IdSubAccount { get; set; }
        public int Line { get; set; }
        public int Local { get; set; }
        public int Location { get; set; }
        public string Login { get; set; }
        public int Observations { get; set; }
        public string Order { get; set; }
        /// <summary>
        /// Plant and Returned are non-nullable bools that read false until set.
        /// </summary>
        public bool Plant { get; set; }
        public bool Returned { get; set; }
        /// <summary>
        /// Type is a char that reads '\0' when never assigned.
        /// </summary>
        public char Type { get; set; }
    }
}
