// Written for the build: the members of SupplierPunctuation that its callers use and its first-commit file lacks.
// AddPunctuation looks the cause up by the name of its CauseName (Enum.GetName): the causes the automatic punctuations raise.
namespace SupplyTrack.Objects
{
    public partial class SupplierPunctuation
    {
        public enum CauseName
        {
            EarlyDelivery,
            LateDelivery,
            Overshipment,
            PickUpConfirmation,
            PriceDifference,
            Undershipment
        }
    }
}
