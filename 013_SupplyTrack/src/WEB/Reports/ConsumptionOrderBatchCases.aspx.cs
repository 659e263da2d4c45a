/*
 * Builds a report of failed consumption-generation cases within a date range. It reads the log
 * entries of the task with code GenerateConsumption, splits each result message into lines and
 * tries five patterns on every line in a fixed order. A matched line becomes a CaseItem holding
 * the fields its pattern captured, and some patterns also trigger lookups of sales orders, models
 * and shipping notices. Items with equal fields are merged, keeping the first and last occurrence
 * and a count, while lines no pattern matches are kept as unknown cases. Both lists are returned
 * as two DataSet tables, and GenerateParameters supplies the localized labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
using System.Collections;

namespace SupplyTrack.WEB.Reports
{
    using Resources = global::Resources.SupplyTrack;

    public partial class ConsumptionOrderBatchCases : ReportPage
    {
        /// <summary>
        /// One grouped error case. The message and the captured fields form its identity, while
        /// StartDate, EndDate and Count are widened and increased as join merges equal lines into
        /// it.
        /// </summary>
        private class CaseItem
        {
            public DateTime StartDate;
            public DateTime EndDate;
            public int Count;
            public string Message;
            public string ShippingNoticeNumber;
            public string SalesOrderNumber;
            public string ModelNumber;
            public string PartNumber;
            public string UnitOrigin;
            public string UnitDestiny;

            /// <summary>
            /// A new item stands for one occurrence, so Count starts at 1 and the dates come from
            /// the log entry that produced it.
            /// </summary>
            public CaseItem(string message, DateTime startDate, DateTime endDate)
            {
                Message = message;
                StartDate = startDate;
                EndDate = endDate;
                Count = 1;
            }
        }

        /// <summary>
        /// These keys are the ones GenerateDataSource reads back through GetDateTime and
        /// GetDateTimeNull.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            return new Dictionary<string, object>()
            {
                { "StartDate", dtpStartDate.Value },
                { "EndDate", dtpEndDate.Value }
            };
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Defaults the start date to midnight at the start of yesterday, server local time.
            dtpStartDate.Value = DateTime.Now.Date.AddDays(-1);
        }

        public override void ClearFields()
        {
            dtpStartDate.Clear();
            dtpEndDate.Clear();
        }

        public static string GetReportTitle()
        {
            return "ReportConsumptionOrderBatchCases";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ConsumptionOrderBatchCasesReport.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return null;
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Excel;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            // The company id and the login come from LoginInfo.CurrentLoginInfo rather than from
            // fields.
            int IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            TaskBLL tasks = new TaskBLL(LoginInfo.CurrentLoginInfo);

            DateTime startDate = GetDateTime(fields, "StartDate");
            // The end date may be null and is passed on to SelectTaskLogs as such.
            DateTime? endDate = GetDateTimeNull(fields, "EndDate");
            
            Task logic = tasks.SelectTaskByCode("GenerateConsumption");

            // Without the task there are no logs to read, so the report stops with a localized
            // error.
            if (logic == null)
            {
                throw new Exception(Resources.GenerateConsumptionTaskNotFound);
            }

            IList<TaskLog> logs = tasks.SelectTaskLogs(logic.IdTask, startDate, endDate);

            HashSet<string> unknownCases = new HashSet<string>();
            List<CaseItem> validatedCases = new List<CaseItem>();

            // Each pattern must match the logged text exactly apart from letter case, including
            // the doubled space before 'related' in two of them. Named groups fill the CaseItem
            // fields of the same name, and any field whose group the pattern lacks stays null.
            Regex conversionFactorNotFound = new Regex(@"Sales Order Number: (?<SalesOrderNumber>.+) Model Number: (?<ModelNumber>.+) Part Number: (.+) ErrorMessage: The consumptions not were created by: There is no conversion factor in the unit of measure for the part (?<PartNumber>.+). Unit Origin (?<UnitOrigin>.+) : Unit Destiny (?<UnitDestiny>.+)", RegexOptions.IgnoreCase);
            Regex errorMessageShippingSalesOrder = new Regex(@"Sales Order Number: (?<SalesOrderNumber>.+) Model Number: (?<ModelNumber>.+) Part Number: (?<PartNumber>.+) ErrorMessage: The Consumption cannot be created because the Sales Order is  related to a Shipping Notice not closed", RegexOptions.IgnoreCase);
            Regex consumptionCannotBeCreated1 = new Regex(@"Consumption cannot be created: Shipping Notice (?<ShippingNoticeNumber>.+) Sales Order (?<SalesOrderNumber>.+) Model (?<ModelNumber>.+), The Shipping Notice is not closed", RegexOptions.IgnoreCase);
            // This pattern captures only IdMaterialStructureActual, which no CaseItem field reads.
            // Its cases therefore carry no order, model or part, and the lookups in match find
            // nothing to resolve.
            Regex consumptionCannotBeCreated2 = new Regex(@"IdMaterialStructureActual: (?<IdMaterialStructureActual>.+) ErrorMessage: The Consumption cannot be created because the Sales Order is  related to a Shipping Notice not closed", RegexOptions.IgnoreCase);
            Regex consumptionCannotBeCreated3 = new Regex(@"Consumption cannot be created: Shipping Notice (?<ShippingNoticeNumber>.+) Sales Order (?<SalesOrderNumber>.+) Model (?<ModelNumber>.+), There is no part with number (?<PartNumber>.+)to create consumption.", RegexOptions.IgnoreCase);
            // These caches are shared by every match call in this run and are keyed by sales order
            // number, model number and order/model pair. A successful lookup is never repeated,
            // but a failed one is tried again on each later line.
            Dictionary<string, int> cacheOrder = new Dictionary<string, int>();
            Dictionary<string, int> cacheModel = new Dictionary<string, int>();
            Dictionary<string, string> cacheShipN = new Dictionary<string, string>();

            foreach (TaskLog log in logs)
            {
                DateTime logStartDate = (DateTime)log.ExecutionDateUTC;
                // A log whose end date is not a DateTime, such as one still running, is treated as
                // ending now in UTC.
                DateTime logEndDate = isNullDateTime(log.EndDateUTC, DateTime.UtcNow);
                string resultMessage = Convert.ToString(log.ResultMessage);
                if (string.IsNullOrWhiteSpace(resultMessage)) continue;
                // Splits on LF or CRLF so each line is classified on its own; a trailing newline
                // yields an empty last line.
                string[] messageLines = Regex.Split(resultMessage, "\r?\n");

                foreach (string messageLine in messageLines)
                {
                    // Patterns are tried in this order and the first match takes the line, so each
                    // line feeds at most one case. validateDocs is true only for the three
                    // 'Shipping notice is not closed' patterns.
                    if (!match(conversionFactorNotFound,
                         "Conversion factor not found",
                         false,
                         logStartDate,
                         logEndDate,
                         messageLine,
                         validatedCases,
                         IdCompany,
                         cacheOrder,
                         cacheModel,
                         cacheShipN))
                    {
                        if (!match(errorMessageShippingSalesOrder,
                            "Shipping notice is not closed",
                            true,
                            logStartDate,
                            logEndDate,
                            messageLine,
                            validatedCases,
                            IdCompany,
                            cacheOrder,
                            cacheModel,
                            cacheShipN))
                        {
                            if (!match(consumptionCannotBeCreated1,
                                "Shipping notice is not closed",
                                true,
                                logStartDate,
                                logEndDate,
                                messageLine,
                                validatedCases,
                                IdCompany,
                                cacheOrder,
                                cacheModel,
                                cacheShipN))
                            {
                                if (!match(consumptionCannotBeCreated2,
                                    "Shipping notice is not closed",
                                    true,
                                    logStartDate,
                                    logEndDate,
                                    messageLine,
                                    validatedCases,
                                    IdCompany,
                                    cacheOrder,
                                    cacheModel,
                                    cacheShipN))
                                {
                                    if (!match(consumptionCannotBeCreated3,
                                        "Part number not found",
                                        false,
                                        logStartDate,
                                        logEndDate,
                                        messageLine,
                                        validatedCases,
                                        IdCompany,
                                        cacheOrder,
                                        cacheModel,
                                        cacheShipN))
                                    {
                                        // Lines that match no pattern go into a HashSet, so an
                                        // identical line repeated across logs appears once. Empty
                                        // lines are not excluded and land here as well.
                                        if (messageLine != "Successful execution")
                                        {
                                            unknownCases.Add(messageLine);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When nothing was collected, the report aborts with a localized error instead of
            // rendering empty.
            if (validatedCases.Count == 0 && unknownCases.Count == 0)
            {
                throw new Exception(Resources.NoInformationToCreateTheReport);
            }

            DataSet ds = new DataSet();

            // These table and column names are the ones the report binds to, and UnknownCase is
            // created first.
            var tUnknownCase = ds.Tables.Add("UnknownCase");
            tUnknownCase.Columns.Add("Message", typeof(string));

            foreach (string unknownCase in unknownCases)
            {
                tUnknownCase.Rows.Add(unknownCase);
            }

            var tValidatedCase = ds.Tables.Add("ValidatedCase");
            tValidatedCase.Columns.Add("FirstOccurrence", typeof(DateTime));
            tValidatedCase.Columns.Add("LastOccurrence", typeof(DateTime));
            tValidatedCase.Columns.Add("NumberOccurrences", typeof(int));
            tValidatedCase.Columns.Add("Message", typeof(string));
            tValidatedCase.Columns.Add("ShippingNoticeNumber", typeof(string));
            tValidatedCase.Columns.Add("SalesOrderNumber", typeof(string));
            tValidatedCase.Columns.Add("ModelNumber", typeof(string));
            tValidatedCase.Columns.Add("PartNumber", typeof(string));
            tValidatedCase.Columns.Add("UnitOrigin", typeof(string));
            tValidatedCase.Columns.Add("UnitDestiny", typeof(string));

            // Sorts by message using culture-sensitive comparison, then by last occurrence. A
            // message replaced by a lookup error in match sorts and groups under that error text.
            validatedCases.Sort(delegate(CaseItem a, CaseItem b)
            {
                int result = a.Message.CompareTo(b.Message);
                if (result == 0) result = a.EndDate.CompareTo(b.EndDate);
                return result;
            });

            foreach (CaseItem validatedCase in validatedCases)
            {
                tValidatedCase.Rows.Add(
                    validatedCase.StartDate,
                    validatedCase.EndDate,
                    validatedCase.Count,
                    validatedCase.Message,
                    validatedCase.ShippingNoticeNumber,
                    validatedCase.SalesOrderNumber,
                    validatedCase.ModelNumber,
                    validatedCase.PartNumber,
                    validatedCase.UnitOrigin,
                    validatedCase.UnitDestiny);
            }

            return ds;
        }

        /// <summary>
        /// Keys are report parameter names and values are localized label texts.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            return new Dictionary<string, object>()
            {
                { "TITLE_LABEL", Resources.ReportConsumptionOrderBatchCases },
                { "FIRST_OCCURRENCE_LABEL", Resources.FirstOccurrence },
                { "LAST_OCCURRENCE_LABEL", Resources.LastOccurrence },
                { "NUMBER_OCCURRENCES_LABEL", Resources.NumberOfOccurrences },
                { "MESSAGE_LABEL", Resources.Message },
                { "SHIPPING_NOTICE_LABEL", Resources.ShippingNotice },
                { "SALES_ORDER_LABEL", Resources.SalesOrder },
                { "MODEL_LABEL", Resources.Model },
                { "PART_LABEL", Resources.Part },
                { "UNIT_ORIGIN_LABEL", Resources.UnitOrigin },
                { "UNIT_DESTINY_LABEL", Resources.UnitDestiny },
                { "VALIDATED_CASES_LABEL", Resources.ValidatedCases },
                { "UNKNOWN_CASES_LABEL", Resources.UnknownCases }
            };
        }

        #region Helpers

        /// <summary>
        /// Returns data when it is a boxed DateTime; null or any other value yields the fallback.
        /// </summary>
        private static DateTime isNullDateTime(object data, DateTime dateTime)
        {
            if (data is DateTime)
            {
                return (DateTime)data;
            }
            else
            {
                return dateTime;
            }
        }

        /// <summary>
        /// Tries one pattern on one line. On success it builds a CaseItem, resolves related
        /// documents when validateDocs is set, merges the item into items and returns true so the
        /// caller stops trying later patterns. A failed lookup does not drop the item: the
        /// exception message replaces the item's message and so becomes part of its grouping
        /// identity.
        /// </summary>
        private static bool match(Regex regex, string messageTitle, bool validateDocs, DateTime startDate, DateTime endDate, string messageLine, ICollection<CaseItem> items, int idCompany, Dictionary<string, int> cacheOrder, Dictionary<string, int> cacheModel, Dictionary<string, string> cacheShipN)
        {
            var match = regex.Match(messageLine);
            
            if (match.Success)
            {
                CaseItem item = new CaseItem(messageTitle, startDate, endDate);
                item.ShippingNoticeNumber = group_value(match, "ShippingNoticeNumber");
                item.SalesOrderNumber = group_value(match, "SalesOrderNumber");
                item.ModelNumber = group_value(match, "ModelNumber");
                item.PartNumber = group_value(match, "PartNumber");
                item.UnitOrigin = group_value(match, "UnitOrigin");
                item.UnitDestiny = group_value(match, "UnitDestiny");
                
                if (validateDocs)
                {
                    int? idOrder = null;
                    int? idModel = null;

                    // A failed order lookup leaves idOrder null and overwrites the message. A
                    // later failed model lookup overwrites it again, so only the last error text
                    // is kept.
                    if (!string.IsNullOrWhiteSpace(item.SalesOrderNumber))
                    {
                        try
                        {
                            if (cacheOrder.ContainsKey(item.SalesOrderNumber))
                            {
                                idOrder = cacheOrder[item.SalesOrderNumber];
                            }
                            else
                            {
                                idOrder = get_id_sales_order(idCompany, item.SalesOrderNumber);
                                // Only successful lookups reach the cache, because a throwing
                                // lookup skips this Add.
                                cacheOrder.Add(item.SalesOrderNumber, idOrder.Value);
                            }
                        }
                        catch (Exception ex)
                        {
                            item.Message = ex.Message;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.ModelNumber))
                    {
                        try
                        {
                            if (cacheModel.ContainsKey(item.ModelNumber))
                            {
                                idModel = cacheModel[item.ModelNumber];
                            }
                            else
                            {
                                idModel = get_model_id(idCompany, item.ModelNumber);
                                cacheModel.Add(item.ModelNumber, idModel.Value);
                            }
                        }
                        catch (Exception ex)
                        {
                            item.Message = ex.Message;
                        }
                    }

                    // Shipping notices are looked up only when the line named none and both ids
                    // resolved. With no notice number captured, order 7 and model 12 give the key
                    // "|7|12".
                    if (string.IsNullOrWhiteSpace(item.ShippingNoticeNumber) && idOrder.HasValue && idModel.HasValue)
                    {
                        try
                        {
                            string key = item.ShippingNoticeNumber + "|" + idOrder + "|" + idModel;

                            if (cacheShipN.ContainsKey(key))
                            {
                                item.ShippingNoticeNumber = cacheShipN[key];
                            }
                            else
                            {
                                HashSet<string> sNotices = get_sn_folios(idOrder.Value, idModel.Value);

                                // Finding no notice for the pair becomes an error, which the catch
                                // below writes into the item's message.
                                if (sNotices.Count == 0)
                                {
                                    throw new Exception(Resources.ShippingNoticeNotFound);
                                }

                                // Several folios are joined into one comma-separated value, so A1
                                // and B2 become "A1, B2".
                                item.ShippingNoticeNumber = string.Join(", ", sNotices);
                                cacheShipN.Add(key, item.ShippingNoticeNumber);
                            }
                        }
                        catch (Exception ex)
                        {
                            item.Message = ex.Message;
                        }
                    }
                }

                // Merging happens even after a lookup error, so failed lines are still counted.
                join(items, item);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects the distinct folios of the shipping notices found for the order and model; the
        /// HashSet drops repeated folios.
        /// </summary>
        private static HashSet<string> get_sn_folios(int IdOrder, int IdModel)
        {
            ShippingNoticeBLL sBLL = new ShippingNoticeBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);

            IList<ShippingNotice> lstShippingN = sBLL.SearchShippingNotices(IdOrder, IdModel);

            HashSet<string> list = new HashSet<string>();

            foreach (ShippingNotice s in lstShippingN)
            {
                list.Add(s.Folio);
            }

            return list;
        }

        /// <summary>
        /// Resolves a model number within the company. Exactly one match returns its IdParte, while
        /// several or none throw with a localized message that match stores as the case message.
        /// </summary>
        private static int get_model_id(int idCompany, string number)
        {
            ParteModeloBLL partModelBLL = new ParteModeloBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            var result = partModelBLL.SelectPartModelNumberAlreadyExists(number, idCompany, 'M');

            if (result.Count == 1)
            {
                return result[0].IdParte;
            }
            else if (result.Count > 1)
            {
                throw new Exception(Resources.ModelNumberDuplicated);
            }
            else
            {
                throw new Exception(Resources.ModelNumberNotFound);
            }
        }

        /// <summary>
        /// Follows the same contract as get_model_id for sales orders. A missing order throws an
        /// exception created without a message, so match stores the default exception text.
        /// </summary>
        private static int get_id_sales_order(int idCompany, string number)
        {
            OrdenVentaBLL orderSaleBLL = new OrdenVentaBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            var result = orderSaleBLL.SelectByNumberAndIdCompany(idCompany, number, null);

            if (result.Count == 1)
            {
                return result[0].IdOrden;
            }
            else if (result.Count > 1)
            {
                throw new Exception(Resources.SalesOrderNumberDuplicated);
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Returns null when the pattern has no group of that name or the group took no part in the
        /// match, so absent fields stay null rather than empty.
        /// </summary>
        private static string group_value(Match match, string groupName)
        {
            Group group = match.Groups[groupName];

            if (group != null && group.Success)
            {
                return group.Value;
            }

            return null;
        }

        /// <summary>
        /// Searches items one by one for an entry with the same message and the same value in every
        /// captured field. On a hit it widens the date range and increments Count instead of
        /// adding; for example, an item spanning 08:00–08:05 merged with a line from 09:00–09:02
        /// becomes 08:00–09:02 with Count 2.
        /// </summary>
        private static void join(ICollection<CaseItem> items, CaseItem data)
        {
            CaseItem found = null;

            foreach (CaseItem item in items)
            {
                if (same(data.Message, item.Message) && 
                    same(data.ShippingNoticeNumber, item.ShippingNoticeNumber) &&
                    same(data.SalesOrderNumber, item.SalesOrderNumber) &&
                    same(data.ModelNumber, item.ModelNumber) &&
                    same(data.PartNumber, item.PartNumber) &&
                    same(data.UnitOrigin, item.UnitOrigin) &&
                    same(data.UnitDestiny, item.UnitDestiny))
                {
                    found = item;
                    break;
                }
            }

            if (found != null)
            {
                found.StartDate = data.StartDate < found.StartDate ? data.StartDate : found.StartDate;
                found.EndDate = data.EndDate > found.EndDate ? data.EndDate : found.EndDate;
                found.Count++;
            }
            else
            {
                items.Add(data);
            }
        }

        /// <summary>
        /// Null counts as empty, and both values are trimmed and compared case-insensitively, so "
        /// ab " equals "AB" and null equals "".
        /// </summary>
        private static bool same(string a, string b)
        {
            return (a ?? "").Trim().Equals((b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
