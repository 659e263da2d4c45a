// Written for the build: no first-commit file holds SCMRelatedDocument; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SCMRelatedDocument
    {
        public string BLMasterNumber { get; set; }
        public decimal EstimatedAmount { get; set; }
        public int IdDocument { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public IList<SupplyTrack.Objects.Factura> LstInvoice { get; set; }
        public IList<SupplyTrack.Objects.Orden> LstOrden { get; set; }
        public int IdPrepedimento { get; set; }
    }
}
