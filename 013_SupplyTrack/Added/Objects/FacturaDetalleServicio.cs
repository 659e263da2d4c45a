// Written for the build: no first-commit file holds FacturaDetalleServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaDetalleServicio
    {
        public string Anexo { get; set; }
        public int Cantidad { get; set; }
        public IList<SupplyTrack.Objects.CargoRelease> CargoReleases { get; set; }
        public string Comments { get; set; }
        public string Comprador { get; set; }
        public bool Conciliado { get; set; }
        public string Contrato { get; set; }
        public int CurrencyConversion { get; set; }
        public string CurrencyName { get; set; }
        public string Descripcion { get; set; }
        public IList<SupplyTrack.Objects.DocumentoTransporte> DocumentosTransporte { get; set; }
        public bool Domestic { get; set; }
        public int ExchangeRate { get; set; }
        public bool ExportDocumentsEnabled { get; set; }
        public IList<SupplyTrack.Objects.FacturaCompra> FacturasCompra { get; set; }
        public int IdAnexo { get; set; } = -1;
        public int IdChargeDocument { get; set; } = -1;
        public int IdContrato { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int IdDetalleFacturaServicio { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public int IdInvoiceServiceDetail { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public int IdQuotation { get; set; } = -1;
        public int IdServiceInDocument { get; set; } = -1;
        public int IdServicio { get; set; } = -1;
        public bool ImportDocumentsEnabled { get; set; }
        public decimal Importe { get; set; }
        public decimal Impuesto { get; set; }
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; }
        public decimal ImpuestoSobreImpuesto { get; set; }
        public int Item { get; set; }
        public string KeyProperty { get; set; }
        public IList<SupplyTrack.Objects.Insurance> LstInsurace { get; set; }
        public IList<SupplyTrack.Objects.OrdenDetalle> lstRelatedOrderDetails { get; set; }
        public IList<SupplyTrack.Objects.TPSInvoice> LstTPSInvoice { get; set; }
        public string NumeroServicio { get; set; }
        public string Observaciones { get; set; }
        public bool Own { get; set; }
        public IList<SupplyTrack.Objects.Pedimento> Pedimentos { get; set; }
        public IList<SupplyTrack.Objects.PedimentoExpo> PedimentosExpo { get; set; }
        public IList<SupplyTrack.Objects.PedimentoImpo> PedimentosImpo { get; set; }
        public decimal PrecioUnitario { get; set; }
        public bool PurchaseInvoiceEnabled { get; set; }
        public decimal Quantity { get; set; }
        public string Quotation { get; set; }
        public IList<SupplyTrack.Objects.Reception> Receptions { get; set; }
        public string ServiceNumberInDocument { get; set; }
        public bool TaxesEnabled { get; set; }
        public string TipoPago { get; set; }
        public decimal Total { get; set; }
        public decimal TotalCargoExtra { get; set; }
        public decimal TotalCargoExtraBL { get; set; }
        public decimal TotalImpuesto { get; set; }
        public decimal TotalServiceCurrency { get; set; }
        public bool TransportDocumentsEnabled { get; set; }
        public decimal UnitaryPrice { get; set; }
        public string Culture { get; set; }
    }
}
