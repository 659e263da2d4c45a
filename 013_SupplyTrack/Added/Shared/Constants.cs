// Written for the build: the constants the pedimento files' writers use (no first-commit file holds the class).
namespace SupplyTrack
{
    public static class Constants
    {
        /// <summary>The field separator of the customs validation (M3) file registers.</summary>
        public const string VerticalSeparator = "|";
    }
}
