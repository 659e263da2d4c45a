// Written for the build: enums the catalog/image pages name and no first-commit file holds.
namespace SupplyTrack.Clases
{
    /// <summary>Catalog domains (Catalogo.IdDominio) by the names Transferencias.aspx gives them for
    /// clsCatalogos.ConsultaCatalogo(conn, idDominio): 2 currencies and 9 banks are the numbers the other callers write
    /// out (dvMonedas, dvBanco); 11 deposit types is chosen (no file gives it; it is free among the domains in use).</summary>
    public enum CatalNames
    {
        Moneda = 2,
        Tipo_de_Banco = 9,
        Tipos_de_Depositos = 11
    }
}

namespace SupplyTrack.Objects
{
    /// <summary>The origin tables (IdDetalleTablaOrigen, the "Tipo" of Imagenes.aspx) that images are attached to, in the
    /// order of the roles that guard them (1278..1293: purchase order, invoice, part, transaction, [1285], documents,
    /// taxes, credit request, returns, credit notes, SupplyTrack invoice and its detail). CatalogoEstructuraCostos, the
    /// cost-structure concepts catalog EstructuraCostos.aspx lists by its domain, is the domain ConceptosCostos keeps
    /// them in (62). No file gives the other numbers: they are chosen in this order.</summary>
    public enum DetallesTablasOrigen
    {
        OrdenCompra = 1,
        Factura = 2,
        Parte = 3,
        Transaccion = 4,
        CatalogoEstructuraCostos = 62,
        Documentos = 6,
        Impuestos = 7,
        SolicitudCredito = 8,
        DevolucionCompra = 9,
        DevolucionVenta = 10,
        NotaCreditoCompra = 11,
        NotaCreditoVenta = 12,
        SupplyTrack_Factura = 13,
        SupplyTrack_FacturaDetalle = 14
    }
}
