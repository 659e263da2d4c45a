// Written for the build: no first-commit file holds eCatalogo; FactorMonedaBLL looks currencies up in the countries'
// domain with it (IdDominio 1, as Dominios.Pais).
namespace SupplyTrack.Objects
{
    public enum eCatalogo
    {
        COUNTRY = 1
    }
}
