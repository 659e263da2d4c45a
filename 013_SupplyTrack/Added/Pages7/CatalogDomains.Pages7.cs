// Written for the build: the domains (Catalogo.IdDominio) of the generic catalog under the names the catalog pages
// give them when they call clsCatalogos.ConsultaCatalogo. No first-commit file holds them. The numbers are the ones
// the other callers write out for the same lookups: 1 countries (ConsultaCatalogo(..., int.MinValue, 1, ...) for
// cboPais/dvPaises), 2 currencies (dvMonedas), 3 transport types (Dominios.TipoEntidadTransporte, IdDominio = 3 with the
// TransportType setting), 9 banks (dvBanco), 10 cities and 23 states (cboEstado/cboCiudad of Entidades.aspx),
// 34 annexes (PurchaseInvoice's "No Aplica" annex, eTipoUnidadMedida.Anexo).
namespace SupplyTrack.Objects
{
    public partial class Catalogo
    {
        // Destinos.aspx: (int)Catalogo.Pais / Estado / Ciudad
        public const int Pais = 1;
        public const int Estado = 23;
        public const int Ciudad = 10;
    }

    public partial class Enumeradores
    {
        /// <summary>Catalog domains ClavesPedimento.aspx lists (countries, annexes).</summary>
        public enum Catalogos
        {
            Pais = 1,
            Anexo = 34
        }
    }

    /// <summary>Catalog domains Servicios.aspx (src/XSupplyTrack/Formas) lists.</summary>
    public enum EnumCatalogos
    {
        TIPOSTRANSPORTE = 3
    }

    public static class EnumUtils
    {
        /// <summary>Catalog domains Pop_FDAClassification.aspx lists.</summary>
        public enum SupplyTrackCatalogType
        {
            Country = 1
        }
    }
}

namespace MELTEMEX.SupplyTrack.Models
{
    /// <summary>Catalog domains ConsultarRutaLogistica.aspx lists.</summary>
    public enum Catalogos
    {
        CatTipoTransporte = 3
    }
}

namespace SupplyTrack.Objects
{
    public partial class Catalog
    {
        /// <summary>Catalog domains by name: Pag_CopyQuote.aspx fills its units-of-measure table ("Obtener tabla de
        /// UMedida") with CatalogName.Weight, the domain 15 of the units of measure (Dominios.Unidad_de_Medida).</summary>
        public enum CatalogName
        {
            Weight = 15
        }
    }
}

namespace MELTEMEX.SupplyTrack.Tools
{
    /// <summary>General catalog domains PartesFraccion.aspx lists (countries: domain 1).</summary>
    public enum EGenerales
    {
        Pais = 1
    }
}
