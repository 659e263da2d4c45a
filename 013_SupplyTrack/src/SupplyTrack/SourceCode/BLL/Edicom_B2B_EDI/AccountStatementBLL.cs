/*
 * Runs the periodic account-statement cutoff. TaskCorteDeCuenta gathers the companies whose
 * settings have a positive CutoffDay and a NextCutoffDay already due, asks the DAL to cut each
 * one, and logs the counts from the first result row. After each logged cut it moves that
 * company's NextCutoffDay forward one month. Settings are read again through SettingsBLL on every
 * objSettings call, so each step works from the stored values. The li login info is handed to
 * every BLL created here.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data;

namespace SupplyTrack.BLL
{
    public class AccountStatementBLL : GenericBLL<AccountStatement, AccountStatementDAL, int, AccountStatement>
    {
        public AccountStatementBLL(LoginInfo li)
            : base(li)
        {
        }
        
        #region AccountStatementHistory

        /// <summary>
        /// TaskCorteDeCuenta
        /// </summary>
        /// <param name="control"></param>
        public void TaskCorteDeCuenta(TaskControl control)
        {
            // An exception from a lookup, a cutoff or a date update ends the whole loop, so the
            // remaining companies are skipped for this run and only the message reaches the task
            // log.
            try
            {
                //Indica si realize al menos un corte para una compañía
                bool executedTask = false;
                // Only companies that are due now come back; each one's settings are read again
                // inside the loop.
                IList<Entidad> CompaniesCut = CompaniesToCut();
                Settings settings;
                AccountStatement objAccountStatement;
                DataSet ResultsDataSet;

                foreach (Entidad Company in CompaniesCut)
                {
                    settings = objSettings(Company.IdEntidad);
                    //creo el objeto para hacer el corte de cuenta
                    
                    objAccountStatement = new AccountStatement();
                    objAccountStatement.IdCompany = Company.IdEntidad;
                    // CompaniesToCut has already required NextCutoffDay to have a value, so
                    // GetValueOrDefault does not fall back to DateTime.MinValue here.
                    objAccountStatement.FechaCorte = settings.NextCutoffDay.GetValueOrDefault();
                    // The name is the company number, a dash, then the cutoff year and a two-digit
                    // month. For company 1001 and a March cutoff, the name ends in the year
                    // followed by 03, so names sort by period.
                    objAccountStatement.StatementName = Company.NumeroEntidad + " - " + settings.NextCutoffDay.GetValueOrDefault().Year.ToString() +
                        (settings.NextCutoffDay.GetValueOrDefault().Month < 10 ? "0" + settings.NextCutoffDay.GetValueOrDefault().Month.ToString() : settings.NextCutoffDay.GetValueOrDefault().Month.ToString());
                    //realizo el corte de cuenta
                    ResultsDataSet = StatementCutoff(objAccountStatement);

                    // Success is judged only by the first table having rows. A null or empty
                    // result leaves the next cutoff date unchanged, so the company is picked up
                    // again on the next run.
                    if (ResultsDataSet != null && ResultsDataSet.Tables != null && ResultsDataSet.Tables[0] != null && ResultsDataSet.Tables[0].Rows.Count > 0)
                    {
                        executedTask = true;

                        // Column 4 of the first row is read as the header count and column 5 as
                        // the exceeded-detail count. A non-numeric or DBNull value, which ToString
                        // turns into empty text, is logged as 0 instead of failing.
                        int totalHeaders = 0;
                        int totalDetails = 0;

                        //numero de headers procesados
                        if (!int.TryParse(ResultsDataSet.Tables[0].Rows[0].ItemArray[4].ToString(), out totalHeaders))
                        {
                            totalHeaders = 0;
                        }

                        //numero de detalles procesados
                        if (!int.TryParse(ResultsDataSet.Tables[0].Rows[0].ItemArray[5].ToString(), out totalDetails))
                        {
                            totalDetails = 0;
                        }

                        string MessageTask = "Cutoff execution succesfully for Company: " + Company.NumeroEntidad + " Invoice Headers: " + totalHeaders.ToString() + " Exceeded Details: " + totalDetails.ToString() ;

                        control.Log.AddMessage(MessageTask);
                        //calculamos el nuevo dia del corte
                        CalculateNextExecutionDate(Company.IdEntidad);
                    }

                }



                // executedTask stays false when no company was due or every cutoff returned no
                // rows, and that case gets this one summary message.
                if (!executedTask)
                {
                    control.Log.AddMessage("There is no company configured for now cut off");
                }


            }
            catch (Exception ex)
            {
                control.Log.AddError(ex.Message);
            }
        }

        /// <summary>
        /// Hands the statement (company, cutoff date and name) to a new AccountStatementDAL and
        /// returns its DataSet untouched. TaskCorteDeCuenta expects the counts in columns 4 and 5
        /// of the first row.
        /// </summary>
        public DataSet StatementCutoff(AccountStatement objParam)
        {
            AccountStatementDAL objLine = new AccountStatementDAL();
            return objLine.StatementCutoff(objParam);
        }
        
        #endregion

        #region Admin



        /// <summary>
        /// Select all companies with cut day to execute
        /// </summary>
        /// <returns></returns>
        private IList<Entidad> CompaniesToCut()
        {
            IList<Entidad> CompaniesToCut = new List<Entidad>();

            // Every company's settings are fetched one by one, so the cost of this scan grows with
            // the number of companies.
            EntidadBLL objEntidadBLL = new EntidadBLL(li);

            IList<Entidad> Companies = objEntidadBLL.SelectAllCompanies();

            Settings settings;

            foreach (Entidad Company in Companies)
            {
                // The check below treats a CutoffDay of zero or less like a missing one, and
                // counts a NextCutoffDay equal to or earlier than DateTime.Now as due.
                settings = objSettings(Company.IdEntidad);

                //si no tiene dia de corte o aun no llega la fecha, se omite la compañia
                if (!settings.CutoffDay.HasValue ||
                    !(settings.CutoffDay > 0) ||
                    !settings.NextCutoffDay.HasValue ||
                    settings.NextCutoffDay > DateTime.Now)
                {
                    continue;
                }
                CompaniesToCut.Add(Company);
            }

            return CompaniesToCut;
        }

        /// <summary>
        /// Clamps the configured day to the length of the month after CurrentDate, rolling December
        /// over to January of the next year. With ConfigDay 31 and a January date, February is
        /// checked and 28 or 29 comes back; ConfigDay 15 is returned as is.
        /// </summary>
        private int ValidateDaysInMonth(int ConfigDay, DateTime CurrentDate)
        {
            if (DateTime.DaysInMonth(CurrentDate.Month == 12 ? CurrentDate.Year + 1 : CurrentDate.Year, CurrentDate.Month == 12 ? 1 : CurrentDate.Month + 1) < ConfigDay)
            {
                return DateTime.DaysInMonth(CurrentDate.Month == 12 ? CurrentDate.Year + 1 : CurrentDate.Year, CurrentDate.Month == 12 ? 1 : CurrentDate.Month + 1);
            }
            else
            {
                return ConfigDay;
            }
        }

        /// <summary>
        /// actualizacion de siguiente dia de corte
        /// </summary>
        /// <param name="IdCompany"></param>
        private void CalculateNextExecutionDate(int IdCompany)
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(li);
            // Settings are read again so the step starts from the stored NextCutoffDay, not from
            // the clock. A run several months late therefore advances one month at a time and
            // stays due on the following runs.
            Settings settings = objSettings(IdCompany);

            //calculamos el mes siguiente
            int nextYear = settings.NextCutoffDay.GetValueOrDefault().Month == 12 ? settings.NextCutoffDay.GetValueOrDefault().Year + 1 : settings.NextCutoffDay.GetValueOrDefault().Year;
            int nextMonth = settings.NextCutoffDay.GetValueOrDefault().Month == 12 ? 1 : settings.NextCutoffDay.GetValueOrDefault().Month + 1;

            // The day is clamped against the month being moved to, and CutoffDay itself never
            // changes. A CutoffDay of 31 lands on the 28th after January, then on the 31st after
            // February, because March is checked next.
            int day = ValidateDaysInMonth(settings.CutoffDay.GetValueOrDefault(), settings.NextCutoffDay.GetValueOrDefault());

            
            // Hour, minute and second of the old cutoff are kept, so the time of day of the cutoff
            // stays fixed.
            DateTime dateFecEstCita = new DateTime(nextYear, nextMonth,  day , settings.NextCutoffDay.GetValueOrDefault().Hour, settings.NextCutoffDay.GetValueOrDefault().Minute, settings.NextCutoffDay.GetValueOrDefault().Second);

            settings.IdCompany = IdCompany;
            settings.NextCutoffDay = dateFecEstCita;

            // The new date is written back through UpdateInvoicesFees together with the rest of
            // the settings just read.
            objSettingsBLL.UpdateInvoicesFees(settings);
        }

        /// <summary>
        /// Loads a company's settings through SettingsBLL.SelectInvoicesFees; the empty Settings
        /// created first is replaced by that result.
        /// </summary>
        private Settings objSettings(int IdCompany)
        {
            Settings resp = new Settings();
            SettingsBLL objBLL = new SettingsBLL(li);
            resp = objBLL.SelectInvoicesFees(IdCompany);
            return resp;
        }


        #endregion Admin
    }
}
