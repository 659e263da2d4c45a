/*
 * Maps the ObjectType strings of synced objects to the plural names shown to users; SyncObjectBase
 * builds those strings by dropping the first four characters of the class name. GetDisplayName
 * looks the type up in a private dictionary and falls back to the type string itself, so a type
 * without an entry still shows something. Of the synced classes in these files, Company,
 * PhysicalInventory, CompanyCertification and CompanyCertificationDetail have no entry and show
 * under those raw names.
 */
using System.Collections.Generic;

namespace InventoryEngine.Shared.ObjectModels
{
    /// <summary>
    /// The names shown to the user for the types of synced objects (ObjectType: the Sync class name without "Sync").
    /// </summary>
    public static class ObjectTypes
    {
        /// <summary>
        /// These are const fields, so callers compile the text in; a change reaches other
        /// assemblies only after they are rebuilt.
        /// </summary>
        public const string CountryDisplayName = "Countries";
        public const string MeasureUnitDisplayName = "Measure units";
        public const string MeasureUnitConversionDisplayName = "Measure unit conversions";
        public const string CustomsPortDisplayName = "Customs ports";
        public const string DestinationDisplayName = "Destinations";
        public const string PatentDisplayName = "Patents";
        public const string CurrencyDisplayName = "Currencies";
        public const string PaymentFormDisplayName = "Payment forms";
        public const string EntityDisplayName = "Entities";
        public const string TariffItemDisplayName = "Tariff items";
        public const string CustomsCodeDisplayName = "Customs codes";
        public const string MaterialTypeDisplayName = "Material types";
        public const string MaterialDisplayName = "Materials";
        /// <summary>
        /// Here the displayed name differs from the key's words: MaterialStructure shows as "Bills
        /// of materials".
        /// </summary>
        public const string MaterialStructureDisplayName = "Bills of materials";
        public const string MaterialSubstituteDisplayName = "Material substitutes";
        public const string InvoiceDisplayName = "Invoices";
        public const string InvoiceDetailDisplayName = "Invoice details";
        public const string ScrapByInvoiceDisplayName = "Scrap by invoice";
        public const string TransferProofDisplayName = "Transfer proofs";
        public const string TransferProofDetailDisplayName = "Transfer proof details";
        public const string TransferProofReconciliationDisplayName = "Transfer proof reconciliations";
        public const string ImportExportFormDisplayName = "Import/export forms";
        public const string PartidaDisplayName = "Partidas";
        public const string ImportExportFormDetailDisplayName = "Import/export form details";
        public const string ResultReportDisplayName = "Result reports";
        public const string ResultPositiveDisplayName = "Positive results";
        public const string ResultNegativeDisplayName = "Negative results";

        /// <summary>
        /// Keys must match ObjectType exactly, because the dictionary uses the default
        /// case-sensitive ordinal comparer, so "invoice" finds nothing. The initializer calls Add,
        /// so a repeated key makes the class's initialization fail the first time it is used.
        /// </summary>
        private static readonly Dictionary<string, string> names = new Dictionary<string, string>
        {
            { "Country", CountryDisplayName }, { "MeasureUnit", MeasureUnitDisplayName },
            { "MeasureUnitConversion", MeasureUnitConversionDisplayName }, { "CustomsPort", CustomsPortDisplayName },
            { "Destination", DestinationDisplayName }, { "Patent", PatentDisplayName }, { "Currency", CurrencyDisplayName },
            { "PaymentForm", PaymentFormDisplayName }, { "Entity", EntityDisplayName }, { "TariffItem", TariffItemDisplayName },
            { "CustomsCode", CustomsCodeDisplayName }, { "MaterialType", MaterialTypeDisplayName }, { "Material", MaterialDisplayName },
            { "MaterialStructure", MaterialStructureDisplayName }, { "MaterialSubstitute", MaterialSubstituteDisplayName },
            { "Invoice", InvoiceDisplayName }, { "InvoiceDetail", InvoiceDetailDisplayName }, { "ScrapByInvoice", ScrapByInvoiceDisplayName },
            { "TransferProof", TransferProofDisplayName }, { "TransferProofDetail", TransferProofDetailDisplayName },
            { "TransferProofReconciliation", TransferProofReconciliationDisplayName }, { "ImportExportForm", ImportExportFormDisplayName },
            { "Partida", PartidaDisplayName }, { "ImportExportFormDetail", ImportExportFormDetailDisplayName },
            { "ResultReport", ResultReportDisplayName }, { "ResultPositive", ResultPositiveDisplayName },
            { "ResultNegative", ResultNegativeDisplayName },
        };

        /// <summary>
        /// The display name of an object type; a type without one shows as it is named.
        /// </summary>
        public static string GetDisplayName(string objectType)
        {
            string name;
            // A null type returns null before TryGetValue, which would throw on a null key. For
            // example, "InvoiceDetail" gives "Invoice details", while "PhysicalInventory" comes
            // back unchanged.
            return objectType != null && names.TryGetValue(objectType, out name) ? name : objectType;
        }
    }
}
