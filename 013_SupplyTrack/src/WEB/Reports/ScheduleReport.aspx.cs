/*
 * Lets a user define, edit and list schedules that run a report at a set time and frequency, mail
 * it to a list of addresses, and keep per-report filter values. getSchedule reads the form
 * controls into a ScheduledReportConfig. insertSchedule saves that object, and searchSchedule also
 * uses it as the search filter before dataSourceScheduleTable turns the results into display rows
 * for grdSchedule. IdSchedule is kept in ViewState across postbacks and ties the steps together:
 * saving or selecting a grid row sets it, and each filter-save handler needs it above zero before
 * it replaces that schedule's parameter rows. Selecting a row runs the save path in reverse,
 * pushing stored values back into the form and into the matching filter control, whose visibility
 * ddlReportSelected switches by report name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;


namespace SupplyTrack.WEB.Reports
{
    public partial class ScheduleReport : SupplyTrackPage
    {
        /// <summary>
        /// Flat display row bound to grdSchedule. Every field except the id is preformatted text,
        /// and parameters holds one "label: value" pair per line, separated by HTML line breaks.
        /// </summary>
        public class TableSchedule
        {
            public Int32 IdScheduledReportConfig { get; set; }
            public string report { get; set; }
            public string time { get; set; }
            public string frequency { get; set; }
            public string parameters { get; set; }
        }
        /// <summary>
        /// Id of the schedule the form is editing, held in ViewState so it survives postbacks. A
        /// value of 0 means nothing has been saved or selected yet, which makes insertSchedule
        /// insert rather than update.
        /// </summary>
        public int IdSchedule
        {
            get
            {
                // The stored object is a boxed int, which unboxes to int?. A missing key gives
                // null and so returns 0.
                int? id = (int?)ViewState["IdSchedule"];
                if (!id.HasValue)
                    return 0;
                return Convert.ToInt32(id);
            }
            set
            {
                ViewState["IdSchedule"] = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users not in this role are sent away. The one-argument Redirect ends the response,
            // so the page code below does not run for them.
            if (!User.IsInRole("1567"))
                Response.Redirect("~/Formas/noacceso.aspx");
            // Lists are filled only on the first request. On postbacks their items and selections
            // come back from ViewState, and rebinding here would reset what the user picked.
            if (!(Page.IsPostBack))
            {
                inicializacion();
            }
        }

        /// <summary>
        /// Loads the lookup lists the form needs: the machine's time zones, the report modules in
        /// the user's culture, and the frequency control's own setup.
        /// </summary>
        private void inicializacion()
        {
            lblError.Text = string.Empty;
            // getSchedule passes the selected value to FindSystemTimeZoneById, so the values in
            // this list must be zone ids.
            ddlTimeZone.DataSource = TimeZoneInfo.GetSystemTimeZones();
            ddlTimeZone.DataBind();

            // Modules come back in the user's culture. Choosing one fires ddlModuleSelected, which
            // fills the report list.
            ReportModuleBLL objBll = new ReportModuleBLL(getLoginInfo());
            ddlModule.DataSource = objBll.SelectAllReportModule(new ScheduledReportModule
            {
                Culture = getLoginInfo().Culture
            });
            ddlModule.DataBind();
            // The frequency control prepares its own inputs for the user's culture.
            fqReport.Inicializar(getLoginInfo().Culture);
        }
        /// <summary>
        /// Saves the form as a schedule. When IdSchedule is 0 it inserts and keeps the returned id;
        /// otherwise it updates the record IdSchedule names. It then replaces the schedule's whole
        /// receiver list and reloads the grid.
        /// </summary>
        private void insertSchedule()
        {
            ScheduledReportConfig scheduleRep = getSchedule();
            ScheduledReportConfigBLL objBll = new ScheduledReportConfigBLL(getLoginInfo());
            int result = 0;
            if (IdSchedule == 0)
            {
                result = objBll.InsertScheduledReportConfig(scheduleRep);
                // Storing the new id makes later clicks update this same record and lets the
                // filter-save buttons attach parameters to it.
                IdSchedule = result;
            }
            else
            {
                result = IdSchedule;
                // The id from ViewState overrides whatever getSchedule left in
                // IdScheduledReportConfig, so the update targets the record being edited.
                scheduleRep.IdScheduledReportConfig = result;
                objBll.UpdateScheduledReportConfigFORM(scheduleRep);
            }
            char[] delimiterChars = { ',', ';' };
            string[] widthsArray = txtAdditionalEMails.Text.Split(delimiterChars);
            var lstReceiver = new List<ReportReceiver>();
            foreach (var email in widthsArray)
            {
                // Each receiver is tied to IdSchedule, which both branches above have set by this
                // point.
                lstReceiver.Add(new ReportReceiver
                {
                    IdScheduledReportConfig = IdSchedule,
                    ReceiverEmail = email.Trim()
                });
            }
            ReportReceiverBLL objRec = new ReportReceiverBLL(getLoginInfo());
            // Existing receivers are deleted before the new list is inserted, so the saved set
            // matches the text box contents instead of growing on each save.
            objRec.DeleteReportReceiver(new ReportReceiver
            {
                IdScheduledReportConfig = IdSchedule
            });
            foreach (ReportReceiver receiver in lstReceiver)
            {
                objRec.InsertReportReceiver(receiver);
            }
            // Refreshes the grid, using the form's current values as the search filter.
            searchSchedule();
        }
        /// <summary>
        /// Lists the schedules that match the form's current values. The BLL decides which fields
        /// act as filters, and the result goes through dataSourceScheduleTable for display.
        /// </summary>
        private void searchSchedule()
        {
            ScheduledReportConfig schedule = getSchedule();
            ScheduledReportConfigBLL obj = new ScheduledReportConfigBLL(getLoginInfo());
            dataSourceScheduleTable(obj.SelectScheduledReportConfigFORM(schedule));
        }
        /// <summary>
        /// Builds a ScheduledReportConfig from the form controls without saving it. Both saving and
        /// searching use the result.
        /// </summary>
        private SupplyTrack.Objects.ScheduledReportConfig getSchedule()
        {
            // Must run first: it copies the frequency control's inputs into IdFrecuency, Each,
            // Months and FrecuencyValues, which are read below.
            fqReport.setValues();
            ScheduledReportConfig schedule = new ScheduledReportConfig();
            // The placeholder report item has the value "-1", so with no report chosen IdReport
            // becomes -1.
            schedule.IdReport = Convert.ToInt32(ddlReport.SelectedValue);
            schedule.ExecutionHour = Convert.ToInt32(ddlHours.SelectedValue);
            schedule.ExecutionMinute = Convert.ToInt32(ddlMinutes.SelectedValue);
            schedule.ExecutionTimeZoneUTC = ddlTimeZone.SelectedValue;
            schedule.StartDateUTC = dtpStartDate.SelectedValue;
            schedule.EndDateUTC = dtpEndDate.SelectedValue;
            schedule.IdReportFrecuency = fqReport.IdFrecuency;

            // "1" maps to PDF and "2" to EXCEL; any other value leaves AttachmentType unset.
            // SelectedItem must not be null here, so an option has to be selected.
            switch (rblAttachment.SelectedItem.Value)
            {
                case "1":
                    schedule.AttachmentType = SupplyTrack.Tools.ReportFormat.PDF.ToString();
                    break;
                case "2":
                    schedule.AttachmentType = SupplyTrack.Tools.ReportFormat.EXCEL.ToString();
                    break;
            }
            // Daily (1) and weekly (2) keep the interval in EachValue and the day flags in
            // FrecuencyValues. For monthly (3) the fields swap roles: FrecuencyValues holds the
            // day number as text and EachValue holds the month interval. This is the layout that
            // Frequency and the grid's select handler read back.
            switch (fqReport.IdFrecuency)
            {
                case 1:
                    schedule.EachValue = fqReport.Each;
                    schedule.FrecuencyValues = fqReport.FrecuencyValues;
                    break;
                case 2:
                    schedule.EachValue = fqReport.Each;
                    schedule.FrecuencyValues = fqReport.FrecuencyValues;
                    break;
                case 3:
                    schedule.FrecuencyValues = fqReport.Each.ToString();
                    schedule.EachValue = fqReport.Months;
                    break;
            }
            schedule.Active = chkActive.Checked;

            // Without a start date, the next run stays at default(DateTime).
            DateTime nu = new DateTime();
            if (dtpStartDate.SelectedValue.HasValue)
            {
                // Combines the start date's calendar day with the chosen hour and minute, seconds
                // set to zero, as wall-clock time in the selected zone.
                nu = new DateTime(dtpStartDate.SelectedValue.Value.Year, dtpStartDate.SelectedValue.Value.Month, dtpStartDate.SelectedValue.Value.Day, schedule.ExecutionHour, schedule.ExecutionMinute, 0);
                // "-1" skips conversion and keeps the wall-clock value as it is. Otherwise the
                // time is converted to UTC; for example, 14:30 in a zone at UTC-06:00 becomes
                // 20:30 UTC.
                if (schedule.ExecutionTimeZoneUTC != "-1")
                    nu = TimeZoneInfo.ConvertTimeToUtc(nu, TimeZoneInfo.FindSystemTimeZoneById(schedule.ExecutionTimeZoneUTC));
            }
            schedule.NextExecutionUTC = nu;
            return schedule;
        }
        public void btnSchedule_Onclick(Object sender, EventArgs args)
        {
            insertSchedule();
        }
        public void btnSearch_Onclick(Object sender, EventArgs args)
        {
            searchSchedule();
        }
        public void btnClear_Onclick(Object sender, EventArgs args)
        {
            // Reloads the page with a fresh request. This drops ViewState, which clears IdSchedule
            // and every field.
            Response.Redirect("ScheduleReport.aspx");
        }
        /// <summary>
        /// Turns stored schedules into TableSchedule rows and binds them to grdSchedule. Each
        /// schedule costs a report lookup, a parameter query and, inside getParameters, fresh loads
        /// of three lookup lists.
        /// </summary>
        public void dataSourceScheduleTable(IList<ScheduledReportConfig> lstSchedule)
        {
            var tableSource = new List<TableSchedule>();
            // The BLL helpers are created once and reused for every schedule in the list.
            ScheduledReportBLL objBLL = new ScheduledReportBLL(getLoginInfo());
            ScheduledReportConfigParameterBLL objParameters = new ScheduledReportConfigParameterBLL(getLoginInfo());
            foreach (var item in lstSchedule)
            {
                var result = new TableSchedule();
                result.IdScheduledReportConfig = item.IdScheduledReportConfig;
                result.report = objBLL.SelectReport(new ScheduledReport
                {
                    Culture = getLoginInfo().Culture,
                    IdReport = item.IdReport
                }).ReportDescription;
                // Finds the system zone whose Id equals the stored value (First needs one to
                // exist) and uses its BaseUtcOffset. That is the standard offset, with no
                // daylight-saving adjustment.
                result.time = Time(item.ExecutionHour, item.ExecutionMinute, TimeZoneInfo.GetSystemTimeZones().Where(c => c.Id == item.ExecutionTimeZoneUTC).First().BaseUtcOffset);
                result.frequency = Frequency(item.IdReportFrecuency, item.FrecuencyValues, item.EachValue);
                // The parameters are attached to the config object before formatting, so the row
                // shows that schedule's saved filters.
                item.ScheduledReportConfigParameters = objParameters.SelectScheduledReportConfigParameters(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = item.IdScheduledReportConfig
                });
                result.parameters = getParameters(item.ScheduledReportConfigParameters);
                tableSource.Add(result);
            }
            // Binding a new list replaces the rows. The grid's PageIndex stays as
            // grdSchedule_PageIndexChanging set it.
            grdSchedule.DataSource = tableSource;
            grdSchedule.DataBind();
        }
        /// <summary>
        /// Formats the time as HH:mm followed by the offset in parentheses. Hour 7, minute 5 and an
        /// offset of -06:00 give "07:05(UTC-06:00)".
        /// </summary>
        private String Time(int hour, int minutes, TimeSpan result)
        {
            string h = string.Empty;
            if (hour < 10)
            {
                h = "0" + hour.ToString() + ":";
            }
            else
            {

                h = hour.ToString() + ":";
            }
            string m = string.Empty;
            if (minutes < 10)
            {
                m = "0" + minutes.ToString();
            }
            else
            {
                m = minutes.ToString();
            }
            // TimeSpan text has the form "[-]hh:mm:ss", so the first two parts are the signed
            // hours and the minutes. A positive offset carries no plus sign and gives, for
            // example, "(UTC05:30)".
            string[] ar = result.ToString().Split(':');
            return h + m + "(UTC" + ar[0] + ":" + ar[1] + ")";
        }
        /// <summary>
        /// Builds the readable frequency text from the stored type id, flag text and interval,
        /// using resource strings for the words. An id other than 1, 2 or 3 gives an empty string.
        /// </summary>
        private String Frequency(int IdFrecuency, string FrecuencyValues, int EachValue)
        {
            string str = string.Empty;
            switch (IdFrecuency)
            {
                case 1:
                    // Daily: the Each resource, then the interval, then the Days resource.
                    str = Resources.SupplyTrack.Each + " " + EachValue.ToString() + " " + Resources.SupplyTrack.Days;
                    break;
                case 2:
                    // Weekly: FrecuencyValues is comma separated, with at least seven slots
                    // running from Sunday to Saturday, and "X" marks a chosen day. Fewer slots
                    // make the indexing below throw.
                    string[] daysW = FrecuencyValues.Split(',');
                    string daysMin = string.Empty;
                    if (daysW[0] == "X")
                    {
                        // en-US gets English two-letter abbreviations; every other culture gets
                        // the initials in the else branches.
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "Su,";
                        else
                            daysMin += "D,";
                    }
                    if (daysW[1] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "M,";
                        else
                            daysMin += "L,";
                    }
                    if (daysW[2] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "Tu,";
                        else
                            daysMin += "M,";
                    }
                    if (daysW[3] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "W,";
                        else
                            daysMin += "Mi,";
                    }
                    if (daysW[4] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "Th,";
                        else
                            daysMin += "J,";
                    }
                    if (daysW[5] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "F,";
                        else
                            daysMin += "V,";
                    }
                    if (daysW[6] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            daysMin += "Sa,";
                        else
                            daysMin += "S,";
                    }
                    // The last day keeps its trailing comma. Flags "X,,X,,,," in en-US with
                    // interval 2 give "Su,Tu, " + OfEach + " 2 " + Weeks.
                    str = daysMin + " " + Resources.SupplyTrack.OfEach + " " + EachValue.ToString() + " " + Resources.SupplyTrack.Weeks;
                    break;
                case 3:
                    // Monthly: FrecuencyValues is the day of the month and EachValue is the month
                    // interval, matching how getSchedule fills them for type 3.
                    str = Resources.SupplyTrack.Days + " " + FrecuencyValues + " " + Resources.SupplyTrack.OfEach + " " + EachValue.ToString() + " " + Resources.SupplyTrack.Mes;
                    break;
            }
            return str;
        }
        /// <summary>
        /// Refills the report list for the chosen module and resets the report selection to the
        /// placeholder.
        /// </summary>
        protected void ddlModuleSelected(object sender, EventArgs e)
        {
            ddlReport.DataSource = null;
            // Clearing first drops the previous module's reports and the old placeholder so they
            // do not pile up.
            ddlReport.Items.Clear();

            ScheduledReportBLL objBLL = new ScheduledReportBLL(getLoginInfo());
            ddlReport.DataSource = objBLL.SelectAllReports(new ScheduledReport
            {
                Culture = getLoginInfo().Culture,
                IdModule = Convert.ToInt32(ddlModule.SelectedValue)
            });
            ddlReport.DataBind();
            // A placeholder with the value "-1" is appended and selected, so no report is picked
            // until the user chooses one.
            ddlReport.Items.Add("(---)");
            ddlReport.Items[ddlReport.Items.Count - 1].Value = "-1";
            ddlReport.SelectedValue = "-1";

            // Called directly so that the filter panels for the previous report are hidden now
            // that "-1" is selected.
            ddlReportSelected(null, null);

        }
        /// <summary>
        /// Turns a schedule's parameter rows into HTML text, one "translated label: value" line per
        /// row. Rows whose value is null or whitespace are skipped.
        /// </summary>
        private String getParameters(IList<ScheduledReportConfigParameters> lstParameters)
        {
            ScheduledReportConfigParameterBLL objBLL = new ScheduledReportConfigParameterBLL(LoginInfo.CurrentLoginInfo);
            string str = string.Empty;
            // The three lookup maps are loaded once per call and shared by every parameter row of
            // this schedule.
            var QtyLine = productionLineSource(getLoginInfo());
            var QtyLocation = companyLocationSource(getLoginInfo());
            var QtyMatGroup = materialGroupSource(getLoginInfo());
            foreach (var item in lstParameters)
            {
                if (!string.IsNullOrWhiteSpace(item.ParameterValue))
                {
                    switch (item.ParameterResourceName)
                    {
                        case "MaterialGroup":
                            // Id values are looked up in the map built for their kind. For a
                            // missing key, FirstOrDefault returns a default pair whose Value is
                            // null; this concatenates as nothing and leaves just the label.
                            // Convert.ToInt32 throws on a non-numeric value.
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + QtyMatGroup.Where(c => c.Key == Convert.ToInt32(item.ParameterValue)).FirstOrDefault().Value + "<br>";
                            break;
                        case "ProductionLine":
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + QtyLine.Where(c => c.Key == Convert.ToInt32(item.ParameterValue)).FirstOrDefault().Value + "<br>";
                            break;
                        case "CompanyKey":
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + QtyLocation.Where(c => c.Key == Convert.ToInt32(item.ParameterValue)).FirstOrDefault().Value + "<br>";
                            break;
                        case "ValidRegisters":
                            str += objBLL.GetResourceTraduction(item.ParameterResourceName) + ": ";
                            // Decodes the tri-state value that the filter-save handlers store:
                            // "-1" means both, "1" means valid, and anything else means invalid.
                            if (item.ParameterValue.Equals("-1"))
                                str += Resources.SupplyTrack.Both;
                            else
                            {
                                if (item.ParameterValue.Equals("1"))
                                    str += Resources.SupplyTrack.Valid;
                                else
                                    str += Resources.SupplyTrack.Invalids;
                            }
                            str += "<br/>";
                            break;
                        case "NAFTACountry":
                            // Country and status ids are replaced by a name or code from their
                            // catalog. int.Parse throws if the value is not a number.
                            var valueNaftaCountry = getCountry(int.Parse(item.ParameterValue));
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + valueNaftaCountry + "<br>";
                            break;
                        case "COStatus":
                            var valueStatusCO = this.getStatusCO(int.Parse(item.ParameterValue));
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + valueStatusCO + "<br>";
                            break;
                        case "MfrCountry":
                            var valueCountry = getCountry(int.Parse(item.ParameterValue));
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + valueCountry + "<br>";
                            break;
                        default:
                            // Any other parameter is shown with its raw stored value.
                            str = str + objBLL.GetResourceTraduction(item.ParameterResourceName) + ": " + item.ParameterValue + "<br>";
                            break;
                    }
                }
            }

            return str;
        }
        /// <summary>
        /// Returns the status code for the given id in the user's culture, or an empty string when
        /// no status is found.
        /// </summary>
        protected string getStatusCO(int idStatus)
        {
            var returnValue = string.Empty;
            LoginInfo objLogin = getLoginInfo();
            CertificateOriginStatusBLL objBLL = new CertificateOriginStatusBLL(objLogin);
            CertificateOriginStatus objStatus = new CertificateOriginStatus();
            objStatus.Culture = objLogin.Culture;
            objStatus.IdCertificateOriginStatus = idStatus;

            objStatus = objBLL.SelectCertificateOriginByIdAndLng(objStatus);

            if (objStatus != null)
                returnValue = objStatus.Code;

            return returnValue;
        }
        /// <summary>
        /// Returns the country's Name for en-US and its Nombre for every other culture. Returns an
        /// empty string when the catalog has no such id.
        /// </summary>
        protected string getCountry(int IdCountry)
        {
            string returnValue = string.Empty;

            var objLi = getLoginInfo();
            var objBLL = new CatalogoBLL(objLi);
            var objCat = objBLL.Select(IdCountry);
            if ((Generic)objCat != null)
            {
                if (objLi.Culture.Equals("en-US"))
                {
                    returnValue = objCat.Name;
                }
                else
                {
                    returnValue = objCat.Nombre;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Handles the grid's "select" command by loading that schedule and pushing all its stored
        /// values back into the form, so the next save updates it.
        /// </summary>
        protected void grdSchedule_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "select":
                    var objBLL = new ScheduledReportConfigBLL(getLoginInfo());
                    var objParamBLL = new ScheduledReportConfigParameterBLL(getLoginInfo());
                    var objModuleBLL = new ReportModuleBLL(getLoginInfo());
                    var objReportsBLL = new ReportReceiverBLL(getLoginInfo());

                    int num = -1;
                    // CommandArgument holds the row index within the current grid page, which is
                    // also the index into DataKeys.
                    var index = int.Parse(e.CommandArgument.ToString().Trim());
                    var Emails = string.Empty;
                    // The DataKeys entry supplies the schedule id for that row, so the grid's key
                    // fields must include IdScheduledReportConfig.
                    var Id = (int)grdSchedule.DataKeys[index].Values["IdScheduledReportConfig"];
                    // Setting IdSchedule makes btnSchedule update this record and lets the
                    // filter-save buttons write to it.
                    IdSchedule = Id;
                    var item = objBLL.SelectScheduledReportConfigById(new ScheduledReportConfig
                    {
                        IdScheduledReportConfig = Id
                    });
                    item.ScheduledReportConfigParameters = objParamBLL.SelectScheduledReportConfigParameters(new ScheduledReportConfigParameters
                    {
                        IdScheduledReportConfig = item.IdScheduledReportConfig
                    });
                    item.ReportReceivers = objReportsBLL.SelectReportReceiver(new ReportReceiver
                    {
                        IdScheduledReportConfig = Id
                    });
                    // Each SelectedValue assignment needs the value to exist among that list's
                    // items; ASP.NET throws otherwise.
                    ddlReport.SelectedValue = item.IdReport.ToString();
                    ddlModule.SelectedValue = objModuleBLL.SelectReportModule(new ScheduledReportModule { IdModule = item.IdReport, Culture = getLoginInfo().Culture }).IdModule.ToString();
                    ddlMinutes.SelectedValue = item.ExecutionMinute.ToString();
                    ddlHours.SelectedValue = item.ExecutionHour.ToString();
                    // ExecutionTimeZoneUTC holds a zone id, which matches the values of the
                    // time-zone list.
                    ddlTimeZone.SelectedValue = item.ExecutionTimeZoneUTC;
                    dtpStartDate.SelectedValue = item.StartDateUTC;
                    dtpEndDate.SelectedValue = item.EndDateUTC;
                    chkActive.Checked = item.Active;

                    // Rebuilds the text box as a comma list. Every address that differs from the
                    // last one's gets a trailing comma, and the last is appended bare, so a, b, c
                    // give "a,b,c". With no receivers the loop never runs, and the null lstRec is
                    // never read.
                    var lstRec = item.ReportReceivers.LastOrDefault();

                    foreach (var email in item.ReportReceivers)
                    {
                        if (lstRec.ReceiverEmail != email.ReceiverEmail)
                        {
                            Emails = Emails + email.ReceiverEmail + ",";
                        }
                        else
                        {
                            Emails += email.ReceiverEmail;
                        }

                    }

                    txtAdditionalEMails.Text = Emails;
                    // The third argument is FrecuencyValues read as an int, or 0 when it is not
                    // numeric. Only monthly schedules store a plain number there.
                    fqReport.getValues(item.IdReportFrecuency, item.EachValue, int.TryParse(item.FrecuencyValues, out num) ? num : 0, item.FrecuencyValues);

                    // Reverses getSchedule's mapping: PDF selects the first option and EXCEL the
                    // second. Other values leave the selection unchanged.
                    switch (item.AttachmentType)
                    {
                        case "PDF":
                            rblAttachment.SelectedIndex = 0;
                            break;
                        case "EXCEL":
                            rblAttachment.SelectedIndex = 1;
                            break;
                    }

                    // Declared outside the switch so both date-using cases share them.
                    DateTime? materialGroupFrom = null;
                    DateTime? materialGroupTo = null;
                    DateTime? effectiveDate = null;
                    DateTime? terminationDate = null;

                    // Filters are restored only when parameter rows exist. The report's name, not
                    // its id, decides which filter control receives them.
                    if (item.ScheduledReportConfigParameters.Count > 0)
                    {
                        ScheduledReportBLL objBLLReport = new ScheduledReportBLL(getLoginInfo());
                        switch (objBLLReport.SelectReport(new ScheduledReport
                         {
                             IdReport = item.IdReport,
                             Culture = getLoginInfo().Culture
                         }).ReportName)
                        {
                            case "TargetInventoryVsPhysicalInventory":
                                // Each First call requires a row with that parameter name, and
                                // these are exactly the names btnSaveFilters writes. Ids that do
                                // not parse fall back to -1.
                                string materialInput = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@Material").First().ParameterValue;
                                int idGroup = int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdGroup").First().ParameterValue, out num) ? num : -1;
                                int idProductionLine = int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdProductionLine").First().ParameterValue, out num) ? num : -1;
                                int idCompanyLocation = int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdCompanyLocation").First().ParameterValue, out num) ? num : -1;
                                string locationNumber = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@StorageLocation").First().ParameterValue;
                                string targetQuantityFrom = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@TargetQtyFrom").First().ParameterValue;
                                string targetQuantityTo = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@TargetQtyTo").First().ParameterValue;
                                string unrestrictedQuantityFrom = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@UnrestrictedQtyFrom").First().ParameterValue;
                                string unrestrictedQuantityTo = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@UnrestrictedQtyTo").First().ParameterValue;
                                bool withTargetQty = true;
                                bool withInventoryInf = true;
                                // Values written by bool.ToString ("True"/"False") parse back. A
                                // missing or unparsable value makes the flag default to true.
                                if (!bool.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@withTarget").First().ParameterValue, out withTargetQty))
                                    withTargetQty = true;

                                if (!bool.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@withInventory").First().ParameterValue, out withInventoryInf))
                                    withInventoryInf = true;

                                tgInventory.setValues(materialInput, idGroup, idProductionLine, idCompanyLocation, locationNumber, targetQuantityFrom, targetQuantityTo, unrestrictedQuantityFrom, unrestrictedQuantityTo, withTargetQty, withInventoryInf);
                                break;
                            case "HTSConfigurationReport":
                                string fileName = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@FileName").First().ParameterValue;
                                string partNumber = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@PartNumber").First().ParameterValue;
                                string spanishDesc = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@PartDescSpanish").First().ParameterValue;
                                string englishDesc = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@PartDescEnglish").First().ParameterValue;
                                string uom = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@UM").First().ParameterValue;
                                string usHTSCode = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@USHTSCode").First().ParameterValue;
                                string impMxHTSCode = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@ImpMexHTSCode").First().ParameterValue;
                                string expMexHTSCode = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@ExpMexHTSCode").First().ParameterValue;
                                string canHTSCode = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@CanHTSCode").First().ParameterValue;
                                string validRegister = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@ValidRegister").First().ParameterValue;

                                // The save handler stored these dates as "yyyy-MM-dd" text. They
                                // are parsed back only when non-empty, so an empty or null value
                                // leaves the date null.
                                string materialGroupFromStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@StartDate").First().ParameterValue;
                                string materialGroupToStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@EndDate").First().ParameterValue;

                                Boolean? registerValid = null;
                                // Reverses the save encoding: "-1" means no preference (null), "1"
                                // means true, and anything else means false.
                                if (validRegister.Equals("-1"))
                                    registerValid = null;
                                else
                                    registerValid = validRegister.Equals("1") ? true : false;
                                if (!string.IsNullOrEmpty(materialGroupFromStr))
                                {
                                    materialGroupFrom = DateTime.Parse(materialGroupFromStr);
                                }
                                if (!string.IsNullOrEmpty(materialGroupToStr))
                                {
                                    materialGroupTo = DateTime.Parse(materialGroupToStr);
                                }
                                stHTS.setValues(fileName, partNumber, spanishDesc, englishDesc, uom, usHTSCode, impMxHTSCode, expMexHTSCode, canHTSCode, registerValid, materialGroupFrom, materialGroupTo);
                                break;
                            case "CertificateOfOriginResponse":
                                // Reuses the locals declared in the previous case, because all
                                // cases of a switch share one scope. Each one is assigned here
                                // before it is used.
                                fileName = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@FileName").First().ParameterValue;
                                partNumber = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@PartNumber").First().ParameterValue;
                                validRegister = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@ValidRegister").First().ParameterValue;
                                materialGroupFromStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@StartDate").First().ParameterValue;
                                materialGroupToStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@EndDate").First().ParameterValue;
                                string certificateOrigin = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@CertificateOrigin").First().ParameterValue;
                                string dunsNumber = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@DUNSNumber").First().ParameterValue;
                                string effectiveDateStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@EffectiveDate").First().ParameterValue;
                                string terminationDateStr = item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@TerminationDate").First().ParameterValue;
                                int? idCertOriginStatus = null;
                                // Ids that do not parse stay null, matching the null the save
                                // handler writes for an unset choice.
                                if (int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdCertificateStatus").First().ParameterValue, out num))
                                    idCertOriginStatus = num;


                                int? idNaftaCountry = null;
                                if (int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdNAFTACountry").First().ParameterValue, out num))
                                    idNaftaCountry = num;

                                int? idMfktCountry = null;
                                if (int.TryParse(item.ScheduledReportConfigParameters.Where(c => c.ParameterName == "@IdMfrCountry").First().ParameterValue, out num))
                                    idMfktCountry = num;

                                if (!string.IsNullOrEmpty(materialGroupFromStr))
                                {
                                    materialGroupFrom = DateTime.Parse(materialGroupFromStr);
                                }
                                if (!string.IsNullOrEmpty(materialGroupToStr))
                                {
                                    materialGroupTo = DateTime.Parse(materialGroupToStr);
                                }
                                if (!string.IsNullOrEmpty(effectiveDateStr))
                                {
                                    effectiveDate = DateTime.Parse(effectiveDateStr);
                                }
                                if (!string.IsNullOrEmpty(terminationDateStr))
                                {
                                    terminationDate = DateTime.Parse(terminationDateStr);
                                }

                                if (validRegister.Equals("-1"))
                                    registerValid = null;
                                else
                                    registerValid = validRegister.Equals("1") ? true : false;

                                COFilter.setValues(fileName, partNumber, materialGroupFrom, materialGroupTo, dunsNumber, idNaftaCountry, certificateOrigin, idMfktCountry, idCertOriginStatus, effectiveDate, terminationDate, registerValid);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        public void BtnNew_Onclick(Object sender, EventArgs args)
        {
            // Same effect as btnClear, reached through an application-rooted path.
            Response.Redirect("~/WEB/Reports/ScheduleReport.aspx");
        }
        /// <summary>
        /// Shows the filter control, the filter table and the save button that belong to the
        /// selected report's name. The "-1" placeholder hides all of them.
        /// </summary>
        protected void ddlReportSelected(object sender, EventArgs e)
        {
            ScheduledReportBLL objBLL = new ScheduledReportBLL(getLoginInfo());

            if (ddlReport.SelectedValue != "-1")
            {
                string reportName = objBLL.SelectReport(new ScheduledReport
                {
                    IdReport = Convert.ToInt32(ddlReport.SelectedValue),
                    Culture = getLoginInfo().Culture
                }).ReportName;
                // This branch only turns controls on, and reports with other names show nothing.
                // Only the placeholder branch turns all filter controls off.
                switch (reportName)
                {
                    case "TargetInventoryVsPhysicalInventory":
                        tgInventory.Visible = true;
                        Table1.Visible = true;
                        btnSaveFilters.Visible = true;
                        break;
                    case "HTSConfigurationReport":
                        stHTS.Visible = true;
                        Table1.Visible = true;
                        btnSaveFiltersHTSConfigReportLog.Visible = true;
                        break;
                    case "CertificateOfOriginResponse":
                        COFilter.Visible = true;
                        Table1.Visible = true;
                        btnSaveFilterCertificateOrigin.Visible = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                tgInventory.Visible = false;
                stHTS.Visible = false;
                Table1.Visible = false;
                btnSaveFilters.Visible = false;
                btnSaveFiltersHTSConfigReportLog.Visible = false;
                COFilter.Visible = false;
                btnSaveFilterCertificateOrigin.Visible = false;
            }
        }
        /// <summary>
        /// Evento boton para guardar filtros del reporte de Target Inventory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void btnSaveFilters_Onclick(Object sender, EventArgs args)
        {
            // Parameters need a schedule id, so the schedule must be saved or selected first.
            // Otherwise an error text is shown and nothing is written.
            if (IdSchedule > 0)
            {
                var lstParameter = new List<ScheduledReportConfigParameters>();
                // Copies the filter control's inputs into its properties, which are read below.
                tgInventory.getValues();

                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Bit",
                    ParameterName = "@withTarget",
                    ParameterValue = tgInventory.WithTargetQuantity.ToString(),
                    ParameterResourceName = "WithTargetQuantity"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Bit",
                    ParameterName = "@withInventory",
                    ParameterValue = tgInventory.WithInventoryInfromation.ToString(),
                    ParameterResourceName = "WithInventoryInformation"
                });
                // Zero ids and blank text are stored as null, so getParameters skips them on
                // display. The select handler reads those nulls back as -1 for ids and null for
                // text.
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdGroup",
                    ParameterValue = tgInventory.IdTypeMaterial == 0 ? null : tgInventory.IdTypeMaterial.ToString(),
                    ParameterResourceName = "MaterialGroup"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@Material",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.Material) ? null : tgInventory.Material,
                    ParameterResourceName = "Material"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdProductionLine",
                    ParameterValue = tgInventory.IdProductionLine == 0 ? null : tgInventory.IdProductionLine.ToString(),
                    ParameterResourceName = "ProductionLine"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdCompanyLocation",
                    ParameterValue = tgInventory.IdCompanyLocation == 0 ? null : tgInventory.IdCompanyLocation.ToString(),
                    ParameterResourceName = "CompanyKey"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Decimal",
                    ParameterName = "@TargetQtyFrom",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.TargetQtyFrom) ? null : tgInventory.TargetQtyFrom,
                    ParameterResourceName = "TargetQuantity"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Decimal",
                    ParameterName = "@TargetQtyTo",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.TargetQtyTo) ? null : tgInventory.TargetQtyTo,
                    ParameterResourceName = "To"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@StorageLocation",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.StorageLocation) ? null : tgInventory.StorageLocation,
                    ParameterResourceName = "StorageLocation"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Decimal",
                    ParameterName = "@UnrestrictedQtyFrom",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.TargetQtyUnrFrom) ? null : tgInventory.TargetQtyUnrFrom,
                    ParameterResourceName = "QuantityUnrestricted"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Decimal",
                    ParameterName = "@UnrestrictedQtyTo",
                    ParameterValue = string.IsNullOrWhiteSpace(tgInventory.TargetQtyUnrTo) ? null : tgInventory.TargetQtyUnrTo,
                    ParameterResourceName = "To"
                });
                // The current user's culture is saved with the filters; the select handler does
                // not read it back.
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@Culture",
                    ParameterValue = getLoginInfo().Culture,
                    ParameterResourceName = "CultureLbl"
                });

                ScheduledReportConfigParameterBLL objParamLocal = new ScheduledReportConfigParameterBLL(getLoginInfo());
                // All existing parameters of the schedule are deleted before the new set is
                // inserted, so the stored filters match this save exactly.
                objParamLocal.DeletecheduledReportConfigParameters(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule
                });
                // Rows are inserted one at a time, in list order, after the delete.
                foreach (var item in lstParameter)
                {
                    objParamLocal.InsertScheduledReportConfigParameters(item);
                }

                // Refreshes the grid so its parameters column shows the new values.
                searchSchedule();
            }
            else
            {
                lblError.Text = Resources.Errors.FilterParameters;
            }
        }
        /// <summary>
        /// The grid does not keep its data, so changing pages reruns the search with the form's
        /// current values before the new page renders.
        /// </summary>
        protected void grdSchedule_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdSchedule.PageIndex = e.NewPageIndex;
            searchSchedule();
        }
        /// <summary>
        /// Maps each production line id of the user's company to "number / description" for
        /// getParameters. Dictionary.Add throws if an id repeats.
        /// </summary>
        private IDictionary<int, string> productionLineSource(LoginInfo li)
        {
            var objLine = new LineBLL(li);
            var result = objLine.Select(new LineFinder
            {
                IdCompany = li.IdCompany
            });
            var retVal = new Dictionary<int, string>();
            foreach (var item in result)
            {
                retVal.Add(item.IdLine, item.Number + " / " + item.Description);
            }
            return retVal;
        }
        /// <summary>
        /// Same shape for the company's locations: each location id maps to "location number /
        /// description".
        /// </summary>
        private IDictionary<int, string> companyLocationSource(LoginInfo li)
        {
            UbicacionBLL objBLL = new UbicacionBLL(li);
            Ubicacion obj = new Ubicacion();
            obj.IdEntidad = li.IdCompany;
            IList<Ubicacion> result = objBLL.SelectLocationByEntidad(obj);
            IDictionary<int, string> retVal = new Dictionary<int, string>();
            foreach (var item in result)
            {
                retVal.Add(item.IdUbicacion, item.NumeroUbicacion + " / " + item.Descripcion);
            }
            return retVal;
        }
        /// <summary>
        /// Maps material group ids to "name / description". The description comes from the
        /// culture-specific list, and the name comes from one extra lookup per group.
        /// </summary>
        private IDictionary<int, string> materialGroupSource(LoginInfo li)
        {
            var objBll = new MaterialGroupLngBLL(li);
            var objMBll = new MaterialGroupBLL(li);
            var result = objBll.SelectMaterialGroupLngByCulture(new MaterialDescriptionLng
            {
                Culture = li.Culture
            }).ToList();
            var retVal = new Dictionary<int, string>();
            foreach (MaterialDescriptionLng item in result)
            {
                retVal.Add(item.IdMaterial, objMBll.SelectMaterialGroupById(new MaterialDescriptionFinder
                {
                    IdMaterial = item.IdMaterial
                }).Name + " / " + item.Description);
            }
            return retVal;
        }
        /// <summary>
        /// HTS filter save, following the same pattern as btnSaveFilters. It needs IdSchedule above
        /// zero, replaces the schedule's whole parameter set, then refreshes the grid.
        /// </summary>
        public void btnSaveFiltersHTSConfigReportLog_Onclick(Object sender, EventArgs e)
        {
            if (IdSchedule > 0)
            {
                var lstParameter = new List<ScheduledReportConfigParameters>();
                stHTS.getValues();
                // Dates are stored as "yyyy-MM-dd" text or as null; the select handler parses this
                // form back.
                string startDate = stHTS.StartDate == null ? null : ((DateTime)stHTS.StartDate).ToString("yyyy-MM-dd");
                string endDate = stHTS.EndDate == null ? null : ((DateTime)stHTS.EndDate).ToString("yyyy-MM-dd");
                string validRegister;
                // The nullable flag is stored as "-1" for no preference, "1" for true and "0" for
                // false.
                if (stHTS.ValidRegister == null)
                {
                    validRegister = "-1";
                }
                else
                {
                    validRegister = ((bool)(stHTS.ValidRegister)) ? "1" : "0";
                }
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@FileName",
                    ParameterValue = string.IsNullOrEmpty(stHTS.FileName) ? null : stHTS.FileName,
                    ParameterResourceName = "FileName"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@PartNumber",
                    ParameterValue = string.IsNullOrEmpty(stHTS.PartNumber) ? null : stHTS.PartNumber,
                    ParameterResourceName = "PartNum"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@StartDate",
                    ParameterValue = startDate,
                    ParameterResourceName = "StartDate"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@EndDate",
                    ParameterValue = endDate,
                    ParameterResourceName = "EndDate"
                });
                // Description, unit and code values are stored exactly as the control returns
                // them, with no blank-to-null conversion.
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@PartDescSpanish",
                    ParameterValue = stHTS.PartDescSpanish,
                    ParameterResourceName = "PartDescriptionSpa"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@PartDescEnglish",
                    ParameterValue = stHTS.PartDescEnglish,
                    ParameterResourceName = "PartDescriptionEng"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@UM",
                    ParameterValue = stHTS.UM,
                    ParameterResourceName = "UnitOfMeasurement"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@USHTSCode",
                    ParameterValue = stHTS.USHTSCode,
                    ParameterResourceName = "USHTSCode"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@ImpMexHTSCode",
                    ParameterValue = stHTS.ImpMexHTSCode,
                    ParameterResourceName = "MXHTSCodeImp"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@ExpMexHTSCode",
                    ParameterValue = stHTS.ExpMexHTSCode,
                    ParameterResourceName = "MXHTSCodeExp"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@CanHTSCode",
                    ParameterValue = stHTS.CanHTSCode,
                    ParameterResourceName = "CanHTSCode"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Bit",
                    ParameterName = "@ValidRegister",
                    ParameterValue = validRegister,
                    ParameterResourceName = "ValidRegisters"
                });

                // Same delete-then-insert replacement as the inventory filters, so parameters from
                // an earlier save or another report type do not remain.
                ScheduledReportConfigParameterBLL objParamLocal = new ScheduledReportConfigParameterBLL(getLoginInfo());
                objParamLocal.DeletecheduledReportConfigParameters(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule
                });
                foreach (var item in lstParameter)
                {
                    objParamLocal.InsertScheduledReportConfigParameters(item);
                }

                searchSchedule();

            }
            else
            {
                lblError.Text = Resources.Errors.FilterParameters;

            }
        }
        /// <summary>
        /// Certificate-of-origin filter save, following the same pattern. It needs IdSchedule above
        /// zero, builds the full parameter set from COFilter, replaces the stored set and refreshes
        /// the grid.
        /// </summary>
        protected void btnSaveFilterCertificateOrigin_Click(object sender, EventArgs e)
        {
            if (IdSchedule > 0)
            {
                var lstParameter = new List<ScheduledReportConfigParameters>();
                COFilter.getValues();
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@FileName",
                    ParameterValue = string.IsNullOrEmpty(COFilter.FileName) ? null : COFilter.FileName,
                    ParameterResourceName = "FileName"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@PartNumber",
                    ParameterValue = string.IsNullOrEmpty(COFilter.PartNumber) ? null : COFilter.PartNumber,
                    ParameterResourceName = "PartNum"
                });
                string materialGroupFromStr = COFilter.StartDate == null ? null : ((DateTime)COFilter.StartDate).ToString("yyyy-MM-dd");
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@StartDate",
                    ParameterValue = materialGroupFromStr,
                    ParameterResourceName = "StartDate"
                });
                string materialGroupToStr = COFilter.EndDate == null ? null : ((DateTime)COFilter.EndDate).ToString("yyyy-MM-dd");
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@EndDate",
                    ParameterValue = materialGroupToStr,
                    ParameterResourceName = "EndDate"
                });
                string effectiveDateStr = COFilter.EffectiveDate == null ? null : ((DateTime)COFilter.EffectiveDate).ToString("yyyy-MM-dd");
                string terminationDateStr = COFilter.TerminationDate == null ? null : ((DateTime)COFilter.TerminationDate).ToString("yyyy-MM-dd");
                string validRegister;
                // Same tri-state encoding as the HTS save, read back by the select handler and by
                // getParameters.
                if (COFilter.ValidRegister == null)
                {
                    validRegister = "-1";
                }
                else
                {
                    validRegister = ((bool)(COFilter.ValidRegister)) ? "1" : "0";
                }

                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Bit",
                    ParameterName = "@ValidRegister",
                    ParameterValue = validRegister,
                    ParameterResourceName = "ValidRegisters"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@TerminationDate",
                    ParameterValue = terminationDateStr,
                    ParameterResourceName = "TerminationDate"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "DateTime",
                    ParameterName = "@EffectiveDate",
                    ParameterValue = effectiveDateStr,
                    ParameterResourceName = "EffectiveDate"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@CertificateOrigin",
                    ParameterValue = COFilter.CertificateOfOrigen,
                    ParameterResourceName = "CertificateOrigin"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "VarChar",
                    ParameterName = "@DUNSNumber",
                    ParameterValue = COFilter.CertificateOfOrigen,
                    ParameterResourceName = "DUNSNumber"
                });
                // Nullable ids are stored as their number text or as null. getParameters turns
                // them into a status code or country name for display.
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdCertificateStatus",
                    ParameterValue = COFilter.CertificateStatus == null ? null : COFilter.CertificateStatus.ToString(),
                    ParameterResourceName = "COStatus"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdNAFTACountry",
                    ParameterValue = COFilter.NAFTACountry == null ? null : COFilter.NAFTACountry.ToString(),
                    ParameterResourceName = "NAFTACountry"
                });
                lstParameter.Add(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule,
                    ParameterDataType = "Int",
                    ParameterName = "@IdMfrCountry",
                    ParameterValue = COFilter.MfrCountry == null ? null : COFilter.MfrCountry.ToString(),
                    ParameterResourceName = "MfrCountry"
                });

                ScheduledReportConfigParameterBLL objParamLocal = new ScheduledReportConfigParameterBLL(getLoginInfo());
                // Clears every stored parameter for this schedule before the inserts below, so
                // only this set remains.
                objParamLocal.DeletecheduledReportConfigParameters(new ScheduledReportConfigParameters
                {
                    IdScheduledReportConfig = IdSchedule
                });
                foreach (var item in lstParameter)
                {
                    objParamLocal.InsertScheduledReportConfigParameters(item);
                }

                searchSchedule();

            }
            else
            {
                lblError.Text = Resources.Errors.FilterParameters;

            }
        }
    }
}
