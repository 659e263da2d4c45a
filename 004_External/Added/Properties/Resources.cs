/*
 * Fixed English texts that the engine reads through static properties; each property returns its
 * literal on every call. Several are composite format strings whose placeholders must be filled by
 * string.Format with enough arguments, or it throws FormatException.
 */
namespace InventoryEngine.Shared.Properties
{
    /// <summary>
    /// Texts of the inventory engine: the statuses it shows, the reasons of its negative results and its errors.
    /// </summary>
    internal static class Resources
    {
        internal static string BeforeDownloading { get { return "Preparing the results report"; } }
        /// <summary>
        /// {0:d} and {1:d} print the start and end dates in the short date pattern of the culture
        /// the formatting call uses.
        /// </summary>
        internal static string SearchingInventoryOutputsBetweenStartDateAndEndDate { get { return "Searching the inventory outputs from {0:d} to {1:d}"; } }
        internal static string SearchingInventoryOutputsAfterDate { get { return "Searching the inventory outputs after {0:d}"; } }
        internal static string ProcessingInventory { get { return "Processing the inventory"; } }
        internal static string NotAvailableDataCannotContinue_Error { get { return "There is no data to process, the process cannot continue."; } }
        internal static string ProcessWasCanceled_Error { get { return "The process was canceled."; } }
        internal static string TheInvoiceNumberHasNotPaymentDateToCompareInputsElements { get { return "The invoice {0} has no payment date to search its inputs by."; } }
        internal static string TheInvoiceNumberHasNotPresentationDateToCompareInputsElements { get { return "The invoice {0} has no presentation date to search its inputs by."; } }
        internal static string TheInvoiceNumberHasNotEmissionDateToCompareInputsElements { get { return "The invoice {0} has no issue date to search its inputs by."; } }
        internal static string NoBalanceAvailable { get { return "No balance available"; } }
        /// <summary>
        /// Reads as a continuation of NoBalanceAvailable, taking the material in {0}.
        /// </summary>
        internal static string NoBalanceAvailableComplement { get { return "of the material {0}"; } }
        internal static string WithUnit { get { return "In unit"; } }
        /// <summary>
        /// Unlike the FromUM text below, this one has no placeholder and ends with a colon.
        /// </summary>
        internal static string ThereIsBalanceButExpired { get { return "There is balance but its pedimento has expired:"; } }
        internal static string ThereIsBalanceButExpiredFromUM { get { return "There is balance but its pedimento has expired (unit {0})"; } }
        internal static string TheBOMElementHasInvalidQuantities { get { return "The bill of materials element has negative quantities"; } }
    }
}
