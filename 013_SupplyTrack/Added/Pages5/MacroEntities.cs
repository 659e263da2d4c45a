// Written for the build: no first-commit file holds SupplyTrack.Objects.MacroEntities. Pag_TransportLocationAnalysisDashboard
// preloads its carrier search with (int)MacroEntities.Carrier; its sibling Pag_CarrierAnalysisDashboard
// (src/External/WEB/Forms/SupplyTrack/Pag_CarrierAnalysisDashboard.aspx.cs) preloads the same control with entity 3844.
namespace SupplyTrack.Objects
{
    public enum MacroEntities
    {
        Carrier = 3844
    }
}
