// Written for the build: no first-commit file holds LayoutLoadedDetailType. LayoutLoadDetail.DetailType reads and writes
// it through Transform.ToEnum/EnumToString over DetailTypeCode, whose codes the loads set: an error in one field of a
// layout row, or in the whole row (register).
namespace SupplyTrack.Objects
{
    public enum LayoutLoadedDetailType
    {
        ErrorField,
        ErrorRegister
    }
}
