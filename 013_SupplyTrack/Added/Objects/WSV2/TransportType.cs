// Written for the build: no first-commit file holds SupplyTrack.Objects.WSV2.TransportType; CargoReleaseBLL parses a
// transport type's codexml into it (Enum.TryParse) and defaults to SeaAndRail.
namespace SupplyTrack.Objects.WSV2
{
    public enum TransportType
    {
        Air,
        Sea,
        Truck,
        Rail,
        SeaAndRail,
        Multimodal,
        Mail,
        Pipeline,
        Others
    }
}
