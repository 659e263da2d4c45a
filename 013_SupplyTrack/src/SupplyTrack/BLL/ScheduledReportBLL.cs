/*
 * Runs the scheduled reports that are due. For each schedule from GetReportsToSend,
 * SendScheduledReports opens a log row and turns the stored parameter rows into SQL parameters
 * through GetParams and GetSqlDbType. It runs the report's stored procedure, renders the result
 * with a LocalReport into the configured attachment format and emails it to the schedule's
 * receivers. Two report names repeat the query, render and mail once per company whose settings
 * enable the matching interface, switching the thread culture to that company's setting; the third
 * sends one mail built from the first query. Afterwards the next run time is computed from the
 * frequency type, with getNext, WeekDays and GetIso8601WeekOfYear serving the weekly case,
 * converted from the schedule's time zone to UTC and written back with the log row in a finally
 * block, while getParameters and its lookup helpers turn the filter parameters into an HTML list
 * for the mail body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Configuration;
using System.IO;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Threading;

using System.Web;

using SupplyTrack.WSNotificationsEngine;
using SsrsHelper;

using System.Security.Cryptography.X509Certificates;
using Brimelor.Shared.Security;
using System.Xml.Linq;
using Brimelor.BusinessLogic.Controllers;
using System.Data;
using System.Data.SqlClient;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.Reporting.WebForms;
using System.Globalization;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for scheduled reports built on GenericBLL. It declares no fields of its own,
    /// and its helpers create the BLL or DAL objects they need on each call.
    /// </summary>
    public class ScheduledReportBLL : GenericBLL<ScheduledReport, ScheduledReportDAL, int, ScheduledReport>
    {

        public ScheduledReportBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Processes every schedule that GetReportsToSend returns, one after another. An exception
        /// inside one schedule's try is logged and the loop moves on to the next, and the loop ends
        /// early only when control.Cancel is set after a schedule is finished.
        /// </summary>
        public void SendScheduledReports(TaskControl control)
        {
            ScheduledReport scheduledReport = new ScheduledReport();
            ScheduledReportLogBLL scheduledReportLogBLL = new ScheduledReportLogBLL(li);
            // These objects are reused for all schedules. The log object is reset field by field
            // at the top of each iteration and gets the id of a freshly inserted row, so each
            // schedule still writes its own log row.
            ScheduledReportLog scheduledReportLog = new ScheduledReportLog();
            ReportFrecuencyTypeBLL reportFrecuencyTypeBLL=new ReportFrecuencyTypeBLL(li);
            ReportFrecuencyType reportFrecuencyType=new ReportFrecuencyType();
            ScheduledReportConfigBLL scheduledReportConfigBLL = new ScheduledReportConfigBLL(li);
            ScheduledReportConfigParameterBLL scheduledReportConfigParameterBLL = new ScheduledReportConfigParameterBLL(li);
            IList<ScheduledReportConfigParameters> lstScheduledReportConfigParameters = new List<ScheduledReportConfigParameters> ();
            DataSet data=new DataSet();
            // Goes false when the first result set is too large to render. It is reset to true for
            // each schedule at the top of the loop.
            bool isok = true; 

            IList<ScheduledReportConfig> lstSchedules = scheduledReportConfigBLL.GetReportsToSend();
            foreach (ScheduledReportConfig objScheduledReportConfig in lstSchedules)
            {
                isok = true;
                try
                {
                    scheduledReportLog.IdScheduledReportConfig = objScheduledReportConfig.IdScheduledReportConfig;
                    scheduledReportLog.StartExecutionDateUTC = DateTime.UtcNow;
                    scheduledReportLog.EndExecutionDateUTC = null;
                    scheduledReportLog.ExecutionResult = null;
                    // The log row is inserted before any real work so that a run that throws still
                    // leaves a row, which the finally block closes with an end time and a result.
                    scheduledReportLog.IdScheduledReportLog = scheduledReportLogBLL.Insert(scheduledReportLog);

                    // These parameter rows feed the main query here and, through a fresh GetParams
                    // call, each per-company query in the branches below.
                    lstScheduledReportConfigParameters = scheduledReportConfigParameterBLL.SelectByIdSchedule(objScheduledReportConfig.IdScheduledReportConfig);

                    // Looked up by the schedule's report id. Its DataSourceStoredProcedure names
                    // the procedure run next, and its ReportName picks the rendering branch.
                    scheduledReport = SelectScheduledReportById(objScheduledReportConfig.IdReport);

                    // This first query runs for every report type, and its first table drives the
                    // size check below. For TargetInventoryVsPhysicalInventory it is also the data
                    // that gets rendered, while the per-company branches run their own queries. A
                    // procedure that returns no result set makes Tables[0] throw into the catch.
                    data = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, scheduledReport.DataSourceStoredProcedure, GetParams(lstScheduledReportConfigParameters).ToArray());
                    DataTable dt = data.Tables[0];
                    // Row-count guard. With rdlcMaxCount at 5000, a result of 5001 rows skips
                    // rendering and sending and records AfinarBusqueda instead of OK, while
                    // exactly 5000 rows still render.
                    if (data.Tables[0].Rows.Count > ApplicationSettings.rdlcMaxCount)
                    {
                        isok = false;
                    }

                    if (isok)
                    {
                        string mimeType;
                        string encoding;
                        string fileNameExtension;
                        string[] streams;
                        Warning[] warnings;

                        // Receivers are loaded once per schedule, and every mail of the schedule
                        // goes to all of them, including each per-company mail.
                        IList<ReportReceiver> lstReportReceiver = GetReportReceiverByIdScheduledReportConfig(objScheduledReportConfig.IdScheduledReportConfig);
                        byte[] BinaryDataField = null;
                        

                        // Only these three report names have a branch. Any other name renders and
                        // sends nothing, and the run still goes on to the next-date step.
                        switch (scheduledReport.ReportName)
                        {
                            case "HTSConfigurationReport":

                                #region HTSConfigReportLog
                                //****************
                                EntidadBLL entidadBLL;
                                EntidadFinder entidadFinder = new EntidadFinder();
                                entidadBLL = new EntidadBLL(li);
                                entidadFinder.Tipo = 'C';
                                // The thread cultures are saved so they can be put back after the
                                // company loop. The loop switches them per company, which changes
                                // resource strings and parsing rules.
                                CultureInfo cultureSaved = Thread.CurrentThread.CurrentCulture;
                                CultureInfo uicultureSaved = Thread.CurrentThread.CurrentUICulture;
                                // Each company returned for type 'C' gets its own query,
                                // attachment and mail. This happens only when its settings exist
                                // and enable the STTAS part master interface; other companies are
                                // passed over without any log entry.
                                foreach (Entidad objEntidad in entidadBLL.SelectAllEntitiesByType(entidadFinder))
                                {
                                    string STTASMasterInterfaceCulture = "en-US";
                                    SettingsBLL objSettingsBLL = new SettingsBLL(li);
                                    Settings objSettings = objSettingsBLL.SelectCompany(objEntidad.IdEntidad);
                                    if (objSettings != null && objSettings.IsUsingSTTASPartMasterInterface)
                                    {
                                        STTASMasterInterfaceCulture = objSettings.STTASMasterInterfaceCulture;
                                        // Only es-MX is kept as configured. Any other stored
                                        // value, such as fr-FR, falls back to en-US.
                                        if (!STTASMasterInterfaceCulture.Equals("es-MX")) {
                                            STTASMasterInterfaceCulture = "en-US";
                                        }
                                        // CurrentCulture is set before GetParams runs, so int,
                                        // decimal and date texts in the parameters are parsed with
                                        // this company's culture. CurrentUICulture chooses the
                                        // language of the Resources strings used in the report and
                                        // the mail.
                                        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(STTASMasterInterfaceCulture);
                                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(STTASMasterInterfaceCulture);
                                        // This HTML fragment names the company and the culture
                                        // used. SendScheduledReportByEmailGeneric appends it after
                                        // the filter parameter list in the mail body.
                                        StringBuilder sb = new StringBuilder();
                                        sb.AppendLine(Resources.SupplyTrack.Company + ": " + objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial + "<br/>");
                                        sb.AppendLine(Resources.SupplyTrack.STTASMasterInterfaceCulture + ": " + STTASMasterInterfaceCulture);

                                        // GetParams builds a new list on each call, so adding
                                        // @IdCompany here does not carry over into the next
                                        // company's parameters.
                                        IList<SqlParameter> lstSqlParameters = GetParams(lstScheduledReportConfigParameters);
                                        SqlParameter param = new SqlParameter("@IdCompany", SqlDbType.Int);
                                        param.Value = objEntidad.IdEntidad;
                                        lstSqlParameters.Add(param);
                                        data = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, scheduledReport.DataSourceStoredProcedure, lstSqlParameters.ToArray());
                                        dt = data.Tables[0];

                                        // Renders this company's rows with the HTS configuration
                                        // layout. The per-company table replaces dt for this
                                        // render.
                                        BinaryDataField = GetBinaryDataFieldHTSConfigReportLog(dt, objScheduledReportConfig, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                                        // The title resource serves as subject, body and heading,
                                        // and ReportName becomes the notification type. The title
                                        // with spaces turned into underscores prefixes the
                                        // attachment name, so a title like "Config Report" gives
                                        // "Config_Report" followed by a timestamp and extension.
                                        SendScheduledReportByEmailGeneric(BinaryDataField, lstReportReceiver, objScheduledReportConfig, Resources.SupplyTrack.HTSConfigurationReportTitle, scheduledReport.ReportName, Resources.SupplyTrack.HTSConfigurationReportTitle.Replace(" ", "_"),
                                            Resources.SupplyTrack.HTSConfigurationReportTitle, Resources.SupplyTrack.HTSConfigurationReportTitle, sb.ToString());

                                    }
                                }
                                // Puts back the cultures saved before the loop, so the next-date
                                // step and the result resource strings use the thread's original
                                // settings.
                                Thread.CurrentThread.CurrentCulture = cultureSaved;
                                Thread.CurrentThread.CurrentUICulture = uicultureSaved;
                                //****************
                                #endregion HTSConfigReportLog
                                break;

                            // Same per-company flow as the HTS branch, but gated by the
                            // certificate-of-origin interface setting and rendered with the
                            // certificate-of-origin layout. The cultures are saved again here
                            // because each case stands on its own.
                            case "CertificateOfOriginResponse":
                                #region HTSConfigReportLog
                                //****************
                                entidadBLL = new EntidadBLL(li);
                                entidadFinder = new EntidadFinder();
                                entidadFinder.Tipo = 'C';
                                cultureSaved = Thread.CurrentThread.CurrentCulture;
                                uicultureSaved = Thread.CurrentThread.CurrentUICulture;
                                foreach (Entidad objEntidad in entidadBLL.SelectAllEntitiesByType(entidadFinder))
                                {
                                    string STTASCertificateOfOriginCulture = "en-US";
                                    SettingsBLL objSettingsBLL = new SettingsBLL(li);
                                    Settings objSettings = objSettingsBLL.SelectCompany(objEntidad.IdEntidad);
                                    if (objSettings != null && objSettings.IsUsingSTTASCertificateOfOriginInterface)
                                    {
                                        STTASCertificateOfOriginCulture = objSettings.STTASCertificateOfOriginCulture;
                                        // As in the HTS branch, only es-MX survives and any other
                                        // value becomes en-US.
                                        if (!STTASCertificateOfOriginCulture.Equals("es-MX"))
                                        {
                                            STTASCertificateOfOriginCulture = "en-US";
                                        }
                                        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(STTASCertificateOfOriginCulture);
                                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(STTASCertificateOfOriginCulture);
                                        StringBuilder sb = new StringBuilder();
                                        sb.AppendLine(Resources.SupplyTrack.Company + ": " + objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial + "<br/>");
                                        sb.AppendLine(Resources.SupplyTrack.STTASCertificateOfOriginInterfaceCulture + ": " + STTASCertificateOfOriginCulture);

                                        IList<SqlParameter> lstSqlParameters = GetParams(lstScheduledReportConfigParameters);
                                        SqlParameter param = new SqlParameter("@IdCompany", SqlDbType.Int);
                                        param.Value = objEntidad.IdEntidad;
                                        lstSqlParameters.Add(param);
                                        // Per-company query that uses the schedule's parameters
                                        // plus @IdCompany.
                                        data = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, scheduledReport.DataSourceStoredProcedure, lstSqlParameters.ToArray());
                                        dt = data.Tables[0];

                                        BinaryDataField = GetBinaryDataFieldCertificateOfOriginResponse(dt, objScheduledReportConfig, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                                        SendScheduledReportByEmailGeneric(BinaryDataField, lstReportReceiver, objScheduledReportConfig, Resources.SupplyTrack.CertificateOfOriginReportTitle, scheduledReport.ReportName, Resources.SupplyTrack.CertificateOfOriginReportTitle.Replace(" ", "_") ,
                                            Resources.SupplyTrack.CertificateOfOriginReportTitle, Resources.SupplyTrack.CertificateOfOriginReportTitle, sb.ToString());
                                    }
                                }
                                Thread.CurrentThread.CurrentCulture = cultureSaved;
                                Thread.CurrentThread.CurrentUICulture = uicultureSaved;
                                //****************
                                #endregion HTSConfigReportLog
                                break;

                            // Single-mail branch. It renders the first query's table as is and
                            // sends it through SendScheduledReportByEmail with the fixed inventory
                            // subject and template.
                            case "TargetInventoryVsPhysicalInventory":

                                #region TargetInventoryVsPhysicalInventory
                                BinaryDataField = GetBinaryDataField(dt, objScheduledReportConfig, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                                SendScheduledReportByEmail(BinaryDataField, lstReportReceiver, objScheduledReportConfig);
                                #endregion TargetInventoryVsPhysicalInventory
                                break;
                        }
                    }

                    reportFrecuencyType = reportFrecuencyTypeBLL.SelectObjectReportFrecuencyType(objScheduledReportConfig.IdReportFrecuencyType);  //frequency type object for calculate next  exec date

                    DateTime dtExecution = DateTime.UtcNow.AddDays(1);  //add one day to certify that the next exec date will be out of range
                    // The new date is built from the server's local clock. The hour and minute set
                    // below, however, are read as wall time in the schedule's own zone, not the
                    // server's.
                    DateTime today=DateTime.Now.ToLocalTime();

                    // ExecutionTimeZoneUTC must be a time zone id known to the system. An unknown
                    // id throws into the catch, and NextExecutionUTC then keeps the value it was
                    // loaded with.
                    TimeZoneInfo tst=TimeZoneInfo.FindSystemTimeZoneById(objScheduledReportConfig.ExecutionTimeZoneUTC);

                    #region NextExecution

                    switch (reportFrecuencyType.FrecuencyName)
                    {
                        //Daily
                        case "Daily":
                            // With EachValue 2, ExecutionHour 6 and ExecutionMinute 0, a run on a
                            // Monday schedules Wednesday at 06:00 in the schedule's zone.
                            // EachValue 0 keeps the same day.
                            today = today.AddDays(objScheduledReportConfig.EachValue);  //adding the days that config requires  
                            dtExecution = new DateTime(today.Year, today.Month, today.Day, objScheduledReportConfig.ExecutionHour, objScheduledReportConfig.ExecutionMinute, 0);    //setting ExecutionHour and ExecutionTime  for next exec date
                            break;
                        //Weekly
                        case "Weekly":

                            // FrecuencyValues is a comma list of seven day slots, Sunday first,
                            // where "X" marks a run day. EachValue is the week step used when no
                            // marked day remains in the current week. Only the date parts of the
                            // result are used; the hour and minute come from the schedule.
                            DateTime nextDateExecution = getNext(objScheduledReportConfig.FrecuencyValues.Split(','), objScheduledReportConfig.EachValue);
                            dtExecution = new DateTime(nextDateExecution.Year, nextDateExecution.Month, nextDateExecution.Day, objScheduledReportConfig.ExecutionHour, objScheduledReportConfig.ExecutionMinute, 0);    //setting ExecutionHour and ExecutionTime  for next exec date
                        break;
                        //Monthly
                        case "Monthly":
                            // With EachValue 1, FrecuencyValues "15" and 08:30 configured, the
                            // next run is the 15th of next month at 08:30 in the schedule's zone.
                            today = today.AddMonths(objScheduledReportConfig.EachValue);  //adding the days that config requires  
                            // int.Parse needs FrecuencyValues to hold one plain number. A day the
                            // target month lacks, such as 31 in a 30-day month, makes this
                            // constructor throw into the catch.
                            dtExecution = new DateTime(today.Year, today.Month, int.Parse(objScheduledReportConfig.FrecuencyValues), objScheduledReportConfig.ExecutionHour, objScheduledReportConfig.ExecutionMinute, 0);    //setting ExecutionHour and ExecutionTime  for next exec date
                            break;
                    }
                    #endregion NextExecution

                    // The computed value has an unspecified Kind, so ConvertTimeToUtc reads it as
                    // wall time in tst. For example, 08:30 in a zone at UTC-6 is stored as 14:30
                    // UTC.
                    dtExecution = TimeZoneInfo.ConvertTimeToUtc(dtExecution, tst);

                    objScheduledReportConfig.NextExecutionUTC = dtExecution; //setting the NexExecutionDate 
                    // Set only when the run gets this far. An exception thrown earlier leaves both
                    // times unchanged on the object that finally writes back.
                    objScheduledReportConfig.LastExecutionUTC = DateTime.UtcNow;

                    if (isok)
                    {
                        // The same resource text goes to the log row and to the schedule's
                        // LastExecutionResult.
                        scheduledReportLog.ExecutionResult = objScheduledReportConfig.LastExecutionResult = Resources.LogMessages.OK;
                        control.Log.AddMessage(Resources.LogMessages.OK);
                    }
                    else
                    {
                        // An oversized result is reported as an error in the task log but is not
                        // an exception, so the next run is still scheduled as usual.
                        scheduledReportLog.ExecutionResult = objScheduledReportConfig.LastExecutionResult = Resources.SupplyTrack.AfinarBusqueda;
                        control.Log.AddError(Resources.SupplyTrack.AfinarBusqueda);
                    }
                }
                catch (Exception e)
                {
                    // The exception is stored through ErrorLog.Insert, and the value it returns is
                    // appended to the message, which links the log row and the schedule to that
                    // stored error. The task log also receives the exception itself.
                    scheduledReportLog.ExecutionResult = objScheduledReportConfig.LastExecutionResult = Resources.Errors.AnErrorOccurredWithTheId + ErrorLog.Insert(e);
                    control.Log.AddException(e);
                }
                finally
                {
                    // Runs whether the try completed or threw. The log row gets its end time, and
                    // the schedule is written back with whatever NextExecutionUTC and result it
                    // holds at this point.
                    scheduledReportLog.EndExecutionDateUTC = DateTime.UtcNow;
                    scheduledReportLogBLL.UpdateEndExecution(scheduledReportLog);      //register ScheduledReportLog   
                    scheduledReportConfigBLL.UpdateNextExecution(objScheduledReportConfig);
                }

                // Cancel is checked only between schedules, so a schedule that has started is
                // always finished and written back first.
                if (control.Cancel) break;
            }
            
        }

        #region Private Methods
        /// <summary>
        /// Maps a format name to a MIME type with exact, case-sensitive matching, and returns null
        /// for an unknown name. The Excel names share one type, and so do the Word names, for both
        /// the old and the Open XML formats.
        /// </summary>
        private string GetMediaType(string format)
        {
            switch (format)
            {
                case "PDF":
                    return "application/pdf";
                case "Excel":
                    return "application/vnd.ms-excel";
                case "WORD":
                    return "application/msword";
                case "JPEG":
                    return "image/jpg";
                case "PNG":
                    return "image/png";
                case "EXCELOPENXML":
                    return "application/vnd.ms-excel";
                case "WORDOPENXML":
                    return "application/msword";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns the stored parameter rows into SqlParameters, one per row and in the same order.
        /// The SqlDbType comes from GetSqlDbType, and the text value is converted to a matching CLR
        /// type. A row with a null value still yields a parameter, just with no Value assigned.
        /// Parse errors are not caught here and reach the caller.
        /// </summary>
        public IList<SqlParameter> GetParams(IList<ScheduledReportConfigParameters> _ScheduledReportConfigParameters)
        {
            IList<SqlParameter> param = new List<SqlParameter>();
            SqlParameter objparam;
            String _bitValue;
            foreach (ScheduledReportConfigParameters objScheduleParameters in _ScheduledReportConfigParameters)
            {
                objparam = new SqlParameter(objScheduleParameters.ParameterName, GetSqlDbType(objScheduleParameters.ParameterDataType));
                if (objScheduleParameters.ParameterValue != null)
                {
                    switch (objScheduleParameters.ParameterDataType)
                    {
                        case "Int":
                            // int, decimal, float and Convert.ToDateTime parse with the current
                            // thread culture. The same date text can be read month-first under
                            // en-US and day-first under es-MX, depending on the culture
                            // SendScheduledReports has set.
                            objparam.Value = int.Parse(objScheduleParameters.ParameterValue);
                            break;
                        case "Decimal":
                            objparam.Value = decimal.Parse(objScheduleParameters.ParameterValue);
                            break;
                        case "VarChar":
                            objparam.Value = objScheduleParameters.ParameterValue;
                            break;
                        case "Char":
                            objparam.Value = objScheduleParameters.ParameterValue;
                            break;
                        case "DateTime":
                            objparam.Value = Convert.ToDateTime(objScheduleParameters.ParameterValue);
                            break;
                        case "Date":
                            objparam.Value = Convert.ToDateTime(objScheduleParameters.ParameterValue);
                            break;
                        case "Bit":
                            _bitValue = null;
                            // Accepts "1" or "true" in any letter case as true, and "0" or "false"
                            // as false. The text "-1" assigns null to Value instead.
                            if (objScheduleParameters.ParameterValue.Equals("1") || objScheduleParameters.ParameterValue.ToLower().Equals("true")) _bitValue = "true";
                            if (objScheduleParameters.ParameterValue.Equals("0") || objScheduleParameters.ParameterValue.ToLower().Equals("false")) _bitValue = "false";
                            if (objScheduleParameters.ParameterValue.Equals("-1")) objparam.Value = null;
                            else objparam.Value = Convert.ToBoolean((_bitValue));
                            break;
                        case "Float":
                            objparam.Value = float.Parse(objScheduleParameters.ParameterValue);
                            break;
                        case "SmallDateTime":
                            objparam.Value = Convert.ToDateTime(objScheduleParameters.ParameterValue);
                            break;
                        case "Binary":
                            // Binary types take the bytes of the text in the system default
                            // encoding.
                            objparam.Value = Encoding.Default.GetBytes(objScheduleParameters.ParameterValue);
                            break;
                        case "VarBinary":
                            objparam.Value = Encoding.Default.GetBytes(objScheduleParameters.ParameterValue);
                            break;
                        default:
                            // Any other type name keeps the raw string, which GetSqlDbType has
                            // typed as VarChar.
                            objparam.Value = objScheduleParameters.ParameterValue;
                            break;
                    }
                }
                param.Add(objparam);
            }
            return param;
        }

        /// <summary>
        /// Maps the stored type name to a SqlDbType with exact, case-sensitive matching. Unknown
        /// names, null included, fall to VarChar.
        /// </summary>
        private SqlDbType GetSqlDbType(string parameterType)
        {
            switch (parameterType)
            {
                case "Int":
                    return SqlDbType.Int;
                case "Decimal":
                    return SqlDbType.Decimal;
                case "VarChar":
                    return SqlDbType.VarChar;
                case "Char":
                    return SqlDbType.Char;
                case "DateTime":
                    return SqlDbType.DateTime;
                case "Date":
                    return SqlDbType.Date;
                case "Bit":
                    return SqlDbType.Bit;
                case "Float":
                    return SqlDbType.Float;
                case "SmallDateTime":
                    return SqlDbType.SmallDateTime;
                case "Binary":
                    return SqlDbType.Binary;
                case "VarBinary":
                    return SqlDbType.VarBinary;

                default:
                    return SqlDbType.VarChar;
            }
        }

        /// <summary>
        /// Finds the next weekly run date. It first looks for a marked day later in the current
        /// week, and only if none is found does it jump HowManyWeeks weeks ahead and take the first
        /// marked day of that week, counting from Sunday.
        /// </summary>
        public DateTime getNext(string[] DaysConfigured, int HowManyWeeks)
        {
            // If no slot is marked at all, nextExec keeps this starting value, the current time.
            DateTime nextExec=DateTime.Now;
            StringBuilder sb = new StringBuilder();
           DateTime currentDate=DateTime.Now ;
            DateTime nextExecWeek = DateTime.Now;
            bool isInSameWeek = false;
            int daysDiference = 0;
            sb.Append("Today exec: " + currentDate.ToShortDateString() + "<br />");

            int nextWeeks=HowManyWeeks;
            int weekOfYear = 0;

            // DayOfWeek runs from Sunday 0 to Saturday 6, matching the slot order. Example: with
            // Monday and Wednesday marked and today a Monday, the loop starts at index 2, counts 1
            // for Tuesday and 2 for Wednesday, and returns today plus 2 days.
            int comparar = (int)currentDate.DayOfWeek;
            //search in the actual week if the next day to execute is coming
            for (int i = comparar + 1; i < 7; i++)
            {
                daysDiference++;
                // The array must reach index 6, because a shorter list throws when a missing slot
                // is read. A slot counts only when its text is exactly "X"; a padded " X" or a
                // lowercase "x" is skipped.
                if (DaysConfigured[i] == "X")
                {
                    isInSameWeek = true;
                    nextExec = nextExecWeek = currentDate.AddDays(daysDiference);
                    break;
                }
            }
            //if  the execution day is not in the actual week 
            if (!isInSameWeek)
            {
                //Sets the DateTime in the seventh day (next week) looking for exec days in the next week suming HowManyWeeks as weeks 7 days * 1, 7 days * 2 .... according to the input
                nextExecWeek = currentDate.AddDays(nextWeeks * 7);

                //Gets the week number of nextExecWeek
                weekOfYear = GetIso8601WeekOfYear(nextExecWeek);
                //gets every day of the date(nextExecWeek) year minus one week( (7 days) * WeeksDiference ) 
                DateTime[] week = WeekDays(nextExecWeek.Year, weekOfYear-1);
                // i walks the slots alongside the seven dates of the chosen week, which WeekDays
                // returns Sunday first, so slot i and date i name the same weekday. Example: today
                // a Wednesday, Monday and Wednesday marked, HowManyWeeks 1. Nothing remains this
                // week, so the week is taken from today plus 7 days and its Monday is returned.
                int i = 0;
                //foreach day of week(S,M,T,W,TH,F,S) exec DB store procedure 
                foreach (DateTime day in week)
                {
                    //check if the day of the week has to execute
                    if ((DaysConfigured[i] == "X"))
                    {
                        sb.Append("Next exec: " + day.ToShortDateString() + "<br />");
                        //returns the next week day that will execute
                        nextExec = day;
                        // Stops at the first marked day, which is the earliest one in that week.
                        break;
                    }
                    i++;

                }
            }
            return nextExec;
        }
        // Returns an array of 7 dates, representing each day of the week for the specified week and year.
        // The first day (index 0) is Sunday and the last day (index 6) is Saturday.
        public static DateTime[] WeekDays(int Year, int WeekNumber)
        {
            // Starts from the fourth day of January of Year and moves WeekNumber whole weeks
            // forward, so WeekNumber 0 gives the week that holds that day.
            var start = new DateTime(Year, 1, 4).AddDays(7 * WeekNumber);
            // Steps back to the Sunday of that week. A Thursday (DayOfWeek 4) moves back 4 days,
            // and a Sunday stays where it is.
            start = start.AddDays(-(int)start.DayOfWeek);
            return Enumerable.Range(0, 7).Select(num => start.AddDays(num)).ToArray();
        }

        /// <summary>
        /// Reads the week number with weeks starting on Sunday under the first-four-day rule.
        /// Monday to Wednesday are first moved three days forward, landing on Thursday to Saturday,
        /// before the number is taken.
        /// </summary>
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            // Gets the last day of the week
            Calendar cal = CultureInfo.InvariantCulture.Calendar;
            DayOfWeek day = cal.GetDayOfWeek(time);

            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }
            // Thursday through Sunday reach GetWeekOfYear unchanged.
            return cal.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Sunday);
        }

        /// <summary>
        /// Called with the schedule's report id despite the parameter name, and creates a new DAL
        /// on each call.
        /// </summary>
        public ScheduledReport SelectScheduledReportById(int IdScheduledReportConfig)
        {
            ScheduledReportDAL reportDAL = new ScheduledReportDAL();
            return reportDAL.Select(IdScheduledReportConfig);

        }
        /// <summary>
        /// Receivers of one schedule. Their addresses form the To list of every mail that schedule
        /// sends.
        /// </summary>
        public IList<ReportReceiver> GetReportReceiverByIdScheduledReportConfig(int IdScheduledReportConfig)
        {
            ReportReceiverDAL objReportReceiverDAL = new ReportReceiverDAL();
            return objReportReceiverDAL.SelectObjectReportReceiver(IdScheduledReportConfig);
        }
        /// <summary>
        /// Copies each receiver's address, in order, into the ArrayOfString the mail template
        /// takes. An empty list gives an empty To list.
        /// </summary>
        private static ArrayOfString parse_address_list(IList<ReportReceiver> lstReportReceiver)
        {
            ArrayOfString re = new ArrayOfString();
            foreach (ReportReceiver objReportReceiver in lstReportReceiver)
            {
                re.Add(objReportReceiver.ReceiverEmail);
            }
            return re;
        }

        /// <summary>
        /// Renders the HTS configuration log layout from the given table. Every label comes from a
        /// Resources string, so the current UI culture decides the report's language.
        /// </summary>
        public byte[] GetBinaryDataFieldHTSConfigReportLog(DataTable ds, ScheduledReportConfig objScheduledReportConfig, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            LocalReport localReport = new LocalReport();

            // Depends on HttpContext.Current, which is null outside a web request, and in that
            // case this line throws.
            string path = System.Web.HttpContext.Current.Server.MapPath("~/WEB/Reports/HTSConfigReportLog.rdlc");
            localReport.ReportPath = path;

            // The name DataSet1 has to match the data set defined in the .rdlc layout, just as
            // each parameter name below has to match a parameter the layout declares.
            localReport.DataSources.Add(new ReportDataSource("DataSet1", ds));
            localReport.SetParameters(new ReportParameter("ReportTitle", Resources.SupplyTrack.HTSConfigurationReportTitle));
            localReport.SetParameters(new ReportParameter("CompanyLogo", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL()));
            localReport.SetParameters(new ReportParameter("FileName", Resources.SupplyTrack.FileName));
            localReport.SetParameters(new ReportParameter("StartDate", Resources.SupplyTrack.StartDate));
            localReport.SetParameters(new ReportParameter("EndDate", Resources.SupplyTrack.EndDate));
            localReport.SetParameters(new ReportParameter("PartNum", Resources.SupplyTrack.PartNum));
            localReport.SetParameters(new ReportParameter("PartDescSpanish", Resources.SupplyTrack.PartDescriptionSpa));
            localReport.SetParameters(new ReportParameter("PartDescEnglish", Resources.SupplyTrack.PartDescriptionEng));
            localReport.SetParameters(new ReportParameter("UM", Resources.SupplyTrack.UnitOfMeasure));
            localReport.SetParameters(new ReportParameter("USHTSCode", Resources.SupplyTrack.USHTSCode));
            localReport.SetParameters(new ReportParameter("CanHTS", Resources.SupplyTrack.CanHTSCode));
            localReport.SetParameters(new ReportParameter("HTSMexImp", Resources.SupplyTrack.MXHTSCodeImp));
            localReport.SetParameters(new ReportParameter("HTSMexExp", Resources.SupplyTrack.MXHTSCodeExp));
            localReport.SetParameters(new ReportParameter("ValidRegister", Resources.SupplyTrack.ValidRegisters));
            localReport.SetParameters(new ReportParameter("LogMessage", Resources.SupplyTrack.Log));           
            localReport.SetParameters(new ReportParameter("Yes", Resources.SupplyTrack.Yes));

            StringBuilder deviceInfo = new StringBuilder();
            deviceInfo.Append("<DeviceInfo>");
            string formatReport;
            // JPEG and PNG use the IMAGE renderer with OutputFormat in the device info, and XLS
            // and XLSX map to EXCEL. Anything else, such as PDF or WORD, goes to Render as the
            // format name, and a name the renderer does not know makes Render throw.
            if (objScheduledReportConfig.AttachmentType == "JPEG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>JPEG</OutputFormat>");
            }
            else if (objScheduledReportConfig.AttachmentType == "PNG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>PNG</OutputFormat>");
            }
            else {
                // Equals is called on AttachmentType, so a null value throws here, whereas the ==
                // checks above accept null.
                if (objScheduledReportConfig.AttachmentType.Equals("XLS") || objScheduledReportConfig.AttachmentType.Equals("XLSX")) formatReport = "EXCEL"; else formatReport = objScheduledReportConfig.AttachmentType;
            }
            deviceInfo.Append("</DeviceInfo>");

            // Render fills the out values for the caller and returns the whole file as one byte
            // array held in memory.
            byte[] binaryData = localReport.Render(formatReport, deviceInfo.ToString(), out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            return binaryData;
        }
        /// <summary>
        /// Same steps as the HTS renderer, but with the certificate-of-origin layout and its own
        /// parameter names. No company logo parameter is set here.
        /// </summary>
        public byte[] GetBinaryDataFieldCertificateOfOriginResponse(DataTable ds, ScheduledReportConfig objScheduledReportConfig, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            LocalReport localReport = new LocalReport();

            string path = System.Web.HttpContext.Current.Server.MapPath("~/WEB/Reports/CertificateOfOriginLog.rdlc");
            localReport.ReportPath = path;

            localReport.DataSources.Add(new ReportDataSource("DataSet1", ds));
            localReport.SetParameters(new ReportParameter("ReportTitle", Resources.SupplyTrack.CertificateOfOriginReportTitle));
            localReport.SetParameters(new ReportParameter("FileName", Resources.SupplyTrack.FileName));
            localReport.SetParameters(new ReportParameter("StartDate", Resources.SupplyTrack.StartDate));
            localReport.SetParameters(new ReportParameter("EndDate", Resources.SupplyTrack.EndDate));
            localReport.SetParameters(new ReportParameter("PartNumber", Resources.SupplyTrack.PartNum));
            localReport.SetParameters(new ReportParameter("DUNSNumber", Resources.SupplyTrack.DUNSNumber));
            localReport.SetParameters(new ReportParameter("NAFTACountry", Resources.SupplyTrack.NAFTACountry));
            localReport.SetParameters(new ReportParameter("MfrCountry", Resources.SupplyTrack.MfrCountry));
            localReport.SetParameters(new ReportParameter("CertOrigin", Resources.SupplyTrack.CertificateOfOrigin));
            localReport.SetParameters(new ReportParameter("CertificationStatus", Resources.SupplyTrack.COStatus));
            localReport.SetParameters(new ReportParameter("EffectiveDate", Resources.SupplyTrack.EffectiveDate));
            localReport.SetParameters(new ReportParameter("TerminationDate", Resources.SupplyTrack.TerminationDateCO));
            localReport.SetParameters(new ReportParameter("IsValid", Resources.SupplyTrack.ValidRegisters));        
            localReport.SetParameters(new ReportParameter("LogMessage", Resources.SupplyTrack.Log));
            localReport.SetParameters(new ReportParameter("Yes", Resources.SupplyTrack.Yes));

            StringBuilder deviceInfo = new StringBuilder();
            deviceInfo.Append("<DeviceInfo>");
            string formatReport;
            // Same format mapping as the HTS renderer, with the same null rule for AttachmentType.
            if (objScheduledReportConfig.AttachmentType == "JPEG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>JPEG</OutputFormat>");
            }
            else if (objScheduledReportConfig.AttachmentType == "PNG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>PNG</OutputFormat>");
            }
            else
            {
                if (objScheduledReportConfig.AttachmentType.Equals("XLS") || objScheduledReportConfig.AttachmentType.Equals("XLSX")) formatReport = "EXCEL"; else formatReport = objScheduledReportConfig.AttachmentType;
            }
            deviceInfo.Append("</DeviceInfo>");

            byte[] binaryData = localReport.Render(formatReport, deviceInfo.ToString(), out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            return binaryData;
        }
        /// <summary>
        /// Renderer for TargetInventoryVsPhysicalInventory. It sets only column label parameters
        /// and is given the table from the schedule's first query.
        /// </summary>
        public byte[] GetBinaryDataField(DataTable ds, ScheduledReportConfig objScheduledReportConfig, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            LocalReport localReport = new LocalReport();

            string path = System.Web.HttpContext.Current.Server.MapPath("~/WEB/Reports/TargetInventoryReport.rdlc");
            localReport.ReportPath = path;

            localReport.DataSources.Add(new ReportDataSource("DataSet1", ds));
            localReport.SetParameters(new ReportParameter("MaterialNumber", Resources.SupplyTrack.MaterialNumber));
            localReport.SetParameters(new ReportParameter("MaterialGroup", Resources.SupplyTrack.MaterialGroup));
            localReport.SetParameters(new ReportParameter("Line", Resources.SupplyTrack.Line));
            localReport.SetParameters(new ReportParameter("Company", Resources.SupplyTrack.Company));
            localReport.SetParameters(new ReportParameter("StorageLocation", Resources.SupplyTrack.StorageLocation));
            localReport.SetParameters(new ReportParameter("MaterialDescription", Resources.SupplyTrack.MaterialDescription));
            localReport.SetParameters(new ReportParameter("PUM", Resources.SupplyTrack.PUM));
            localReport.SetParameters(new ReportParameter("TargetQty", Resources.SupplyTrack.TargetQuantity));
            localReport.SetParameters(new ReportParameter("UnrestrictedQty", Resources.SupplyTrack.QuantityUnrestricted));
            localReport.SetParameters(new ReportParameter("Difference", Resources.SupplyTrack.Difference));
            localReport.SetParameters(new ReportParameter("ValueUnrestricted", Resources.SupplyTrack.ValueUnrestricted));
            localReport.SetParameters(new ReportParameter("Currency", Resources.SupplyTrack.Currency));
            
            StringBuilder deviceInfo = new StringBuilder();
            deviceInfo.Append("<DeviceInfo>");
            string formatReport;
            // Same format mapping as the other two renderers.
            if (objScheduledReportConfig.AttachmentType == "JPEG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>JPEG</OutputFormat>");
            }
            else if (objScheduledReportConfig.AttachmentType == "PNG")
            {
                formatReport = "IMAGE";
                deviceInfo.Append("<OutputFormat>PNG</OutputFormat>");
            }
            else {
                if (objScheduledReportConfig.AttachmentType.Equals("XLS") || objScheduledReportConfig.AttachmentType.Equals("XLSX")) formatReport = "EXCEL"; else formatReport = objScheduledReportConfig.AttachmentType;
            }
            deviceInfo.Append("</DeviceInfo>");

            byte[] binaryData = localReport.Render(formatReport, deviceInfo.ToString(), out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            return binaryData;
        }

        /// <summary>
        /// Sends the target-versus-physical inventory mail. It reloads the schedule's parameter
        /// rows into schedule.ScheduledReportConfigParameters, which changes the passed object,
        /// builds the parameter list for the body and attaches the rendered bytes.
        /// </summary>
        private void SendScheduledReportByEmail(byte[] BinaryDataField, IList<ReportReceiver> lstReportReceiver, ScheduledReportConfig schedule)
        {
            ScheduledReportConfigParameterBLL sch = new ScheduledReportConfigParameterBLL(li);
            schedule.ScheduledReportConfigParameters = sch.SelectScheduledReportConfigParameters(new ScheduledReportConfigParameters { IdScheduledReportConfig = schedule.IdScheduledReportConfig });
            #region GetMIMEType
            string mediaType;
            // Only PDF gets its own content type. Every other format, images and Excel included,
            // goes out as application/octet-stream.
            switch (schedule.AttachmentType)
            {
                case "PDF":
                    mediaType = new System.Net.Mime.ContentType("application/pdf").MediaType;
                    break;
                default:
                    mediaType = new System.Net.Mime.ContentType("application/octet-stream").MediaType;
                    break;
            }
            #endregion GetMIMEType

            String extraParameters = string.Empty;
            // Before resolving any names, getParameters also sets the culture of
            // LoginInfo.CurrentLoginInfo to the value of the CultureLbl parameter.
            extraParameters = getParameters(schedule.ScheduledReportConfigParameters);
            
            // Subject and file name carry a twelve-digit timestamp from the local clock. The
            // extension is the AttachmentType text as stored, so "PDF" gives a .PDF file. The body
            // is the PhisycalInventory.htm template read from disk, with each #...# placeholder
            // replaced.
            SupplyTrack.Tools.NotificationsEngine.SendEmail(new EmailTemplate()
            {
                To = parse_address_list(lstReportReceiver),
                Subject = Resources.SupplyTrack.ReportInventoryTargetVsPhysical + " "+DateTime.Now.ToString("yyyyMMddhhmm"),
                IsHtml = true,
                Priority = PriorityEnum.Medium,
                NotificationType = "PhisycalInventoryMessage",
                Importance = ImportanceEnum.Normal,
                Attachments = new AttachmentTemplate[] { new AttachmentTemplate { BinaryData = BinaryDataField, FileName = "ReportTargetinventory" + DateTime.Now.ToString("yyyyMMddhhmm") + "." + schedule.AttachmentType, ContentType = mediaType } },
                Body = new StringBuilder(File.ReadAllText(System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/PhisycalInventory.htm")))
                .Replace("#Body#", Resources.SupplyTrack.ReportInventoryTargetVsPhysical)
                .Replace("#Title#", Resources.SupplyTrack.ReportInventoryTargetVsPhysical)
                .Replace("#ExcecutionTitle#", Resources.SupplyTrack.ExcecutionDate)
                .Replace("#ExcecutionDate#", DateTime.Now.ToString())
                .Replace("#ParametersTitle#", Resources.SupplyTrack.ReportFilterParameters)
                .Replace("#Parameters#", extraParameters)
              .ToString()
            });
        }

        /// <summary>
        /// Passes the filter object straight to a new DAL and returns its list.
        /// </summary>
        public IList<ScheduledReport> SelectAllReports(ScheduledReport obj)
        {
            ScheduledReportDAL scheduledReportDAL = new ScheduledReportDAL();
            return scheduledReportDAL.SelectAllReports(obj);
        }

        /// <summary>
        /// Passes the filter object straight to a new DAL and returns the single report it finds.
        /// </summary>
        public ScheduledReport SelectReport(ScheduledReport obj)
        {
            ScheduledReportDAL scheduledReportDAL = new ScheduledReportDAL();
            return scheduledReportDAL.SelectReport(obj);
        }
      
        /// <summary>
        /// Builds the HTML list of filter parameters shown in the mail. Each parameter with a
        /// non-blank value adds one "label: value" line followed by a break tag. The label comes
        /// from GetResourceTraduction of the resource name, and the value is turned into display
        /// text according to that resource name.
        /// </summary>
        private string getParameters(IList<ScheduledReportConfigParameters> lstParameters)
        {

            ScheduledReportConfigParameterBLL sch = new ScheduledReportConfigParameterBLL(LoginInfo.CurrentLoginInfo);
            String parameters = string.Empty;
            LoginInfo _li = LoginInfo.CurrentLoginInfo;
            // Writes the CultureLbl value onto the current login info before any lookup. With no
            // such parameter, FirstOrDefault yields null and the culture becomes null. The change
            // remains on that object after this method returns.
            _li.Culture = lstParameters.Where(c => c.ParameterResourceName == "CultureLbl").Select(a => a.ParameterValue).FirstOrDefault();

            // All material groups of that culture are loaded once here, even when no MaterialGroup
            // parameter is present.
            IDictionary<int, string> materialGroup =materialGroupSource(LoginInfo.CurrentLoginInfo);
            
            foreach (ScheduledReportConfigParameters item in lstParameters)
            {
                // Blank or whitespace-only values are left out of the list entirely.
                if (!string.IsNullOrWhiteSpace(item.ParameterValue))
                {
                    switch(item.ParameterResourceName)
                        {
                            case "MaterialGroup":
                                // An id that is absent from the dictionary gives the default pair,
                                // whose null Value prints as nothing after the label. A
                                // non-numeric value makes Convert.ToInt32 throw.
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + materialGroup.Where(c => c.Key == Convert.ToInt32(item.ParameterValue)).FirstOrDefault().Value + "<br>";
                                break;
                            case "ProductionLine":
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + productionLineSource(_li, Convert.ToInt32(item.ParameterValue)) + "<br>";
                                break;
                            case "CompanyKey":
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + companyLocationSource(_li, Convert.ToInt32(item.ParameterValue)) + "<br>";
                                break;
                            case "ValidRegisters":
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": ";
                                // "-1" shows Both and "1" shows Valid; any other value, such as
                                // "0", shows Invalids.
                                if (item.ParameterValue.Equals("-1"))
                                {
                                    parameters += Resources.SupplyTrack.Both;
                                }
                                else
                                {
                                    if (item.ParameterValue.Equals("1"))
                                    {
                                        parameters += Resources.SupplyTrack.Valid;
                                    }
                                    else
                                    {
                                        parameters += Resources.SupplyTrack.Invalids;
                                    }
                                    
                                }
                                parameters += "<br/>";

                                break;
                            case "NAFTACountry":
                                // Country and status ids go through int.Parse, so text that is not
                                // a number throws and aborts the mail.
                                string country=getCountry(int.Parse(item.ParameterValue));
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + country + "<br>";
                                break;
                            case "COStatus":
                                string CCO = getStatusCO(int.Parse(item.ParameterValue));
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + CCO + "<br>";
                                break;
                            case "MfrCountry":
                                string Ctry = getCountry(int.Parse(item.ParameterValue));
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + Ctry + "<br>";
                                break;
                            default:
                                // Parameters without a case of their own show their stored text as
                                // is.
                                parameters += sch.GetResourceTraduction(item.ParameterResourceName) + ": " + item.ParameterValue + "<br>";
                                break;

                    }
                    
                }
            }
            return parameters;
        }

        /// <summary>
        /// Returns the certificate-of-origin status code for the id in the current culture, or an
        /// empty string when none is found.
        /// </summary>
        protected string getStatusCO(int idStatus)
        {
            string value = string.Empty;
            CertificateOriginStatusBLL cosb = new CertificateOriginStatusBLL(li);
            CertificateOriginStatus co = new CertificateOriginStatus
            { Culture = li.Culture, IdCertificateOriginStatus = idStatus };

            co= cosb.SelectCertificateOriginByIdAndLng(co);
            if(co!=null)
                value= co.Code;

            return value;
        }

        /// <summary>
        /// Returns Name when the culture is exactly en-US and Nombre for any other culture. An
        /// unknown id gives an empty string.
        /// </summary>
        protected string getCountry(int IdCountry)
        {
            string name = string.Empty;
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            Catalogo ctrg = catalogoBLL.Select(IdCountry);

            if (ctrg != null)
            {
                if (li.Culture.Equals("en-US"))
                {
                    name = ctrg.Name;
                }
                else
                {
                    name = ctrg.Nombre;
                }

            }

            return name;
        }

        /// <summary>
        /// Formats a production line as "number / description". FirstOrDefault returns null on an
        /// empty result, so an unknown id throws at the member access.
        /// </summary>
        private string productionLineSource(LoginInfo li, int idLine)
        {
            LineBLL lineBLL = new LineBLL(li);
            IList<Line> line = lineBLL.Select(new LineFinder { IdLine = idLine});
            return line.FirstOrDefault().Number + " / " + line.FirstOrDefault().Description;
        }

        /// <summary>
        /// Formats a company location as "number / description" from a lookup by its id.
        /// </summary>
        private string companyLocationSource(LoginInfo li, int idUbicacion)
        {
            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
            Ubicacion entity = new Ubicacion();
            entity.IdUbicacion = idUbicacion;
            Ubicacion ubicacion = ubicacionBLL.SelectLocationById(entity);
            return ubicacion.NumeroUbicacion + " / " + ubicacion.Descripcion;
        }

        /// <summary>
        /// Maps each material id of the culture to "group name / description", with one extra group
        /// lookup per entry. Dictionary.Add throws if the same IdMaterial appears twice.
        /// </summary>
        private IDictionary<int, string> materialGroupSource(LoginInfo li)
        {
            MaterialGroupLngBLL materialGroupLngBLL = new MaterialGroupLngBLL(li);
            MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(li);
            IList<MaterialDescriptionLng> materialGroupLng = materialGroupLngBLL.SelectMaterialGroupLngByCulture(
            new MaterialDescriptionLng { Culture = li.Culture }).ToList();
            Dictionary<int, string> materialGroups = new Dictionary<int, string>();
            foreach (MaterialDescriptionLng item in materialGroupLng)
            {
                materialGroups.Add(item.IdMaterial, materialGroupBLL.SelectMaterialGroupById(
                    new MaterialDescriptionFinder { IdMaterial = item.IdMaterial }).Name + " / " + item.Description);
            }
            return materialGroups;
        }

        /// <summary>
        /// General form of the mail send, used by the per-company branches. Subject, notification
        /// type, file name prefix, body and title come from the caller, and parameterExtras is
        /// appended after the filter list.
        /// </summary>
        private void SendScheduledReportByEmailGeneric(byte[] BinaryDataField, IList<ReportReceiver> lstReportReceiver, ScheduledReportConfig schedule,string _Subject, string _NotificationType, string _fileName, string _Body, string _Title, string parameterExtras)
        {
            ScheduledReportConfigParameterBLL sch = new ScheduledReportConfigParameterBLL(li);
            schedule.ScheduledReportConfigParameters = sch.SelectScheduledReportConfigParameters(new ScheduledReportConfigParameters { IdScheduledReportConfig = schedule.IdScheduledReportConfig });
            string mediaType;
            #region GetMIMEType
            // As in SendScheduledReportByEmail, only PDF gets its own content type and all other
            // formats use application/octet-stream.
            switch (schedule.AttachmentType)
            {
                case "PDF":
                    mediaType = new System.Net.Mime.ContentType("application/pdf").MediaType;
                    break;
                default:
                    mediaType = new System.Net.Mime.ContentType("application/octet-stream").MediaType;
                    break;
            }
            #endregion GetMIMEType

            String extraParameters = string.Empty;
            extraParameters = getParameters(schedule.ScheduledReportConfigParameters);
            // The extra HTML goes last, so the body lists the filter parameters first and then the
            // company and culture lines.
            extraParameters = extraParameters + parameterExtras;

            // The attachment name is the prefix followed directly by the twelve-digit local
            // timestamp, a dot and the stored AttachmentType, so "Config_Report" becomes that
            // prefix, the timestamp and ".PDF". The template is read from disk on every call.
            SupplyTrack.Tools.NotificationsEngine.SendEmail(new EmailTemplate()
            {
                To = parse_address_list(lstReportReceiver),
                Subject = _Subject + " " + DateTime.Now.ToString("yyyyMMddhhmm"),
                IsHtml = true,
                Priority = PriorityEnum.Medium,
                NotificationType = _NotificationType,
                Importance = ImportanceEnum.Normal,
                Attachments = new AttachmentTemplate[] { new AttachmentTemplate { BinaryData = BinaryDataField, FileName = _fileName + DateTime.Now.ToString("yyyyMMddhhmm") + "." + schedule.AttachmentType, ContentType = mediaType } },
                Body = new StringBuilder(File.ReadAllText(System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/PhisycalInventory.htm")))
                .Replace("#Body#", _Body)
                .Replace("#Title#", _Title)
                .Replace("#ExcecutionTitle#", Resources.SupplyTrack.ExcecutionDate)
                .Replace("#ExcecutionDate#", DateTime.Now.ToString())
                .Replace("#ParametersTitle#", Resources.SupplyTrack.ReportFilterParameters)
                .Replace("#Parameters#", extraParameters)
              .ToString()
            });
        }

        #endregion Private Methods
    }
}
