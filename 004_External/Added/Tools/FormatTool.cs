using System.Globalization;

namespace InventoryEngine.Shared.Tools
{
    /// <summary>
    /// Formats amounts for the status texts of the processes.
    /// </summary>
    public static class FormatTool
    {
        private static readonly string[] units = { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// A number of bytes in the largest binary unit (1 KB = 1024 bytes) that keeps it at 1 or more, with one decimal.
        /// </summary>
        public static string BinarySize(long bytes)
        {
            double value = bytes;
            int unit = 0;
            while (System.Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(unit == 0 ? "0" : "0.#", CultureInfo.InvariantCulture) + " " + units[unit];
        }
    }
}
