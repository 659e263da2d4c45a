// Written for the build: no first-commit file holds CartaPorteByDODA; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CartaPorteByDODA
    {
        public string Folio { get; set; }
        public bool Active { get; set; }
        public DateTime? CreationDate { get; set; }
        public int IdDoda { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
