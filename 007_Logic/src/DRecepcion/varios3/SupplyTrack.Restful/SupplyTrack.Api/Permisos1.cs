/*
 * Converts between TransactionCategory values and their names, returning Unknown instead of
 * throwing when a conversion fails.
 */
using System;

namespace SupplyTrack.Enums
{
    public static class TransactionCategoryParser
    {
        private static Type _ENUM_TYPE = typeof(TransactionCategory);

        public static string Code(TransactionCategory value)
        {
            try
            {
                return Enum.GetName(_ENUM_TYPE, value);
            }
            catch (Exception)
            {
                return Enum.GetName(_ENUM_TYPE, TransactionCategory.Unknown);
            }
        }

        public static TransactionCategory Parse(string code)
        {
            try
            {
                // Matching is case-sensitive and also accepts numeric text such as "5" even when
                // no member has that value. Null, empty or unmatched text throws and ends as
                // Unknown.
                return (TransactionCategory)Enum.Parse(_ENUM_TYPE, code);
            }
            catch (Exception)
            {
                return TransactionCategory.Unknown;
            }
        }
    }
}
