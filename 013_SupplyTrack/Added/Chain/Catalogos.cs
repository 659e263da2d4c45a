// Written for the build: the catalog domains and the custom SQL error numbers that WebServiceValidation
// (src/Objects/WebServices/WebServiceValidation.cs) names; no first-commit file holds them.
namespace SupplyTrack.Objects
{
    /// <summary>Domains (Catalogo.IdDominio) of the official SAT catalogs that validCatalog / validCatalogStateCity
    /// insert when a web service names a value they lack. SAT_STATE, SAT_CUSTOM_OFFICE and SAT_UOM are the domains the
    /// other callers write out (23 states: InvoiceFromKentico; 44 customs offices: ReporteVolumetricoFilter; 15 units of
    /// measure, which SATPedimentoBLL searches by SAT key); the others follow them in the domain table.</summary>
    public enum Catalogos
    {
        SAT_UOM = 15,
        SAT_STATE = 23,
        SAT_CUSTOM_OFFICE = 44,
        SAT_AIRPORT = 101,
        SAT_METHOD_OF_VALUATION = 102,
        BL_FREIGHT_TERMS = 103,
        SAT_NETWORK_SUBDIVISION_LEVEL = 104
    }

    /// <summary>Error numbers the stored procedures raise (SqlException.Number): 44445 an invalid catalog or domain, as
    /// OrdenCompraBLL checks it before notifying support.</summary>
    public enum SqlCustomErrors
    {
        InvalidCatalogOrDomain = 44445
    }
}
