// Written for the build: no first-commit file holds PartsInfo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartsInfo
    {
        public int? IdDefaultRoute { get; set; }
        public string PartNumber { get; set; }

        /// <summary>True when the part carries this info's part number (company part number, trimmed, case ignored).</summary>
        public bool IsMatch(SupplyTrack.Objects.ParteModelo part)
        {
            return part != null && !string.IsNullOrEmpty(PartNumber) && part.NumeroParteCompania != null
                && string.Equals(PartNumber.Trim(), part.NumeroParteCompania.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
