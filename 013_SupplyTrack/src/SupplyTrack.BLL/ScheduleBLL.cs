/*
 * Runs every pending report schedule: it reads the schedule's stored parameters, builds a
 * pedimento filter from them, uploads a file for each matching pedimento that has no transfer
 * record or an unsent one, and logs each run in a schedule log row. It then works out the next run
 * as wall-clock time in the schedule's time zone and converts it to UTC. The finally block closes
 * the log row, saves the next run, and only then shifts Date parameters back by one period,
 * because that last step reads the saved next run from the database. The rest of the class is thin
 * wrappers over ScheduleDAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Globalization;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase BLL para scheduled Report - Programacion de reportes
    /// </summary>
    public class ScheduleBLL : GenericBLL<Schedule, ScheduleDAL, int,Schedule>
    {
        #region Constructors
        /// <summary>
        /// Passes the caller's login info to the base class; the helper BLLs below are built with
        /// li.
        /// </summary>
        public ScheduleBLL(LoginInfo info) : base(info) { }
        #endregion

        /// <summary>
        /// Envio programado de archivos IEF
        /// </summary>
        public void SendIEFScheduledFiles(TaskControl control)
        {
            #region declarations

            // The helper objects, the log object and the filter templates are created once and
            // reused for every schedule; each iteration overwrites the fields it needs.
            var ScheduleLogBLL         = new ScheduleLogBLL(li);
            ScheduleLog log            = new ScheduleLog();
            var ReportFqType           = new ReportFrecuencyTypeBLL(li);
            ReportFrecuencyType Rft    = new ReportFrecuencyType();
            var ScheduleParametersBLL  = new ScheduleParametersBLL(li);
            IList<ScheduleParameters> Prt = new List<ScheduleParameters>();
            ScheduleParameters prt     = new ScheduleParameters();

            var pedimentoBLL = new PedimentoBLL(li);
            PedimentoFinder filterPedimento = new PedimentoFinder();
            IList<Pedimento> Peds = new List<Pedimento>();

            var transferBLL = new TransferGaldaRioFileBLL(li);
            IList<TransferGaldaRioFile> Archivos = new List<TransferGaldaRioFile>();
            TransferGaldaRioFile archivo = new TransferGaldaRioFile();


            string Patente, Aduana, Estatus, Autorizacion, Cerrado, Validacion, EntradaI, EntradaF, PagoI, PagoF, OperationType,CompanyTax, CreacionI, CreacionF, Consolidated;
            // Empty string is the "not given" value that the IsNullOrEmpty and Equals checks below
            // test for.
            Patente=  Aduana= Estatus= Autorizacion= Cerrado= Validacion= EntradaI= EntradaF= PagoI= PagoF= CreacionI= CreacionF= OperationType = Consolidated = CompanyTax = string.Empty;

            #endregion

            // Which schedules count as pending is decided by the DAL query.
            var records = SelectScheduledPending();

            foreach (var schedule in records)
            {

                try
                {
                    log.IdSchedule = prt.IdSchedule = schedule.IdSchedule;
                    log.StartExecutionDate = DateTime.UtcNow;
                    log.EndExecutionDate = null;
                    log.ExecutionResult = null;

                    // The row is inserted before any work, with no end date or result, so a run
                    // that stops partway still leaves a started entry. The returned id is kept so
                    // the finally block updates this same row.
                    log.IdScheduleLog = ScheduleLogBLL.Insert(log);

                    Prt = ScheduleParametersBLL.Select(prt);

                    // An optional parameter is copied only when a row with exactly that name
                    // exists; if several match, the first one is used.
                    var tmp_Patente = Prt.Where(patente => patente.ParameterName == "Patente").Select(patente => patente.ParameterValue);
                    if (tmp_Patente.Count() > 0) Patente = tmp_Patente.First();

                    var tmp_Aduana = Prt.Where(aduana => aduana.ParameterName == "Aduana").Select(aduana => aduana.ParameterValue);
                    if (tmp_Aduana.Count() > 0) Aduana = tmp_Aduana.First();

                    var tmp_Estatus = Prt.Where(estatus => estatus.ParameterName == "Estatus").Select(estatus => estatus.ParameterValue);
                    if (tmp_Estatus.Count() > 0) Estatus = tmp_Estatus.First();

                    var tmp_Autorizacion = Prt.Where(autorizacion => autorizacion.ParameterName == "Autorizacion").Select(autorizacion => autorizacion.ParameterValue);
                    if (tmp_Autorizacion.Count() > 0) Autorizacion = tmp_Autorizacion.First();

                    var tmp_Cerrado = Prt.Where(cerrado => cerrado.ParameterName == "Cerrado").Select(cerrado => cerrado.ParameterValue);
                    if (tmp_Cerrado.Count() > 0) Cerrado = tmp_Cerrado.First();

                    var tmp_Validacion = Prt.Where(validado => validado.ParameterName == "Validacion").Select(validado => validado.ParameterValue);
                    if (tmp_Validacion.Count() > 0) Validacion = tmp_Validacion.First();

                    var tmp_EntradaI = Prt.Where(entradaI => entradaI.ParameterName == "EntradaI").Select(entradaI => entradaI.ParameterValue);
                    if (tmp_EntradaI.Count() > 0) EntradaI = tmp_EntradaI.First();

                    var tmp_EntradaF = Prt.Where(entradaS => entradaS.ParameterName == "EntradaF").Select(entradaS => entradaS.ParameterValue);
                    if (tmp_EntradaF.Count() > 0) EntradaF = tmp_EntradaF.First();

                    var tmp_PagoI = Prt.Where(pago => pago.ParameterName == "PagoI").Select(pago => pago.ParameterValue);
                    if (tmp_PagoI.Count() > 0) PagoI = tmp_PagoI.First();

                    var tmp_PagoF = Prt.Where(pago => pago.ParameterName == "PagoF").Select(pago => pago.ParameterValue);
                    if (tmp_PagoF.Count() > 0) PagoF = tmp_PagoF.First();

                    var tmp_CreacionI = Prt.Where(creacion => creacion.ParameterName == "CreacionI").Select(creacion => creacion.ParameterValue);
                    if (tmp_CreacionI.Count() > 0) CreacionI = tmp_CreacionI.First();

                    var tmp_CreacionF = Prt.Where(creacion => creacion.ParameterName == "CreacionF").Select(creacion => creacion.ParameterValue);
                    if (tmp_CreacionF.Count() > 0) CreacionF = tmp_CreacionF.First();

                    // Operacion, Consolidado and IdCompany are required: First throws
                    // InvalidOperationException when a name is missing, and the catch then records
                    // the run as failed.
                    var tmp_OperationType = Prt.Where(operacion => operacion.ParameterName == "Operacion").Select(operacion => operacion.ParameterValue);
                    OperationType = tmp_OperationType.First();

                    var tmp_Consolidated = Prt.Where(consolidado => consolidado.ParameterName == "Consolidado").Select(consolidado => consolidado.ParameterValue);
                    Consolidated = tmp_Consolidated.First();

                    var tmp_CompanyTax = Prt.Where(company => company.ParameterName == "IdCompany").Select(company => company.ParameterValue);
                    CompanyTax = tmp_CompanyTax.First();

                    filterPedimento = new PedimentoFinder();
                    pedimentoBLL = new PedimentoBLL(li);

                    filterPedimento.Patente = Patente;
                    // An empty Aduana becomes null so the filter does not restrict by customs
                    // office.
                    filterPedimento.Aduana = string.IsNullOrEmpty(Aduana) ? null : Aduana;

                    // This is a tri-state check: "A" filters authorized, "N" filters unauthorized,
                    // and any other value leaves the fresh filter's default.
                    if (Autorizacion.Equals("A"))
                    {
                        filterPedimento.Autorizado = true;
                    }
                    else if (Autorizacion.Equals("N"))
                    {
                        filterPedimento.Autorizado = false;
                    }

                    // "-1" means any status.
                    if (!Estatus.Equals("-1"))
                    {
                        filterPedimento.Estatus = Estatus;
                    }

                    if (Cerrado.Equals("Y"))
                    {
                        filterPedimento.Cerrado = true;
                    }
                    else if (Cerrado.Equals("N"))
                    {
                        filterPedimento.Cerrado = false;
                    }

                    if (Validacion.Equals("Y"))
                    {
                        filterPedimento.Validated = true;
                    }
                    else if (Validacion.Equals("N"))
                    {
                        filterPedimento.Validated = false;
                    }

                    IFormatProvider culture = CultureInfo.InvariantCulture;
                    // Each date parameter must be eight digits, year then month then day, parsed
                    // with the invariant culture. Any other format throws FormatException, which
                    // the catch handles.
                    if (!string.IsNullOrEmpty(EntradaI)) filterPedimento.FechaEntradaInicial = DateTime.ParseExact(EntradaI, "yyyyMMdd", culture);
                    if (!string.IsNullOrEmpty(EntradaF)) filterPedimento.FechaEntradaFinal = DateTime.ParseExact(EntradaF, "yyyyMMdd", culture);
                    if (!string.IsNullOrEmpty(PagoI)) filterPedimento.FechaPago = DateTime.ParseExact(PagoI, "yyyyMMdd", culture);
                    if (!string.IsNullOrEmpty(PagoF)) filterPedimento.FechaPagoF = DateTime.ParseExact(PagoF, "yyyyMMdd", culture);
                    if (!string.IsNullOrEmpty(CreacionI)) filterPedimento.FechaCreacionI = DateTime.ParseExact(CreacionI, "yyyyMMdd", culture);
                    if (!string.IsNullOrEmpty(CreacionF)) filterPedimento.FechaCreacionF = DateTime.ParseExact(CreacionF, "yyyyMMdd", culture);

                    filterPedimento.OperationType = OperationType;

                    // "1" and "0" pick consolidated or not; any other value clears the filter.
                    if (Consolidated == "1")
                    {
                        filterPedimento.Consolidated = true;
                    }
                    else if (Consolidated == "0")
                    {
                        filterPedimento.Consolidated = false;
                    }
                    else
                    {
                        filterPedimento.Consolidated = null;
                    }

                    // A blank value leaves IdCompania unset; non-numeric text makes
                    // Convert.ToInt32 throw.
                    if (!string.IsNullOrWhiteSpace(CompanyTax))
                    {
                        filterPedimento.IdCompania = Convert.ToInt32(CompanyTax);
                    }

                    // The dispatch entity is read from the WSAgenciaAduanal setting under a
                    // LoginInfo built for the filter's company, not the caller's company.
                    filterPedimento.EntidadDespacho = new SettingsBLL(new LoginInfo { IdCompany = filterPedimento.IdCompania }).SelectColumnValueFromSettinsByColumnNameString("WSAgenciaAduanal").StringResult;

                    Peds = pedimentoBLL.SelectPedimentosToSendInFile(filterPedimento);

                    // A pedimento with no transfer record is uploaded with -1 as the envío id. One
                    // whose first existing record is not marked sent is uploaded again. Already
                    // sent ones are skipped.
                    foreach (Pedimento ped in Peds)
                    {
                        archivo.IdPrepedimento = ped.IdPrepedimento;
                        Archivos = transferBLL.Select(archivo);

                        if (Archivos.Count == 0)
                        {
                            transferBLL.UploadFile(ped.IdPrepedimento, -1, schedule.IdSchedule);
                        }
                        else
                        {
                            if (Archivos[0].Enviado == false)
                            {
                                transferBLL.UploadFile(archivo.IdPrepedimento, archivo.IdEnvio, schedule.IdSchedule);
                            }
                        }
                    }

                   
                    // The frequency name loaded here selects the case in the switch below.
                    Rft = ReportFqType.SelectObjectReportFrecuencyType(schedule.IdFrecuencyType);

                    #region Calculo de ejecución

                    // This value stays only if the frequency name matches none of the three cases.
                    DateTime NextExecutionUTC = DateTime.UtcNow.AddDays(1);
                    DateTime tmp = DateTime.Now.ToLocalTime();

                    // ExecutionTimeZoneUTC must be a system time zone id; an unknown id throws
                    // TimeZoneNotFoundException.
                    TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(schedule.ExecutionTimeZoneUTC);


                    switch (Rft.FrecuencyName)
                    {
                        case "Daily":
                            // Example: EachValue 2 with ExecutionHour 8 and ExecutionMinute 30,
                            // running on the 10th, gives the 12th at 08:30.
                            tmp = tmp.AddDays(schedule.EachValue);
                            NextExecutionUTC = new DateTime(tmp.Year, tmp.Month, tmp.Day, schedule.ExecutionHour, schedule.ExecutionMinute, 0);
                            break;

                        case "Weekly":
                            var ScheduledReportBLL = new ScheduledReportBLL(li);
                            // FrecuencyValues holds comma-separated days; getNext chooses the date
                            // and only its day part is kept.
                            DateTime nextDay = ScheduledReportBLL.getNext(schedule.FrecuencyValues.Split(','), schedule.EachValue);
                            NextExecutionUTC = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, schedule.ExecutionHour, schedule.ExecutionMinute, 0);
                            break;

                        case "Monthly":
                            tmp = tmp.AddMonths(schedule.EachValue);
                            // FrecuencyValues is the day of the month. Example: EachValue 1 and
                            // "15", running in month 3, gives day 15 of month 4 at the set time. A
                            // day past the end of that month makes the DateTime constructor throw.
                            NextExecutionUTC = new DateTime(tmp.Year, tmp.Month, Int32.Parse(schedule.FrecuencyValues), schedule.ExecutionHour, schedule.ExecutionMinute, 0);
                            break;
                    }

                    // The constructed value has Kind Unspecified, so it is read as local time in
                    // timeZone. For instance, 08:30 in a zone at UTC−6 becomes 14:30 UTC.
                    NextExecutionUTC = TimeZoneInfo.ConvertTimeToUtc(NextExecutionUTC, timeZone);
                    schedule.NextExecutionUTC = NextExecutionUTC;
                    // These values are set only on the object here; UpdtNextExecution in the
                    // finally block saves them.
                    schedule.LastExecutionUTC = DateTime.UtcNow;

                    #endregion

                }
                catch (Exception ex)
                {
                    // The id returned by ErrorLog.Insert is appended to the stored message so the
                    // full exception can be found.
                    log.ExecutionResult =  Resources.Errors.AnErrorOccurredWithTheId + ErrorLog.Insert(ex);
                    log.Successful = false;
                    control.Log.AddException(ex);
                }
                finally
                {
                    // This runs after success or failure, so every schedule gets an end time and a
                    // recomputed next run.
                    log.EndExecutionDate = DateTime.UtcNow;
                    ScheduleLogBLL.UpdateScheduleLog(log);
                    // This must come before the next call, because UpdateParametersForNextCall
                    // reads NextExecutionUTC back from the database.
                    UpdtNextExecution(schedule);
                    UpdateParametersForNextCall(schedule.IdSchedule, log.Successful);
                }
                // Cancel is checked only after a schedule is fully processed and logged.
                if (control.Cancel)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A new DAL instance is created for each call.
        /// </summary>
        private void UpdtNextExecution(Schedule objScheduled)
        {
            var dalScheduled = new ScheduleDAL();
            dalScheduled.UpdtNextExecution(objScheduled);
        }

        private IList<Schedule> SelectScheduledPending()
        {
            var dalScheduled = new ScheduleDAL();
            return dalScheduled.SelectScheduledPending();
        }

        #region Schedule maintenance
        /// <summary>
        /// The maintenance methods below each create a DAL and pass the call straight through.
        /// </summary>
        public int InsertSchedule(Schedule objSchedule)
        {
            var dalScheduled = new ScheduleDAL();
            return dalScheduled.InsertSchedule(objSchedule);
        }

        public Schedule SelectSchedule(int IdSchedule)
        {
            var dalScheduled = new ScheduleDAL();
            return dalScheduled.SelectSchedule(IdSchedule);
        }

        public IList<Schedule> SelectAllSchedule(Schedule objSchedule)
        {
            var dalScheduled = new ScheduleDAL();
            return dalScheduled.SelectAllSchedule(objSchedule);
        }

        public void UpdateSchedule(Schedule objSchedule)
        {
            var dalScheduled = new ScheduleDAL();
            dalScheduled.UpdateSchedule(objSchedule);
        }

        /// <summary>
        /// Reloads the schedule, steps its saved next run back by one period to get the date of the
        /// run just made, and on success writes that date into every Date-typed parameter.
        /// </summary>
        public void UpdateParametersForNextCall(int IdSchedule, bool SuccessfulCall)
        {
            var dalScheduled = new ScheduleDAL();
            var objScheduled = new Schedule();
            objScheduled = dalScheduled.SelectSchedule(IdSchedule);

            // The saved value is used, so this depends on UpdtNextExecution having run first.
            DateTime wDate = Convert.ToDateTime(objScheduled.NextExecutionUTC);

            // Ids 1 to 3 are Daily, Weekly and Monthly, per the case comments; any other id leaves
            // wDate as the next run itself.
            switch (objScheduled.IdFrecuencyType)
            {
                case 1://Daily
                    // Example: next run on the 12th with EachValue 2 gives the 10th.
                    wDate = wDate.AddDays(-objScheduled.EachValue);
                    break;
                case 2://Weekly
                    // Weekly steps back whole weeks: EachValue 2 subtracts 14 days.
                    wDate = wDate.AddDays(-(objScheduled.EachValue * 7));
                    break;
                case 3://Monthly
                    wDate = wDate.AddMonths(-objScheduled.EachValue);
                    break;
            }

            var scheduleParametersBLL = new ScheduleParametersBLL(li);
            IList<ScheduleParameters> lstParameters = scheduleParametersBLL.SelectParametersByScheduleId(IdSchedule);
            ScheduleParameters schedParam = new ScheduleParameters();

            foreach (ScheduleParameters item in lstParameters)
            {
                // Each parameter is re-read by its own id before it is updated.
                schedParam = scheduleParametersBLL.Select(item.IdScheduleParameter);
                // Only Date parameters change, and only after a successful run. They use the same
                // yyyyMMdd format that SendIEFScheduledFiles parses.
                if (item.ParameterType == "Date" && SuccessfulCall == true)
                {
                    schedParam.ParameterValue = wDate.ToString("yyyyMMdd");
                }
                // The update is issued for every parameter, including those left unchanged.
                scheduleParametersBLL.UpdtParametersForNextCall(schedParam);
            }
        }
        #endregion
    }
}
