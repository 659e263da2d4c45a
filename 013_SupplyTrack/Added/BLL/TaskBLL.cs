// Written for the build: the scheduled tasks' logic (no first-commit file holds it). Tick, called by /Servicios/Tick.ashx
// every 30 s (Global's AutoTick) and by TickAPI, runs each active task that is due and not busy; Execute runs one task
// by its TaskCode. Callers: Tick.ashx, TickAPI, Pag_TaskExecute, Pag_TaskSearch/Edit, ConsumptionOrderBatchCases.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Brimelor.Shared.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class TaskBLL : GenericBLL<Task, TaskDAL, Int32, TaskFinder>
    {
        public TaskBLL(LoginInfo info) : base(info) { }

        /// <summary>The user the tasks run for (TickAPI sets it from its request).</summary>
        public string Login { get { return login; } set { login = value; } }

        private TaskDAL Dal { get { return new TaskDAL() { Map = mapper }; } }

        public IList<TaskLog> SelectTaskLogs(int idTask, DateTime? startDate, DateTime? endDate)
        {
            return Dal.SelectTaskLogs(idTask, startDate, endDate);
        }

        /// <summary>Runs every active task that is due: returns what each run gave.</summary>
        public ResultMessages Tick()
        {
            ResultMessages result = new ResultMessages();
            DateTime now = DateTime.UtcNow;
            TaskDAL dal = Dal;
            TickLog tickLog = new TickLog() { TickDateUTC = now, Message = "Tick" };
            tickLog.IdTickLog = dal.InsertTickLog(tickLog);

            int ran = 0;
            foreach (Task task in dal.Select(new TaskFinder() { Active = true }))
            {
                if (!IsDue(task, now))
                    continue;
                ResultMessages taskResult = Run(task);
                result.AddMessage("Task " + task.IdTask + " (" + task.TaskCode + "): " + (taskResult.HasErrors ? "error" : "done"));
                result.Add(taskResult);
                ran++;
            }

            tickLog.Message = "Tick: " + ran + " task(s) run";
            dal.UpdateTickLog(tickLog);
            return result;
        }

        /// <summary>Due: its next run time has come, within its hours (UTC), and it isn't running (or ran past its limit).</summary>
        private static bool IsDue(Task task, DateTime now)
        {
            if (task.NextExecutionDateUTC == null || task.NextExecutionDateUTC > now)
                return false;
            if (task.BusyStartDateUTC != null
                && (task.MaxBusyMinutes == null || task.BusyStartDateUTC.Value.AddMinutes((double)task.MaxBusyMinutes.Value) > now))
                return false;
            if (task.MaxErrors != null && task.MaxErrors > 0 && task.CountErrors >= task.MaxErrors)
                return false;
            if (!string.IsNullOrWhiteSpace(task.HoursRangeUTC))
            {
                // "from-to" in hours, e.g. "6-22"; a range that passes midnight ("22-6") is allowed
                string[] hours = task.HoursRangeUTC.Split('-');
                int from = int.Parse(hours[0].Trim()), to = int.Parse(hours[1].Trim());
                bool inside = from <= to ? now.Hour >= from && now.Hour < to : now.Hour >= from || now.Hour < to;
                if (!inside)
                    return false;
            }
            return true;
        }

        /// <summary>Takes the task, runs it, logs the run and schedules the next one.</summary>
        private ResultMessages Run(Task task)
        {
            TaskDAL dal = Dal;
            DateTime start = DateTime.UtcNow;
            task.BusyStartDateUTC = start;
            task.LastTickDateUTC = start;
            task.StatusText = "Running";
            task.StatusSemaphore = 'Y';
            dal.UpdateTaskStart(task);

            TaskLog log = new TaskLog() { IdTask = task.IdTask, ExecutionDateUTC = start };
            log.IdTaskLog = dal.InsertTaskLog(log);

            Stopwatch watch = Stopwatch.StartNew();
            ResultMessages result = Execute(task);
            watch.Stop();

            DateTime end = DateTime.UtcNow;
            bool failed = result.HasErrors;
            task.BusyStartDateUTC = null;
            task.LastExecutionDateUTC = end;
            task.CountErrors = failed ? task.CountErrors + 1 : 0;
            task.NextExecutionDateUTC = failed && task.RecoverySeconds > 0 ? end.AddSeconds(task.RecoverySeconds) : NextDate(task, end);
            task.LastExecutionMessage = result.ToString();
            task.LastExecutionError = failed ? result.ToSimpleList(Environment.NewLine, ResultType.Error) : null;
            task.StatusText = failed ? "Error" : "Done";
            task.StatusSemaphore = failed ? 'R' : 'G';
            decimal seconds = (decimal)watch.Elapsed.TotalSeconds;
            task.SecondsPerBusyAvg = task.SecondsPerBusyAvg == null ? seconds : (task.SecondsPerBusyAvg + seconds) / 2;
            dal.UpdateTaskFinish(task);

            log.EndDateUTC = end;
            log.ResultMessage = task.LastExecutionMessage;
            log.Error = failed;
            dal.UpdateTaskLog(log);
            return result;
        }

        /// <summary>The next run: the last one plus AdditionAmount of AdditionUnit (MONTH, DAY, HOUR, MIN, SEC).</summary>
        private static DateTime NextDate(Task task, DateTime from)
        {
            decimal amount = task.AdditionAmount > 0 ? task.AdditionAmount.Value : 1;
            switch ((task.AdditionUnit ?? "MIN").Trim().ToUpperInvariant())
            {
                case "MONTH": return from.AddMonths((int)amount);
                case "DAY": return from.AddDays((double)amount);
                case "HOUR": return from.AddHours((double)amount);
                case "SEC": return from.AddSeconds((double)amount);
                default: return from.AddMinutes((double)amount);
            }
        }

        /// <summary>
        /// Runs one task by its TaskCode. Heartbeat: tells that the scheduler runs. MilestoneProgrammed: makes the programmed
        /// milestones whose time has come (MilestoneConfigProgramBLL.TickMilestoneProgrammed, TimerEngine's
        /// Tick_MilestoneProgrammed). GenerateConsumption: makes the consumption orders of the actual BOMs pending them
        /// (MaterialStructureActualBLL.GenerateConsumptions). The first commit's scheduled tasks run under their method's name:
        /// each BLL made with the runner's login and called with a TaskControl over the task, its Log the run's result.
        /// An unknown code is an error of the run (the task's errors count until MaxErrors). The events a task raises with
        /// nobody signed in (the tick) take the user TickAPI names, else the one the task's data names, and that user's company.
        /// </summary>
        public ResultMessages Execute(Task task)
        {
            ResultMessages result = new ResultMessages();
            try
            {
                string user = !string.IsNullOrEmpty(Login) ? Login : task.TaskData;
                User runner = string.IsNullOrEmpty(user) ? null : new UserBLL(li).Select(user);
                LoginInfo.TaskLogin = new LoginInfo { Login = user, IdCompany = runner != null ? runner.IdCompany : li.IdCompany };
                switch (task.TaskCode)
                {
                    case "Heartbeat":
                        result.AddMessage("Heartbeat " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " UTC");
                        break;
                    case "MilestoneProgrammed":
                        // for the user TickAPI names, else the one the task's data names (the milestones' responsible and
                        // the sender of their notifications)
                        new MilestoneConfigProgramBLL(new LoginInfo { Login = user, IdCompany = li.IdCompany }).TickMilestoneProgrammed();
                        result.AddMessage("Milestones programmed checked");
                        break;
                    case "GenerateConsumption":
                        // the consumptions of the actual BOMs that still lack them (those the company's settings leave to this
                        // batch: Settings.GenerateConsumption), each tried at most the company's MaxAttemptCountGenerateConsumption
                        // times (Pag_CompanySettings' default 10); what each gave, as ConsumptionOrderBatchCases reads the runs
                        Settings settings = new SettingsBLL(li).SelectCompany(li.IdCompany);
                        int attempts = settings != null && settings.MaxAttemptCountGenerateConsumption > 0 ? settings.MaxAttemptCountGenerateConsumption : 10;
                        MaterialStructureActualBLL bom = new MaterialStructureActualBLL(li);
                        List<string> messages = new List<string>();
                        IList<MaterialStructureActual> pending = bom.SelectBOMPendingCreateConsumption(attempts);
                        bool generated = bom.GenerateConsumptions(pending, messages, 'B');
                        messages.ForEach(m => result.Add(generated ? ResultType.Information : ResultType.Warning, m));
                        if (generated && pending.Count > 0)
                            result.AddMessage(Resources.SupplyTrack.ConsumptionOrdersGeneratedSuccessfully);
                        break;
                    case "SendScheduledReports":
                        TaskControl reportsControl = new TaskControl(task);
                        new ScheduledReportBLL(li).SendScheduledReports(reportsControl);
                        result.Add(reportsControl.Log);
                        break;
                    case "SendNotification8Rule":
                        TaskControl rule8Control = new TaskControl(task);
                        new FraccionAutorizadaBLL(li).SendNotification8Rule(rule8Control);
                        result.Add(rule8Control.Log);
                        break;
                    case "TaskCorteDeCuenta":
                        TaskControl cutoffControl = new TaskControl(task);
                        new AccountStatementBLL(li).TaskCorteDeCuenta(cutoffControl);
                        result.Add(cutoffControl.Log);
                        break;
                    case "CheckTransaction":
                        TaskControl nadControl = new TaskControl(task);
                        new TransferGaldaRioFileBLL(li).CheckTransaction(nadControl);
                        result.Add(nadControl.Log);
                        break;
                    case "TaskUpdateUMTFromTarifa":
                        TaskControl umtControl = new TaskControl(task);
                        new ParteUMTBLL(li).TaskUpdateUMTFromTarifa(umtControl);
                        result.Add(umtControl.Log);
                        break;
                    case "TaskTokenByRFC":
                        TaskControl tokenControl = new TaskControl(task);
                        new TokenByRFCBLL(li).TaskTokenByRFC(tokenControl);
                        result.Add(tokenControl.Log);
                        break;
                    case "TaskVucemListarPedimentos":
                        TaskControl listarControl = new TaskControl(task);
                        new VucemBLL(li).TaskVucemListarPedimentos(listarControl);
                        result.Add(listarControl.Log);
                        break;
                    case "TaskVucemPedimentoCompleto":
                        TaskControl completoControl = new TaskControl(task);
                        new VucemBLL(li).TaskVucemPedimentoCompleto(completoControl);
                        result.Add(completoControl.Log);
                        break;
                    case "TaskConsultarStatusPedimento":
                        TaskControl statusControl = new TaskControl(task);
                        new VucemBLL(li).TaskConsultarStatusPedimento(statusControl);
                        result.Add(statusControl.Log);
                        break;
                    case "TaskConsultaTipoCambio":
                        TaskControl rateControl = new TaskControl(task);
                        new TipoCambioMisavoBLL(li).TaskConsultaTipoCambio(rateControl);
                        result.Add(rateControl.Log);
                        break;
                    case "UpdateCurrencyFactorMISAVO":
                        TaskControl factorControl = new TaskControl(task);
                        new FactorMonedaMisavoBLL(li).UpdateCurrencyFactorMISAVO(factorControl);
                        result.Add(factorControl.Log);
                        break;
                    case "TaskConsultaFraccionesEDICOMEX":
                        TaskControl edicomexControl = new TaskControl(task);
                        new FraccionBLL(li).TaskConsultaFraccionesEDICOMEX(edicomexControl);
                        result.Add(edicomexControl.Log);
                        break;
                    case "TaskActualizarFracciones":
                        TaskControl tariffControl = new TaskControl(task);
                        new FraccionBLL(li).TaskActualizarFracciones(tariffControl);
                        result.Add(tariffControl.Log);
                        break;
                    case "TaskSendFilesToCustomsBroker":
                        TaskControl sendFilesControl = new TaskControl(task);
                        new RecordKeepingTransferenceBLL(li).TaskSendFilesToCustomsBroker(sendFilesControl);
                        result.Add(sendFilesControl.Log);
                        break;
                    case "TaskUpdateSendToCustomsBroker":
                        TaskControl sentFilesControl = new TaskControl(task);
                        new RecordKeepingTransferenceBLL(li).TaskUpdateSendToCustomsBroker(sentFilesControl);
                        result.Add(sentFilesControl.Log);
                        break;
                    case "TickMilestoneReminders":
                        new MilestoneConfirmationBLL(li).TickMilestoneReminders();
                        result.AddMessage("Milestone reminders checked");
                        break;
                    case "TickCheckPendignReleaseEventsToConfirm":
                        TaskControl releaseEventsControl = new TaskControl(task);
                        new ReleaseDetailBLL(li).TickCheckPendignReleaseEventsToConfirm(releaseEventsControl);
                        result.Add(releaseEventsControl.Log);
                        break;
                    case "SendIEFScheduledFiles":
                        TaskControl iefControl = new TaskControl(task);
                        new ScheduleBLL(li).SendIEFScheduledFiles(iefControl);
                        result.Add(iefControl.Log);
                        break;
                    case "TaskSAAIM3FTP":
                        TaskControl saaiM3Control = new TaskControl(task);
                        new InfoLayoutSAAIM3FTPBLL(li).TaskSAAIM3FTP(saaiM3Control);
                        result.Add(saaiM3Control.Log);
                        break;
                    case "TaskAutomaticDischarges":
                        TaskControl dischargesControl = new TaskControl(task);
                        new FacturaVentaBLL(li).TaskAutomaticDischarges(dischargesControl);
                        result.Add(dischargesControl.Log);
                        break;
                    case "TaskPartsFeed":
                        TaskControl partsFeedControl = new TaskControl(task);
                        new PartsFeedBLL().TaskPartsFeed(partsFeedControl);
                        result.Add(partsFeedControl.Log);
                        break;
                    default:
                        result.AddError("Unknown task code '" + task.TaskCode + "'");
                        break;
                }
            }
            catch (Exception ex)
            {
                result.AddException(ex);
                ErrorLog.Insert(ex);
            }
            finally
            {
                LoginInfo.TaskLogin = null;
            }
            return result;
        }
    }
}
