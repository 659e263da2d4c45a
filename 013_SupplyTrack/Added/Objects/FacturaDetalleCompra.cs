// Written for the build: no first-commit file holds FacturaDetalleCompra; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaDetalleCompra
    {
        public string Accesorios { get; set; }
        public string BlockCTM { get; set; }
        public string Brand { get; set; }
        public int Bulks { get; set; }
        public decimal Cantidad { get; set; }
        public decimal CantidadUMC { get; set; }
        public decimal CantidadUMP { get; set; }
        public int CantidadUMT { get; set; }
        public string CurrentQuantity { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionEN { get; set; }
        public IList<SupplyTrack.Objects.OrdenDetalle> DetallesOrdenes { get; set; }
        public int IdCommentBlock { get; set; } = -1;
        public int IdCostoHistorico { get; set; } = -1;
        public int IdCountryOfOrigin { get; set; } = -1;
        public int IdDetalleFactura { get; set; } = -1;
        public int IdDetalleOrden { get; set; } = -1;
        public int IdEstadoTitulo { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdFraccion { get; set; } = -1;
        public int IdItemCategory { get; set; } = -1;
        public int IdPackageType { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdStatusInvoiceDetailERP { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public int? IdUMT { get; set; }
        public decimal Importe { get; set; }
        public decimal Impuesto { get; set; }
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; }
        public decimal ImpuestoSobreImpuesto { get; set; }
        public int Item { get; set; }
        public string Model { get; set; }
        public decimal NetWeight { get; set; }
        public string NumeroDeTitulo { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public IList<SupplyTrack.Objects.PartModelSerialNumber> NumerosSerie { get; set; }
        public string NumerosSerieDML { get; set; }
        public double PackagePercentWeight { get; set; }
        public string PIN { get; set; }
        public decimal PrecioUnitario { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string ReleaseNumber { get; set; }
        public string ReleaseReference { get; set; }
        public string Sello { get; set; }
        public bool SendUMTtoCOVE { get; set; }
        public string SubModel { get; set; }
        public decimal Total { get; set; }
        public decimal TotalImpuesto { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal ValorAgregadoUnitario { get; set; }
        public string accesorios { get; set; }
        public string Culture { get; set; }
        public string Fraccion { get; set; }
        public int idItemCategory { get; set; }
        public string NumeroParteCompania { get; set; }
        public string UMC { get; set; }
        public string UMP { get; set; }
        public bool Vehiculo { get; set; }
    }
}
