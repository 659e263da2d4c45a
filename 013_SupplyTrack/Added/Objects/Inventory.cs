// Written for the build: no first-commit file holds Inventory; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// All ten Id properties start at -1 rather than 0. Stock and Total are separate decimals that
    /// start at 0, and neither is computed from the other here.
    /// </summary>
    [Serializable]
    public class Inventory
    {
        public string Description { get; set; }
        public string Email { get; set; }
        public int IdCUM { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdInventory { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdRelMaxMinConfigLocation { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdStorehouse { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        /// <summary>
        /// LstCurrentMaxMinEvents is typed as IList and has no initializer, so it is null on a new
        /// instance. Any IList implementation can be assigned, and binary serialization then needs
        /// that implementation to be serializable.
        /// </summary>
        public IList<SupplyTrack.Objects.MaxMinEvent> LstCurrentMaxMinEvents { get; set; }
        public string PartModel { get; set; }
        public decimal Stock { get; set; }
        public string StrLocation { get; set; }
        public decimal Total { get; set; }
    }
}
