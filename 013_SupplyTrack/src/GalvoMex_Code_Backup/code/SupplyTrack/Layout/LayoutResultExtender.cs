/*
 * Turns the items of a layout load result into readable English messages. The list form builds one
 * message per item. It first gathers the item's position, cause and value into text with
 * fallbacks, then picks a sentence template by result type and fills in its placeholders. The
 * string form joins that list with a separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brimelor.Shared.Layout;
using BrimelorD.Logic;

namespace SupplyTrack.Layout
{
    public static class LayoutResultExtender
    {
        /// <summary>
        /// Puts the separator only between messages: for example, ["a", "b"] with "; " gives "a;
        /// b", and a result with no items gives an empty string.
        /// </summary>
        public static string GenerateMessage(this LayoutResult result, string separator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string message in GenerateMessage(result))
            {
                if (sb.Length > 0)
                {
                    sb.Append(separator);
                }

                sb.Append(message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Every branch below adds exactly one message, so the list matches result.Items in count
        /// and order.
        /// </summary>
        public static IList<string> GenerateMessage(this LayoutResult result)
        {
            List<string> messages = new List<string>();

            foreach (LayoutResultItem item in result.Items)
            {
                string valueName = null;
                string tableName = null;
                string colNumber = null;
                string rowNumber = null;
                string errorMessage = null;
                string expectedType = null;
                string realValue = null;
                string cord = null;

                // Builds the position text, such as "Value: Qty;Sheet: Lines;Row Number: 5;Column
                // Number: 3;", where each part appears only when its source is set.
                if (item.Position != null)
                {
                    StringBuilder info = new StringBuilder();

                    valueName = item.Position.ValueName;
                    tableName = item.Position.TableName;

                    // Only null is skipped here, so an empty name still adds "Value: ;", while the
                    // fallback below turns it into Unknown in the templates.
                    if (valueName != null)
                    {
                        info.Append("Value: " + valueName + ";");
                    }

                    if (tableName != null)
                    {
                        info.Append("Sheet: " + tableName + ";");
                    }

                    if (item.Position.RowIndex.HasValue)
                    {
                        // Shown row numbers are the index plus 2, so RowIndex 3 prints as 5.
                        rowNumber = (item.Position.RowIndex.Value + 2).ToString();

                        info.Append("Row Number: " + rowNumber + ";");
                    }

                    if (item.Position.ColumnIndex.HasValue)
                    {
                        // Columns are shown one-based, so ColumnIndex 2 prints as 3.
                        colNumber = (item.Position.ColumnIndex.Value +1).ToString();

                        info.Append("Column Number: " + colNumber + ";");
                    }

                    if (info.Length > 0)
                    {
                        cord = info.ToString();
                    }
                }

                // A Null expected type counts as no type and falls back to Unknown below.
                if (item.ExpectedType.HasValue && item.ExpectedType.Value != LayoutDataType.Null)
                {
                    expectedType = item.ExpectedType.Value.ToString();
                }

                if (item.Cause != null)
                {
                   // When there is no message, the exception's type name stands in, for example
                   // FormatException.
                   if(item.Cause.Message != null)
                    {
                        errorMessage = item.Cause.Message;
                   }
                   else {
                       errorMessage = item.Cause.GetType().Name;
                   }
                }

                if (item.RealValue != null)
                {
                    realValue = item.RealValue.ToString();
                }

                // These fallbacks fill every empty placeholder value, so a template never shows a
                // blank where a name, number or message belongs.
                if (string.IsNullOrEmpty(valueName))
                {
                    valueName = Resources.SupplyTrack.Unknown;
                }

                if (string.IsNullOrEmpty(tableName))
                {
                    tableName = Resources.SupplyTrack.Unknown;
                }

                if (string.IsNullOrEmpty(colNumber))
                {
                    colNumber = Resources.SupplyTrack.Unknown;
                }

                if (string.IsNullOrEmpty(rowNumber))
                {
                    rowNumber = Resources.SupplyTrack.Unknown;
                }

                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = Resources.SupplyTrack.NotAvailable;
                }

                if (string.IsNullOrEmpty(expectedType))
                {
                    expectedType = Resources.SupplyTrack.Unknown;
                }

                // The position fallback is the fixed English text "Unknown position", not the
                // resource used for the other fields.
                if (string.IsNullOrEmpty(cord))
                {
                    cord = "Unknown position";
                }

                if (string.IsNullOrEmpty(realValue))
                {
                    realValue = string.Empty;
                }

                // Long values are cut to their first 100 characters plus "...", so a 150-character
                // value becomes 103 characters.
                if (realValue.Length > 100)
                {
                    realValue = realValue.Substring(0, 100) + "...";
                }

                // Error messages are cut the same way, except for validation failures, whose text
                // is kept whole because it forms the whole message.
                if (errorMessage.Length > 100 && item.ResultType != LayoutResultType.ValidationFaild)
                {
                    errorMessage = errorMessage.Substring(0, 100) + "...";
                }

                // Each result type has its own English template, filled by chained Replace calls.
                // For example, ColumnNotFound with value Qty and sheet Lines gives "The column
                // 'Qty' is not found in the sheet 'Lines'.".
                if (item.ResultType == LayoutResultType.ColumnDuplicated)
                {
                    messages.Add("The column '#ValueName#' is duplicated in the sheet '#TableName#'.".Replace("#ValueName#", valueName).Replace(
                                                                            "#TableName#", tableName));
                }
                else if (item.ResultType == LayoutResultType.ColumnNotFound)
                {
                    messages.Add("The column '#ValueName#' is not found in the sheet '#TableName#'.".Replace("#ValueName#", valueName).Replace(
                                                                            "#TableName#", tableName));
                }
                else if (item.ResultType == LayoutResultType.ConvertFailed)
                {
                    // Conversion failures report the error with the full position text rather than
                    // separate row and sheet values.
                    messages.Add("An unexpected error happened: '#ErrorMessage#' (#Position#).".Replace("#ErrorMessage#", errorMessage).Replace(
                                                                            "#Position#", cord));
                }
                else if (item.ResultType == LayoutResultType.RowSkiped)
                {
                    messages.Add("The row #RowNumber# was not processed at sheet '#TableName#'.".Replace("#RowNumber#", rowNumber).Replace("#TableName#",
                                                                             tableName));
                }
                else if (item.ResultType == LayoutResultType.RowFailed)
                {
                    // Example: row index 0, sheet Lines and error "Bad date" give "There was an
                    // error on the row 2 at sheet 'Lines', message: 'Bad date'".
                    messages.Add("There was an error on the row #RowNumber# at sheet '#TableName#', message: '#ErrorMessage#'".Replace("#RowNumber#", rowNumber).Replace("#TableName#",
                                                                             tableName).Replace("#ErrorMessage#",
                                                                             errorMessage));
                }
                else if (item.ResultType == LayoutResultType.TableNotFound)
                {
                    messages.Add("The table '#TableName#' is missing.".Replace("#TableName#", tableName));
                }
                else if (item.ResultType == LayoutResultType.ValueAmbiguous)
                {
                    messages.Add("The value '#ValueName#' is ambiguous in row #RowNumber# at sheet '#TableName#'.".Replace("#ValueName#", valueName).Replace(
                                                                            "#RowNumber#", rowNumber).Replace("#TableName#",
                                                                                                              tableName));
                }
                else if (item.ResultType == LayoutResultType.ValueInvalid)
                {
                    messages.Add("The value '#ValueName#' is invalid in row #RowNumber# at sheet '#TableName#'.".Replace("#ValueName#", valueName).Replace("#RowNumber#",
                                                                             rowNumber).Replace("#TableName#",
                                                                             tableName));
                }
                else if (item.ResultType == LayoutResultType.ValueMissing)
                {
                    messages.Add("The value '#ValueName#' is missing in row #RowNumber# at sheet '#TableName#'.".Replace("#ValueName#", valueName).Replace("#RowNumber#",
                                                                             rowNumber).Replace("#TableName#",
                                                                             tableName));
                }
                else if (item.ResultType == LayoutResultType.ValueFailed)
                {
                    // ValueFailed is the only template that combines value, row, sheet and error
                    // message.
                    messages.Add("There was an error on the value '#ValueName#' in row #RowNumber# at table '#TableName#', message: '#ErrorMessage#'".Replace("#ValueName#", valueName).Replace("#RowNumber#",
                                                                             rowNumber).Replace("#TableName#",
                                                                                                   tableName).Replace(
                                                                             "#ErrorMessage#",
                                                                             errorMessage));
                }
                else if (item.ResultType == LayoutResultType.ValidationFaild)
                {
                    // Validation failures use the cause text itself as the sentence, followed by
                    // the position.
                    messages.Add((errorMessage + ": " + cord));
                }
                else
                {
                    // Any other result type prints its enum name and the position, so a result
                    // type without a template still yields a message.
                    messages.Add(item.ResultType + ": " + cord );
                }
            }

            return messages;
        }
    }
}
