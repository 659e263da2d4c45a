// Written for the build: no first-commit file holds ParteModeloWS; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ParteModeloWS
    {
        public string Compra { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public string Value { get; set; }
        // an item of the lite invoice line's supplier part lookup (FacturasLite.asmx GetPartModelSupplierAutocomplete): ID the
        // supplier's part (GT_PartesProveedor), Value its supplier number, sID the company's part number, IdParte the part
        public int ID { get; set; } = -1;
        public string sID { get; set; }
        public int IdParte { get; set; } = -1;
    }
}
