// Written for the build: no first-commit file holds FacturaDetalleVenta; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaDetalleVenta
    {
        public string Accesorios { get; set; }
        public bool BlockCTM { get; set; }
        public string Brand { get; set; }
        public int Bulks { get; set; }
        public decimal CantidadUMC { get; set; }
        public decimal CantidadUMP { get; set; }
        public int CantidadUMT { get; set; }
        public string CurrentQuantity { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionEN { get; set; }
        public string DetallesOrdenes { get; set; }
        public int IdCountryOfOrigin { get; set; } = -1;
        public int IdDetalleFactura { get; set; } = -1;
        public int IdDetalleOrden { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdFraccion { get; set; } = -1;
        public int? IdImportDetallePrepedimento { get; set; }
        public int? IdImportPrepedimento { get; set; }
        public int IdItemCategory { get; set; } = -1;
        public int? IdPackageType { get; set; }
        public int IdParte { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public int IdStatusInvoiceDetailERP { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public int? IdUMT { get; set; }
        public decimal Importe { get; set; }
        public string ImportPedimento { get; set; }
        public decimal Impuesto { get; set; }
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; }
        public decimal ImpuestoSobreImpuesto { get; set; }
        public string InboundControlNumber { get; set; }
        public int Item { get; set; }
        public DateTime LastDateSendByImportPedimento { get; set; }
        public string Model { get; set; }
        public decimal NetWeight { get; set; }
        public string NumeroDeTitulo { get; set; }
        public string NumeroOrden { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public IList<SupplyTrack.Objects.PartModelSerialNumber> NumerosSerie { get; set; }
        public string NumerosSerieDML { get; set; }
        public double PackagePercentWeight { get; set; }
        public string PIN { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal? Rate { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string ReleaseNumber { get; set; }
        public string ReleaseReference { get; set; }
        public string Sello { get; set; }
        public bool SendUMTtoCOVE { get; set; }
        public string SubModel { get; set; }
        public decimal Total { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal ValorAgregadoUnitario { get; set; }
        public string accesorios { get; set; }
        public string Fraccion { get; set; }
        public int? IdCommentBlock { get; set; }
        public int IdEstadoTitulo { get; set; }
        public int? idItemCategory { get; set; }
        public string NumeroParteCompania { get; set; }
        public string UMC { get; set; }
        public string UMP { get; set; }
        public bool Vehiculo { get; set; }
    }
}
