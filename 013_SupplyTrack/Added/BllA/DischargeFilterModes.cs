// Written for the build: the filter modes DischargeEngine (src/QUAREFEN.PROJECT/SupplyTrack.BLL/Discharge/DischargeEngine.cs)
// puts in DischargeEngineFinder.FilterMode when it searches the input stock an output discharges: an output whose
// destination is national ('N') or an import/export form ('F') is searched without the unit-of-measure filter.
// No first-commit file holds it; the numbers are what the finder carries to the stock search statement.
namespace SupplyTrack.Objects
{
    public enum DischargeFilterModes
    {
        NationalOutputUnfiltering = 1,
        ImportExportOutputUnfiltering = 2
    }
}
