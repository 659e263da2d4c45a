// Written for the build: no first-commit file holds ConstantsGen, the general constants the sale-invoice page compares
// its hidden fields with (a hidden id field holds "-1" while nothing is chosen).
namespace SupplyTrack.Objects
{
    public static class ConstantsGen
    {
        /// <summary>The text of the id -1: "nothing selected" in hidden fields and drop-down lists.</summary>
        public const string NegativeOneString = "-1";
    }
}
