/*
 * Drives a Web Forms page with two jobs: it finds pedimentos that match a set of filters and
 * uploads each one through the transfer BLL, then shows the resulting transfer records; it also
 * keeps recurring schedules that store the same kind of filters as name/value parameter rows.
 * Page_Load checks the user's role and builds LocRM on every request, and only the first load
 * fills the dropdowns and the schedule grid. Saving a schedule runs getSchedule, then an insert or
 * an update, then SaveFilters, which replaces the stored parameters. Selecting a grid row loads a
 * schedule back into the inputs and into the ViewState IdSchedule, and that value decides between
 * insert and update. Role 1593 may choose the status filters; other users get fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Resources;
using SupplyTrack.Objects;
using System.Reflection;
using System.Resources;
using System.Configuration;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SendNADFileFTP : SupplyTrackPage 
    {
        /// <summary>
        /// Built anew on each request in Page_Load from the AppStrings base name in the executing
        /// assembly. fillDdl and getParameters read localized texts through it, so it must be set
        /// before either runs, including on postbacks.
        /// </summary>
        protected ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// Id of the schedule being edited, kept in ViewState across postbacks. It reads 0 when
        /// nothing is stored, and 0 makes btnSchedule_Onclick insert a new schedule instead of
        /// updating one.
        /// </summary>
        public int IdSchedule
        {
            get { return ViewState["IdSchedule"] != null ? Convert.ToInt32(ViewState["IdSchedule"]) : 0; }
            set { ViewState["IdSchedule"] = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Carga inicial de los datos de la pagina
        /// </summary>
        private void inicializacion()
        {
            lblError.Text = string.Empty;

            // The chosen value is later passed to TimeZoneInfo.FindSystemTimeZoneById in
            // getSchedule, so the list values must be system zone ids, apart from the "-1" case
            // that getSchedule skips.
            this.ddlTimeZone.DataSource = TimeZoneInfo.GetSystemTimeZones();
            this.ddlTimeZone.DataBind();

            //cargar combos
            fillDdl(ddlOperationType, 1);
            // fillDdl appends items, so this setup runs only on the first load; on postbacks the
            // lists keep their items through ViewState.
            fillDdl(this.ddlOperacionN, 1);

            fillDdl(this.ddlStatus, 3);
            fillDdl(this.ddlAutorizado, 4);
            fillDdl(this.ddlCerrado, 5);
            fillDdl(this.ddlValidacion, 2);

            fillDdl(this.ddlEstatusN, 3);
            fillDdl(this.ddlAutorizadoN, 4);
            fillDdl(this.ddlCerradoN, 5);
            fillDdl(this.ddlValidadoN, 2);


            // Users in role 1593 get the status dropdowns enabled. Every other user has them set
            // to C, A, Y and Y, the same values that SaveFilters and btnSend_OnClick force for
            // such users.
            if (User.IsInRole("1593"))
            {
                this.ddlStatus.Enabled = true;
                this.ddlAutorizado.Enabled = true;
                this.ddlCerrado.Enabled = true;
                this.ddlValidacion.Enabled = true;

                this.ddlEstatusN.Enabled = true;
                this.ddlAutorizadoN.Enabled = true;
                this.ddlCerradoN.Enabled = true;
                this.ddlValidadoN.Enabled = true;
            }
            else
            {
                this.ddlStatus.SelectedValue = "C";
                this.ddlAutorizado.SelectedValue = "A";
                this.ddlCerrado.SelectedValue = "Y";
                this.ddlValidacion.SelectedValue = "Y";

                this.ddlEstatusN.SelectedValue = "C";
                this.ddlAutorizadoN.SelectedValue = "A";
                this.ddlCerradoN.SelectedValue = "Y";
                this.ddlValidadoN.SelectedValue = "Y";
            }


            // fqSchedule holds the frequency inputs and takes the login culture here. getSchedule,
            // btnSearch_Onclick and grdSchedule_RowCommand later read or set its values.
            fqSchedule.Inicializar(getLoginInfo().Culture);

            // The transaction-id lookup used by btnIdTransaction_OnClick is enabled only for role
            // 1598.
            if (User.IsInRole("1598"))
            {
                txtIDTransaction.Enabled = true;
                btnIDTransaction.Enabled = true;
            }

            // An empty Schedule is passed as the search criteria, so the first grid fill sends
            // SelectAllSchedule no hour, date or frequency values.
            SupplyTrack.Objects.Schedule objSchedule = new SupplyTrack.Objects.Schedule();
            fillScheduleGrid(objSchedule);

            if (User.IsInRole("1600"))
                btnReport.Enabled = true;
        }

        /// <summary>
        /// Fills a dropdown by list type: 1 is operation type, 2 is validated, 3 is payment status,
        /// 4 is authorized and 5 is yes/no. Every list starts with a "-1" all-items entry, which
        /// the filter code treats as no filter. An unknown type leaves only that entry.
        /// </summary>
        private void fillDdl(DropDownList ddl, int type)
        {
            ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.AllItemsCmb, "-1"));
            switch (type)
            {
                case 1:
                    ddl.Items.Add(new ListItem(LocRM.GetString("Importacion"), "1"));
                    ddl.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "2"));
                    break;
                case 2:
                    ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.Validated, "Y"));
                    ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.NoValidated, "N"));
                    break;
                case 3:
                    ddl.Items.Add(new ListItem(LocRM.GetString("Pendientes"), "P"));
                    ddl.Items.Add(new ListItem(LocRM.GetString("Pagados"), "C"));
                    ddl.Items.Add(new ListItem(LocRM.GetString("PagoSolicitado"), "S"));
                    break;
                case 4:
                    ddl.Items.Add(new ListItem(LocRM.GetString("Autorizados"), "A"));
                    ddl.Items.Add(new ListItem(LocRM.GetString("NoAutorizados"), "N"));
                    break;
                case 5:
                    ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.Yes, "Y"));
                    ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.No, "N"));
                    break;
            }
            ddl.SelectedValue = "-1";
        }

        private SupplyTrack.Objects.Schedule getSchedule()
        {
            // setValues must run first so that fqSchedule's IdFrecuency, Each, Months and
            // FrecuencyValues reflect the posted form before they are copied.
            fqSchedule.setValues();
            Schedule objschedule = new Schedule();

            objschedule.ExecutionHour = Convert.ToInt32(this.ddlHours.SelectedValue);
            objschedule.ExecutionMinute = Convert.ToInt32(this.ddlMinutes.SelectedValue);
            objschedule.ExecutionTimeZoneUTC = this.ddlTimeZone.SelectedValue;
            // Reading .Value throws InvalidOperationException when no start date is chosen, so a
            // start date is a precondition for saving a schedule.
            objschedule.StartDateUTC = this.dtpStartDate.SelectedValue.Value;
            objschedule.EndDateUTC = this.dtpEndDate.SelectedValue;

            objschedule.IdFrecuencyType = fqSchedule.IdFrecuency;

            // For the monthly type (3) the two fields swap roles: FrecuencyValues holds the day
            // number taken from Each, and EachValue holds the month interval. Frequency and
            // grdSchedule_RowCommand read them the same way. Example: day 15 every 2 months is
            // stored as FrecuencyValues "15" and EachValue 2.
            switch (fqSchedule.IdFrecuency)
            {
                case 1:
                    objschedule.EachValue = fqSchedule.Each;
                    objschedule.FrecuencyValues = fqSchedule.FrecuencyValues;
                    break;
                case 2:
                    objschedule.EachValue = fqSchedule.Each;
                    objschedule.FrecuencyValues = fqSchedule.FrecuencyValues;
                    break;
                case 3:
                    objschedule.FrecuencyValues = fqSchedule.Each.ToString();
                    objschedule.EachValue = fqSchedule.Months;
                    break;

            }

            objschedule.Active = this.chkActive.Checked;

            // Stays DateTime.MinValue if no start date is set.
            DateTime nextExec = new DateTime();

            if (this.dtpStartDate.SelectedValue.HasValue)
            {
                // The next run is the start day at the chosen hour and minute. It is converted to
                // UTC from the chosen zone unless the zone value is "-1"; in that case the local
                // time is stored unchanged. Example: hour 14, minute 30 in a zone six hours behind
                // UTC gives 20:30 UTC on the same day.
                nextExec = new DateTime(this.dtpStartDate.SelectedValue.Value.Year, this.dtpStartDate.SelectedValue.Value.Month, this.dtpStartDate.SelectedValue.Value.Day, objschedule.ExecutionHour, objschedule.ExecutionMinute, 0);

                if (objschedule.ExecutionTimeZoneUTC != "-1")
                {
                    nextExec = TimeZoneInfo.ConvertTimeToUtc(nextExec, TimeZoneInfo.FindSystemTimeZoneById(objschedule.ExecutionTimeZoneUTC));
                }
            }

            objschedule.NextExecutionUTC = nextExec;

            return objschedule;
        }

        /// <summary>
        /// Llenar grid de las programaciones
        /// </summary>
        /// <param name="objSchedule"></param>
        private void fillScheduleGrid(Schedule objSchedule)
        {

            // Each schedule found is rebuilt as a display-only Schedule: Frequency becomes
            // readable text and Parameters becomes an HTML fragment joined with <br> tags.
            IList<Schedule> scheduleList = new List<Schedule>();
            IList<Schedule> allList = new List<Schedule>();

            SupplyTrack.BLL.ScheduleBLL files = new SupplyTrack.BLL.ScheduleBLL(getLoginInfo());
            SupplyTrack.BLL.ScheduleParametersBLL objParameter = new SupplyTrack.BLL.ScheduleParametersBLL(getLoginInfo());
            SupplyTrack.Objects.ScheduleParameters obj = new ScheduleParameters();

            objSchedule.culture = getLoginInfo().Culture;

            scheduleList = files.SelectAllSchedule(objSchedule);

            foreach (SupplyTrack.Objects.Schedule item in scheduleList)
            {
                Schedule objs = new Schedule();
                // A single ScheduleParameters criteria object is reused, with its IdSchedule set
                // for each row before Select runs. Each grid row therefore costs one extra
                // parameter query.
                obj.IdSchedule = item.IdSchedule;
                objs.IdSchedule = item.IdSchedule;
                objs.Time = item.Time;
                objs.Frequency = Frequency(item.IdFrecuencyType, item.FrecuencyValues, item.EachValue);
                objs.FrecuencyDescription = item.FrecuencyDescription;
                objs.Active = chkActive.Checked;
                item.ScheduleParameters = objParameter.Select(obj);
                objs.Parameters = getParameters(item.ScheduleParameters);
                allList.Add(objs);

            }

            this.grdSchedule.DataSource = allList;
            this.grdSchedule.DataBind();
        }

        private void Clear()
        {
            this.ddlHours.SelectedIndex = -1;
            this.ddlMinutes.SelectedIndex = -1;
            this.ddlTimeZone.SelectedIndex = -1;
            this.dtpStartDate.SelectedValue = null;
            this.dtpEndDate.SelectedValue = null;
            fqSchedule.setValues();

            txtPatent.Text = string.Empty;
            txtCustoms.Text = string.Empty;
            txtPedimento.Text = string.Empty;

            ddlOperationType.SelectedValue = "-1";
            rblConsolidated.SelectedValue = "-1";
            dpPaymentDateI.SelectedValue = null;
            dpPaymentDateF.SelectedValue = null;
            dpCreationDateI.SelectedValue = null;
            dpCreationDateF.SelectedValue = null;
            dtpPaymentDate.SelectedValue = null;

            // Only role 1593 gets the status dropdowns reset to "-1". Other users keep their fixed
            // C, A, Y and Y selections, so a schedule saved after clearing still matches what
            // SaveFilters forces for them.
            if (User.IsInRole("1593"))
            {
                ddlStatus.SelectedValue = "-1";
                ddlAutorizado.SelectedValue = "-1";
                ddlCerrado.SelectedValue = "-1";
                ddlValidacion.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Método que retorna la descripcion de la frecuencia de un schedule
        /// </summary>
        /// <param name="IdFrecuency"></param>
        /// <returns></returns>
        private string Frequency(int IdFrecuency, string FrecuencyValues, int EachValue)
        {
            string frecuency = string.Empty;
            // Builds the text from resource words and a number. Example for daily (1): EachValue 3
            // gives "Each 3 Days" in the resource language. Any other type id returns an empty
            // string.
            switch (IdFrecuency)
            {

                case 1:
                    frecuency = SupplyTrack.Resources.SupplyTrack.Each + " " + EachValue.ToString() + " " + SupplyTrack.Resources.SupplyTrack.Days;
                    break;
                case 2:
                    // Weekly values are a comma list of seven slots, Sunday first, where "X" marks
                    // a chosen day; a list with fewer than seven slots throws
                    // IndexOutOfRangeException. Example: "X,,X,,,,X" gives "Su,Tu,Sa," for en-US
                    // and "D,M,S," for other cultures.
                    string[] values = FrecuencyValues.Split(',');
                    string days = string.Empty;
                    if (values[0] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "Su,";
                        else
                            days += "D,";
                    }

                    if (values[1] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "M,";
                        else
                            days += "L,";
                    }

                    if (values[2] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "Tu,";
                        else
                            days += "M,";
                    }

                    if (values[3] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "W,";
                        else
                            days += "Mi,";
                    }

                    if (values[4] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "Th,";
                        else
                            days += "J,";
                    }

                    if (values[5] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "F,";
                        else
                            days += "V,";
                    }

                    if (values[6] == "X")
                    {
                        if (getLoginInfo().Culture == "en-US")
                            days += "Sa,";
                        else
                            days += "S,";
                    }


                    // The comma after the last day stays, and the every-N-weeks text follows.
                    // Example: "Su,Tu,Sa, OfEach 2 Weeks", with the words taken from resources.
                    frecuency = days + " " + SupplyTrack.Resources.SupplyTrack.OfEach + " " + EachValue.ToString() + " " + SupplyTrack.Resources.SupplyTrack.Weeks;

                    break;
                case 3:
                    // Uses the monthly layout set in getSchedule. Example: FrecuencyValues "15"
                    // and EachValue 2 give the Days word, then 15, then the of-each word, then 2,
                    // then the month word.
                    frecuency = SupplyTrack.Resources.SupplyTrack.Days + " " + FrecuencyValues + " " + SupplyTrack.Resources.SupplyTrack.OfEach + " " + EachValue.ToString() + " " + SupplyTrack.Resources.SupplyTrack.Mes;
                    break;

            }

            return frecuency;
        }

        private string getParameters(IList<ScheduleParameters> lstParameters)
        {
            BLL.ScheduleParametersBLL scheduleParameters = new BLL.ScheduleParametersBLL(LoginInfo.CurrentLoginInfo);
            string parameters = string.Empty;
            foreach (ScheduleParameters objParameters in lstParameters)
            {
                // Blank values are skipped, so the empty patent or customs text that SaveFilters
                // stores adds no line to the grid.
                if (!string.IsNullOrWhiteSpace(objParameters.ParameterValue))
                {
                    // Role 1593 sees status, authorization, operation and consolidated lines as
                    // well as patent and customs; other users see only patent and customs. A value
                    // outside the listed codes, such as the "-1" all-items choice, adds no line.
                    if (User.IsInRole("1593"))
                    {
                        switch (objParameters.ParameterName)
                        {
                            case "Patente":
                                parameters += SupplyTrack.Resources.SupplyTrack.PatentNumber + ": " + objParameters.ParameterValue + "<br>";
                                break;
                            case "Aduana":
                                parameters += SupplyTrack.Resources.SupplyTrack.CustomNumber + ": " + objParameters.ParameterValue + "<br>";
                                break;
                            case "Estatus":
                                if (objParameters.ParameterValue == "C")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Status + ":" + LocRM.GetString("Pagado") + "<br>";
                                else if (objParameters.ParameterValue == "P")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Status + ":" + LocRM.GetString("Pendientes") + "<br>";
                                else if (objParameters.ParameterValue == "S")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Status + ":" + LocRM.GetString("PagoSolicitado") + "<br>";
                                break;
                            case "Autorizado":
                                if (objParameters.ParameterValue == "A")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Authorized + ":" + SupplyTrack.Resources.SupplyTrack.Yes + "<br>";
                                else if (objParameters.ParameterValue == "N")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Authorized + ":" + SupplyTrack.Resources.SupplyTrack.No + "<br>";
                                break;
                            case "Operacion":
                                if (objParameters.ParameterValue == "1")
                                    parameters += SupplyTrack.Resources.SupplyTrack.OperationType + ":" + SupplyTrack.Resources.SupplyTrack.Importation + "<br>";
                                else if (objParameters.ParameterValue == "2")
                                    parameters += SupplyTrack.Resources.SupplyTrack.OperationType + ":" + SupplyTrack.Resources.SupplyTrack.Exportation + "<br>";
                                break;
                            case "Consolidado":
                                if (objParameters.ParameterValue == "1")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Consolidado + ":" + SupplyTrack.Resources.SupplyTrack.Yes + "<br>";
                                else if (objParameters.ParameterValue == "0")
                                    parameters += SupplyTrack.Resources.SupplyTrack.Consolidado + ":" + SupplyTrack.Resources.SupplyTrack.No + "<br>";
                                break;
                        }
                    }
                    else
                    {
                        switch (objParameters.ParameterName)
                        {
                            case "Patente":
                                parameters += SupplyTrack.Resources.SupplyTrack.PatentNumber + ": " + objParameters.ParameterValue + "<br>";
                                break;
                            case "Aduana":
                                parameters += SupplyTrack.Resources.SupplyTrack.CustomNumber + ": " + objParameters.ParameterValue + "<br>";
                                break;
                        }
                    }
                }
            }

            return parameters;

        }

        private void SaveFilters(int idSchedule)
        {
            // An id of 0 or less saves nothing, so filters are only written for a schedule that
            // already has an id.
            if (idSchedule > 0)
            {
                List<SupplyTrack.Objects.ScheduleParameters> lstParam = new List<SupplyTrack.Objects.ScheduleParameters>();

                // A date filter is stored only when chosen, as eight digits (year, month, day)
                // with ParameterType "Date". grdSchedule_RowCommand later reads them back through
                // SelectSchedule as EntradaI, PagoI, CreacionI and the matching end dates.
                if (this.dpStartEntryDate.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "EntradaI",
                        ParameterValue = Convert.ToDateTime(dpStartEntryDate.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                if (this.dpEndEntryDate.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "EntradaF",
                        ParameterValue = Convert.ToDateTime(dpEndEntryDate.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                if (this.dpPaymentDateI.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "PagoI",
                        ParameterValue = Convert.ToDateTime(dpPaymentDateI.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                if (this.dpPaymentDateF.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "PagoF",
                        ParameterValue = Convert.ToDateTime(dpPaymentDateF.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                if (this.dpCreationDateI.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "CreacionI",
                        ParameterValue = Convert.ToDateTime(dpCreationDateI.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                if (this.dpCreationDateF.SelectedValue.HasValue)
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "CreacionF",
                        ParameterValue = Convert.ToDateTime(dpCreationDateF.SelectedValue).ToString("yyyyMMdd"),
                        ParameterType = "Date"

                    });

                // Operation, consolidated, patent, customs and company are always written, even as
                // "-1" or empty text, so the stored set mirrors the whole form.
                lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Operacion",
                        ParameterValue = ddlOperationType.SelectedValue.ToString()
                    });

                lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                {
                    IdSchedule = idSchedule,
                    ParameterName = "Consolidado",
                    ParameterValue = rblConsolidated.SelectedValue.ToString()
                });

                lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                {
                    IdSchedule = idSchedule,
                    ParameterName = "Patente",
                    ParameterValue = txtPatent.Text.Trim()
                });

                lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                {
                    IdSchedule = idSchedule,
                    ParameterName = "Aduana",
                    ParameterValue = txtCustoms.Text.Trim()
                });

                // The company id comes from the login, which ties the schedule's filters to the
                // user's company rather than to anything typed in the form.
                lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                {
                    IdSchedule = idSchedule,
                    ParameterName = "IdCompany",
                    ParameterValue = getLoginInfo().IdCompany.ToString()
                });

                // Role 1593 stores its own dropdown choices. Other users get C, A, Y and Y, the
                // same values inicializacion shows them.
                if (User.IsInRole("1593"))
                {

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Estatus",
                        ParameterValue = ddlStatus.SelectedValue.ToString()
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Autorizacion",
                        ParameterValue = ddlAutorizado.SelectedValue.ToString()
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Cerrado",
                        ParameterValue = ddlCerrado.SelectedValue.ToString()
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Validacion",
                        ParameterValue = ddlValidacion.SelectedValue.ToString()
                    });
                }
                else
                {
                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Estatus",
                        ParameterValue = "C"
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Autorizacion",
                        ParameterValue = "A"
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Cerrado",
                        ParameterValue = "Y"
                    });

                    lstParam.Add(new SupplyTrack.Objects.ScheduleParameters()
                    {
                        IdSchedule = idSchedule,
                        ParameterName = "Validacion",
                        ParameterValue = "Y"
                    });
                }




                // All existing parameter rows for the schedule are deleted before the new list is
                // inserted, so each save replaces the whole set rather than merging it with the
                // old one.
                SupplyTrack.BLL.ScheduleParametersBLL objScheduleParameterBLL = new SupplyTrack.BLL.ScheduleParametersBLL(getLoginInfo());
                objScheduleParameterBLL.PhysicalDelete(idSchedule);

                foreach (SupplyTrack.Objects.ScheduleParameters objParameter in lstParam)
                {
                    objScheduleParameterBLL.Insert(objParameter);
                }
            }

        } 

        #endregion

        
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Users outside role 1592 are sent to the no-access page. The single-argument
            // Response.Redirect ends the response, so the code below does not run for them.
            if (!User.IsInRole("1592"))
            {
                this.Response.Redirect("~/Formas/noacceso.aspx");
            }
            // Built on every request, before inicializacion and before any click handler runs,
            // because fillDdl and getParameters depend on it.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Dropdowns and the grid are filled only once; on postbacks the controls keep their
            // state and the event handlers work with it.
            if (!Page.IsPostBack)
            {
                inicializacion();
            }
        }



        public void btnSend_OnClick(object sender, EventArgs args)
        {

            SupplyTrack.Objects.PedimentoFinder objFinder = new SupplyTrack.Objects.PedimentoFinder();
            SupplyTrack.BLL.PedimentoBLL objBLL = new SupplyTrack.BLL.PedimentoBLL(getLoginInfo());
            IList<Pedimento> lstPedimentos = new List<SupplyTrack.Objects.Pedimento>();

            SupplyTrack.BLL.TransferGaldaRioFileBLL bll = new SupplyTrack.BLL.TransferGaldaRioFileBLL(getLoginInfo());
            SupplyTrack.Objects.TransferGaldaRioFile tran = new SupplyTrack.Objects.TransferGaldaRioFile();

            lblErrorSend.Text = string.Empty;

            
            // Empty pedimento and customs text become null. Patent is passed trimmed even when it
            // is empty, and a "-1" operation type is passed as it is.
            objFinder.NumeroPedimento = string.IsNullOrEmpty(txtPedimento.Text) ? null : txtPedimento.Text.Trim();
            objFinder.FechaPago = dtpPaymentDate.SelectedValue;
            objFinder.Patente = txtPatenteN.Text.Trim();
            objFinder.Aduana = string.IsNullOrEmpty(txtAduanaN.Text) ? null : txtAduanaN.Text.Trim();
            objFinder.FechaEntradaInicial = dpFechaEntrada.SelectedValue;
            objFinder.OperationType = ddlOperacionN.SelectedValue;
            // The three-way radio list maps "1" to true, "0" to false, and anything else (the all
            // choice) to null.
            if (rblConsolidateN.SelectedValue == "1")
                objFinder.Consolidated = true;
            else if (rblConsolidateN.SelectedValue == "0")
                objFinder.Consolidated = false;
            else
                objFinder.Consolidated = null;
            objFinder.IdCompania = getLoginInfo().IdCompany;
            objFinder.FechaCreacionI = dpFechaCreacionN.SelectedValue;
            // The dispatch entity is read from the WSAgenciaAduanal setting on every click.
            objFinder.EntidadDespacho = new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("WSAgenciaAduanal").StringResult;
            // For role 1593, a "-1" choice leaves the matching finder field unset. Other users
            // always search validated, status C, authorized and closed, mirroring what SaveFilters
            // stores for them.
            if (User.IsInRole("1593"))
            {
                if (ddlValidadoN.SelectedValue.Equals("Y"))
                    objFinder.Validated = true;
                else if (ddlValidadoN.SelectedValue.Equals("N"))
                    objFinder.Validated = false;

                if (!ddlEstatusN.SelectedValue.Equals("-1"))
                    objFinder.Estatus = ddlEstatusN.SelectedValue;

                if (ddlAutorizadoN.SelectedValue.Equals("A"))
                    objFinder.Autorizado = true;
                else if (ddlAutorizadoN.SelectedValue.Equals("N"))
                    objFinder.Autorizado = false;

                if (ddlCerradoN.SelectedValue.Equals("Y"))
                    objFinder.Cerrado = true;
                else if (ddlCerradoN.SelectedValue.Equals("N"))
                    objFinder.Cerrado = false;
            }
            else
            {
                objFinder.Validated = true;
                objFinder.Estatus = "C";
                objFinder.Autorizado = true;
                objFinder.Cerrado = true;
            }

            // This query runs outside the try block, so an error here is not shown in
            // lblErrorSend.
            lstPedimentos = objBLL.SelectPedimentosToSendInFile(objFinder);


            try
            {                
                IList<TransferGaldaRioFile> lsTransfer = new List<TransferGaldaRioFile>();
                var lstId = new List<Int32>();
                // For each pedimento, its transfer records are looked up by IdPrepedimento. The
                // same tran object is reused, with only that field changed on each pass.
                foreach (Pedimento objPedimento in lstPedimentos)
                {
                    tran.IdPrepedimento = objPedimento.IdPrepedimento;
                    txtIDTransaction.Text = string.Empty;
                    lsTransfer = bll.Select(tran);
                    if (lsTransfer.Count > 0)
                    {
                        foreach (TransferGaldaRioFile objT in lsTransfer)
                        {
                            // A record is uploaded again when Enviado is explicitly false or when
                            // Resultado is anything but "OK". Examples: Enviado null with
                            // Resultado "OK" is skipped; Enviado true with an error result is
                            // resent; Enviado false is resent whatever the result.
                            if ((!objT.Enviado.GetValueOrDefault() && objT.Enviado.HasValue) || objT.Resultado != "OK")
                            {
                                bll.UploadFile(objPedimento.IdPrepedimento, objT.IdEnvio, null);
                            }
                        }
                    }
                    else
                    {
                        
                        // With no transfer record yet, UploadFile gets -1 in place of a send id.
                        bll.UploadFile(objPedimento.IdPrepedimento, -1, null);
                    }
                    // Ids are collected even when no upload was needed, so the grid below shows
                    // every pedimento found.
                    lstId.Add(objPedimento.IdPrepedimento);
                }

                                
                // All transfer records are loaded, then filtered in memory down to the pedimentos
                // just processed.
                var result = from m in bll.Select(new TransferGaldaRioFile())
                             where (lstId.Contains(m.IdPrepedimento))
                             select m;

                this.grdTransfer.DataSource = result.ToList();
                this.grdTransfer.DataBind();
            }
            catch (Exception ex)
            {
                // An exception stops the loop at that pedimento and skips the grid rebind; only
                // the message is shown.
                lblErrorSend.Text = ex.Message;
            }


            // The count sits outside the try block, so it is shown even after an upload error.
            lblMsg.Text = SupplyTrack.Resources.SupplyTrack.ResultsFound + ": " + lstPedimentos.Count.ToString();
        }

        

        public void btnIdTransaction_OnClick(object sender, EventArgs args)
        {

            SupplyTrack.BLL.TransferGaldaRioFileBLL BLL = new SupplyTrack.BLL.TransferGaldaRioFileBLL(getLoginInfo());
            lblErrorSend.Text = string.Empty;
            String Estatus = String.Empty;
            SupplyTrack.Objects.TransferGaldaRioFile objTransfer = new SupplyTrack.Objects.TransferGaldaRioFile();
            // Only a trimmed id of exactly 36 characters is handled; any other input returns with
            // no message and no change.
            if (!string.IsNullOrEmpty(txtIDTransaction.Text.Trim()) && txtIDTransaction.Text.Trim().Length == 36)
            {
                string g = txtIDTransaction.Text.Trim();

                objTransfer.IDTransaccion = g;
                // If no record matches the id, a new empty record is used, so UpdateTransfer
                // receives one with only Resultado and Enviado set.
                objTransfer = BLL.Select(objTransfer).Count > 0 ? BLL.Select(objTransfer)[0] : new SupplyTrack.Objects.TransferGaldaRioFile();

                // "OK" marks the record as sent. Any other status text is stored as Resultado and
                // shown, with Enviado false, which makes btnSend_OnClick upload that record again
                // on its next run.
                Estatus = BLL.GetEstatusTransaction(txtIDTransaction.Text.Trim());

                if (Estatus == "OK")
                {
                    objTransfer.Resultado = Estatus;
                    objTransfer.Enviado = true;
                    lblErrorSend.Text = SupplyTrack.Resources.SupplyTrack.Sent;
                }
                else
                {
                    lblErrorSend.Text = Estatus;
                    objTransfer.Resultado = lblErrorSend.Text;
                    objTransfer.Enviado = false;
                }

                BLL.UpdateTransfer(objTransfer);

            }
        } 
      


        /// <summary>
        /// Nuevo registro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void BtnNew_Onclick(Object sender, EventArgs args)
        {
            // Only the inputs are reset; the ViewState IdSchedule keeps its value.
            Clear();
        }

        /// <summary>
        /// Limpiar campos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void btnClear_Onclick(object sender, EventArgs args)
        {
            Clear();
        }


        public void btnSchedule_Onclick(object sender, EventArgs args)
        {
            Schedule objsSchedule = new Schedule();

            objsSchedule = getSchedule();

            BLL.ScheduleBLL objBLL = new BLL.ScheduleBLL(getLoginInfo());
            int idSchedule = 0;

            // With no schedule selected, the insert returns the new id and the filters are saved
            // under it. IdSchedule then remembers the id, so a second click updates this schedule
            // instead of inserting another.
            if (IdSchedule == 0)
            {
                idSchedule = objBLL.InsertSchedule(objsSchedule);
                SaveFilters(idSchedule);
                IdSchedule = idSchedule;

            }
            else
            {
                idSchedule = IdSchedule;
                objsSchedule.IdSchedule = idSchedule;
                // The ViewState id is put on the object before the update, because getSchedule
                // always builds a Schedule without an id.
                objBLL.UpdateSchedule(objsSchedule);
                SaveFilters(idSchedule);
            }
            // The grid is refilled using the saved schedule as the search criteria.
            fillScheduleGrid(objsSchedule);
        }

        public void btnSearch_Onclick(object sender, EventArgs args)
        {
            Schedule objsSchedule = new Schedule();
            SupplyTrack.BLL.ScheduleBLL objBLL = new BLL.ScheduleBLL(getLoginInfo());

            IList<Schedule> lstSchedule = new List<Schedule>();

            // Builds search criteria the same way as getSchedule, but StartDateUTC stays null when
            // no date is chosen and no next execution is computed. Searching therefore needs no
            // start date.
            fqSchedule.setValues();

            objsSchedule.ExecutionHour = Convert.ToInt32(ddlHours.SelectedValue);
            objsSchedule.ExecutionMinute = Convert.ToInt32(ddlMinutes.SelectedValue);
            objsSchedule.ExecutionTimeZoneUTC = ddlTimeZone.SelectedValue;
            objsSchedule.StartDateUTC = dtpStartDate.SelectedValue;
            objsSchedule.EndDateUTC = dtpEndDate.SelectedValue;

            objsSchedule.IdFrecuencyType = fqSchedule.IdFrecuency;
            switch (fqSchedule.IdFrecuency)
            {
                case 1:
                    objsSchedule.EachValue = fqSchedule.Each;
                    objsSchedule.FrecuencyValues = fqSchedule.FrecuencyValues;
                    break;
                case 2:
                    objsSchedule.EachValue = fqSchedule.Each;
                    objsSchedule.FrecuencyValues = fqSchedule.FrecuencyValues;
                    break;
                case 3:
                    objsSchedule.FrecuencyValues = fqSchedule.Each.ToString();
                    objsSchedule.EachValue = fqSchedule.Months;
                    break;
            }


            objsSchedule.StartDateUTC = dtpStartDate.SelectedValue;
            objsSchedule.Active = chkActive.Checked;

            fillScheduleGrid(objsSchedule);
        }
        #endregion

        protected void grdSchedule_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int rowIndex;
            SupplyTrack.BLL.ScheduleBLL objBLL = new SupplyTrack.BLL.ScheduleBLL(getLoginInfo());
            Int32 times;
            switch (e.CommandName)
            {
                case ("select"):
                    times = -1;
                    // CommandArgument is the row index within the current page, which matches
                    // DataKeys, since that holds only the shown rows. DataKeyNames must include
                    // IdSchedule.
                    rowIndex = int.Parse(e.CommandArgument.ToString().Trim());
                    // Setting IdSchedule here makes the next btnSchedule_Onclick an update of this
                    // schedule.
                    IdSchedule = (int)grdSchedule.DataKeys[rowIndex].Values["IdSchedule"];
                    SupplyTrack.Objects.Schedule objSchedule = objBLL.SelectSchedule(IdSchedule);
                    // DropDownList.SelectedValue throws ArgumentOutOfRangeException for a value
                    // not in the list, so stored values must match the list values. For example,
                    // Operacion must be "-1", "1" or "2".
                    this.ddlMinutes.SelectedValue = objSchedule.ExecutionMinute.ToString();
                    this.ddlHours.SelectedValue = objSchedule.ExecutionHour.ToString();
                    this.ddlTimeZone.SelectedValue = objSchedule.ExecutionTimeZoneUTC;
                    this.ddlOperationType.SelectedValue = objSchedule.Operacion;
                    this.ddlStatus.SelectedValue = objSchedule.Estatus;
                    // A nullable Consolidado maps null to "-1", true to "1" and false to "0", the
                    // same codes the radio list and SaveFilters use.
                    this.rblConsolidated.SelectedValue = !objSchedule.Consolidado.HasValue ? "-1" : (objSchedule.Consolidado.Value ? "1" : "0");
                    this.ddlAutorizado.SelectedValue = objSchedule.Autorizacion;
                    this.ddlCerrado.SelectedValue = objSchedule.Cerrado;
                    this.ddlValidacion.SelectedValue = objSchedule.Validacion;
                    this.dtpStartDate.SelectedValue = objSchedule.StartDateUTC;
                    this.dtpEndDate.SelectedValue = objSchedule.EndDateUTC;
                    this.dpPaymentDateI.SelectedValue = objSchedule.PagoI;
                    this.dpPaymentDateF.SelectedValue = objSchedule.PagoF;
                    this.dpCreationDateI.SelectedValue = objSchedule.CreacionI;
                    this.dpCreationDateF.SelectedValue = objSchedule.CreacionF;
                    this.dpStartEntryDate.SelectedValue = objSchedule.EntradaI;
                    this.dpEndEntryDate.SelectedValue = objSchedule.EntradaF;
                    this.txtPatent.Text = objSchedule.PatentNumber;
                    this.txtCustoms.Text = objSchedule.CustomsNumber;
                    this.chkActive.Checked = objSchedule.Active;
                    // Monthly schedules keep a day number in FrecuencyValues, so TryParse yields
                    // it ("15" gives 15). A weekly X list fails to parse and passes 0; the raw
                    // text is passed alongside either way.
                    fqSchedule.getValues(objSchedule.IdFrecuencyType, objSchedule.EachValue, int.TryParse(objSchedule.FrecuencyValues, out times) ? times : 0, objSchedule.FrecuencyValues);
                    break;
            }
        }

        protected void grdSchedule_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            SupplyTrack.Objects.Schedule objSchedule = new SupplyTrack.Objects.Schedule();

            // The grid must be rebound after the page index changes. It is refilled with an empty
            // criteria object, not the last search's criteria.
            grdSchedule.PageIndex = e.NewPageIndex;

            fillScheduleGrid(objSchedule);
        }

    }
}
