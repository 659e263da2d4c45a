// Written for the build: the members of DocumentoTransporte that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class DocumentoTransporte
    {
        public decimal Cost { get; set; }
        public string CountryIso { get; set; }
        public int IdEmbarcador { get; set; } = -1;
        public int IdReceptor { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public string ProveedorTransporte { get; set; }
        public decimal ShipmentQty { get; set; }
        public string StateIso { get; set; }
        public string UbicacionEmbarcador { get; set; }
        public string UbicacionReceptor { get; set; }
        public string Img { get; set; }
        // the carrier (catalogue) WSTransfer's Update notice of the document names (UpdateBLL reads IdCarrier in its XML
        // form); the transport document form stores none (-1)
        public int IdCarrier { get; set; } = -1;
    }
}
