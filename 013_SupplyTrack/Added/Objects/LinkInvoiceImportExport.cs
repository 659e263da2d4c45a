// Written for the build: no first-commit file holds LinkInvoiceImportExport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LinkInvoiceImportExport
    {
        public string Culture { get; set; }
        public string HTSCode { get; set; }
        public int IdDetallePrepedimento { get; set; } = -1;
        public int IdPartida { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public string Sec { get; set; }
        public string DescripcionPartida { get; set; }
        public string FraccionPartida { get; set; }
        public string InvoiceNumber { get; set; }
        public int Item { get; set; }
        public string NumeroPedimento { get; set; }
    }
}
