// Written for the build: no first-commit file holds MVCoveInfoDT; its members are the ones its callers use: the value
// manifest page's COVE table (Pag_ValueManifestByPed.GetCOVEData, read by the page's script cargarTablaCOVES), one row a COVE
// line of the manifest with its invoices and supplier, its picks (currency, incoterm, valuation method, relationship S/N) and
// its totals.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVCoveInfoDT
    {
        public int IdMVInformacionCove { get; set; }
        public string Cove { get; set; }
        public string Facturas { get; set; }
        public string Proveedor { get; set; }
        public int IdMoneda { get; set; } = -1;
        public int IdMVINCOTERM { get; set; } = -1;
        public int IdMetodoValoracion { get; set; } = -1;
        public string Vinculacion { get; set; }
        public decimal Total { get; set; }
        public decimal TotalDolares { get; set; }
    }
}
