// Written for the build: the currencies the value-declaration (Manifestación de Valor) setting DefaultCurrencyMV names
// (NManifestacionValorBLL.getTipoMonedaClaveById). No first-commit file holds the enum.
namespace SupplyTrack.Objects.Enums
{
    /// <summary>
    /// Value of the DefaultCurrencyMV setting: MXN or USD fix the currency key of the declaration; any other value
    /// (0, the default) takes the currency of the document from the catalog.
    /// </summary>
    public enum Currency
    {
        MXN = 1,
        USD = 2
    }
}
