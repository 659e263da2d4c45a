// Written for the build: no first-commit file holds SupplyTrack.Utility.ValidationType / SupplyTrack.Utility.Dominio;
// their callers (Pag_GenerateValidationFile) use only these members.
namespace SupplyTrack.Utility
{
    /// <summary>
    /// Kind of SAAIM3 file Pag_GenerateValidationFile generates (query string ValidationType). The value is the
    /// OperationType PedimentoBLL.GenerateMultipleValidationFile takes: 1 = validation file of normal pedimentos,
    /// 2 = opening file of consolidated pedimentos (GetSAAIM3PreviousConsolidated).
    /// </summary>
    public enum ValidationType
    {
        ValidationFile = 1,
        Opening = 2
    }

    /// <summary>
    /// Catalog domains (IdDominio) the pages read through clsCatalogos. Regimen is domain 38, the one the regime filters
    /// (ReporteFacturasFilter, ReportePedimentosFilter, Pop_LinkInvoicePedimento) read.
    /// </summary>
    public enum Dominio
    {
        Regimen = 38
    }
}
