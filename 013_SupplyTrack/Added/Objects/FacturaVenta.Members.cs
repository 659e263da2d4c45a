// Written for the build: the members of FacturaVenta that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class FacturaVenta
    {
        public int CarrierCiudad { get; set; }
        public int CarrierEstado { get; set; }
        public int CarrierPais { get; set; }
        public string CarrierTaxId { get; set; }
        public string CompanyShipperDireccion { get; set; }
        public string Contingencia { get; set; }
        public decimal Cost { get; set; }
        public string CoveReqQty { get; set; }
        public DateTime DatePayment { get; set; }
        public string DeliverToDireccion { get; set; }
        public int EmisorIdCiudad { get; set; }
        public int EmisorIdEstado { get; set; }
        public int EmisorIdPais { get; set; }
        public int EstatusEmbarque { get; set; }
        public DateTime FechaAutorizacion { get; set; }
        public DateTime FechaEstimadaPago { get; set; }
        public DateTime FechaFactura { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public decimal ImpuestoSobreImpuesto { get; set; }
        public int LinkedDocsDetail { get; set; }
        public int LinkedDocsHeader { get; set; }
        public IList<RelRetentionInvoice> LstRetentions { get; set; }
        public int ReceptorIdCiudad { get; set; }
        public int ReceptorIdEstado { get; set; }
        public int ReceptorIdPais { get; set; }
        public string RefServicioAlmacen { get; set; }
        public string RequestCOVE { get; set; }
        public string Subdivided { get; set; }
        public bool? TypeMiscelaneous { get; set; }
        public string DCliente { get; set; }
        public string DProveedor { get; set; }
        public int IdInvoiceERPType { get; set; }
        public int IdInvoiceTemplate { get; set; }
    }
}
