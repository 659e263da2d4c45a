// Written for the build: no first-commit file holds FacturaDetalleServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Invoice service detail that extends InvoiceServiceDetail. [Serializable] makes runtime
    /// serialization copy the hidden backing field of every auto-property, so each object placed in
    /// these lists must itself be serializable or serialization throws when it reaches that object.
    /// </summary>
    [Serializable]
    public class FacturaDetalleServicio : InvoiceServiceDetail
    {
        public string Anexo { get; set; }
        public decimal Cantidad { get; set; }
        /// <summary>
        /// None of the list properties has an initializer. CargoReleases, DocumentosTransporte,
        /// FacturasCompra, Impuestos, LstInsurace, lstRelatedOrderDetails, LstTPSInvoice,
        /// Pedimentos, PedimentosExpo, PedimentosImpo and Receptions are therefore null on a new
        /// instance, so assign a list before adding to any of them.
        /// </summary>
        public IList<SupplyTrack.Objects.CargoRelease> CargoReleases { get; set; }
        public string Comprador { get; set; }
        public bool Conciliado { get; set; }
        public string Contrato { get; set; }
        public string CurrencyName { get; set; }
        public string Descripcion { get; set; }
        public IList<SupplyTrack.Objects.DocumentoTransporte> DocumentosTransporte { get; set; }
        public bool ExportDocumentsEnabled { get; set; }
        public IList<SupplyTrack.Objects.FacturaCompra> FacturasCompra { get; set; }
        /// <summary>
        /// Every Id property here starts at -1 rather than 0; for example IdServicio holds -1 until
        /// a caller assigns it.
        /// </summary>
        public int IdAnexo { get; set; } = -1;
        public int IdChargeDocument { get; set; } = -1;
        public int IdContrato { get; set; } = -1;
        public int IdDetalleFacturaServicio { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public int IdQuotation { get; set; } = -1;
        public int IdServicio { get; set; } = -1;
        public bool ImportDocumentsEnabled { get; set; }
        public decimal Importe { get; set; }
        public decimal Impuesto { get; set; }
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; }
        public decimal ImpuestoSobreImpuesto { get; set; }
        public string KeyProperty { get; set; }
        public IList<SupplyTrack.Objects.Insurance> LstInsurace { get; set; }
        public IList<SupplyTrack.Objects.OrdenDetalle> lstRelatedOrderDetails { get; set; }
        public IList<SupplyTrack.Objects.TPSInvoice> LstTPSInvoice { get; set; }
        public string NumeroServicio { get; set; }
        public string Observaciones { get; set; }
        public IList<SupplyTrack.Objects.Pedimento> Pedimentos { get; set; }
        public IList<SupplyTrack.Objects.PedimentoExpo> PedimentosExpo { get; set; }
        public IList<SupplyTrack.Objects.PedimentoImpo> PedimentosImpo { get; set; }
        public decimal PrecioUnitario { get; set; }
        public bool PurchaseInvoiceEnabled { get; set; }
        public string Quotation { get; set; }
        /// <summary>
        /// The new modifier hides the inherited Receptions. Code that holds this object as
        /// InvoiceServiceDetail reads the base member, code that holds it as FacturaDetalleServicio
        /// reads this list, and assigning one leaves the other unchanged.
        /// </summary>
        public new IList<SupplyTrack.Objects.Reception> Receptions { get; set; }
        public string ServiceNumberInDocument { get; set; }
        public bool TaxesEnabled { get; set; }
        public string TipoPago { get; set; }
        public decimal TotalCargoExtra { get; set; }
        public decimal TotalCargoExtraBL { get; set; }
        public decimal TotalImpuesto { get; set; }
        public bool TransportDocumentsEnabled { get; set; }
        public string Culture { get; set; }
    }
}
