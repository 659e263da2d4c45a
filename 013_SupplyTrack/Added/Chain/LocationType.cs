// Written for the build: the location type of the WSV2 Location (Added/Objects/WSV2/Location.cs) that
// UbicacionBLL.GetLocationWSV2 parses from the location's type code (Ubicacion.TipoUbicacion); no first-commit file
// holds it. Its members are the location types of the XmlV2 Location schema (FOR, COM, WDC, CBW, MIX, TCL, CLI, SUP,
// CUS) and Inventario, the inventory location GetLocationWSV2 starts from.
namespace SupplyTrack.Objects.WSV2
{
    public enum LocationType
    {
        Inventario,
        FOR,
        COM,
        WDC,
        CBW,
        MIX,
        TCL,
        CLI,
        SUP,
        CUS
    }
}
