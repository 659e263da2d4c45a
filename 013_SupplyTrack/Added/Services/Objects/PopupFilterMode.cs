// Written for the build: how the milestones update popup (UpdateMilestones.asmx RequestPopup) was opened: for one
// purchase order or for one transport document; PopupFilters.Mode carries it and the popup then shows that
// document's number.
namespace SupplyTrack.Objects
{
    public enum PopupFilterMode
    {
        ByPurchaseOrder,
        ByTransportDocument
    }
}
