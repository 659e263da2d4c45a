// Written for the build: the filter PaymentBLL applies to payments by PaymentFinder.PaymentDifferencesType (all of them,
// only the matched ones, only the unmatched ones). Only PaymentBLL uses it; All is the finder's default (0).
namespace SupplyTrack.BLL
{
    public enum PaymentType
    {
        All = 0,
        Match = 1,
        NotMatch = 2
    }
}
