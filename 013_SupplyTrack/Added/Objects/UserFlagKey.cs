// Written for the build: no first-commit file holds UserFlagKey; the flags a user can set (UserFlagBLL GetValue/SetValue,
// stored in UserFlag.FlagKey): WarningItemNotLinkedReleaseEvent is the "item not linked to a release" warning of
// Out_AddPurchaseInvoiceDetails.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public enum UserFlagKey
    {
        WarningItemNotLinkedReleaseEvent
    }
}
