// Written for the build: objects of the lower layer that 007's DALs and BLLs (and 013) use, with the members their
// callers name. Plain classes with properties, in the style of the first-commit Objects.
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;

namespace SupplyTrack.Objects
{
    /// <summary>Marks the properties that identify a row (the primary key, or a key shown in the action log).</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class KeyPropertyAttribute : Attribute
    {
        public KeyPropertyAttribute() : this(true) { }
        public KeyPropertyAttribute(bool isPrimaryKey) { IsPrimaryKey = isPrimaryKey; }
        public bool IsPrimaryKey { get; private set; }
    }

    [Serializable]
    public class User
    {
        [KeyProperty] public string Login { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string RSUser { get; set; }
        public string RSTypo { get; set; }
        public string UserGroup { get; set; }
        public string GroupName { get; set; }   // the profile's name (Pop_SearchUsers' grid column)
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public int IdCompany { get; set; }
        public int IdGroup { get; set; }
        public string NotificationLanguage { get; set; }
        public string IdiomaNotificacion { get; set; }
        public string PaswordHash { get; set; }
        public string Salt { get; set; }
        public DateTime? PasswordDate { get; set; }
        public bool Active { get; set; } = true;

        /// <summary>The ids of the objects (pages and rights) the user may access, as LoginInfo.Rights holds them.</summary>
        public string[] GetRights()
        {
            return LoginInfo.accesosUsuario(Login).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>Parameters of the procedure that applies (inserts or updates) a user.</summary>
    public class UserParams
    {
        public string Action { get; set; }
        public string Login { get; set; }
        public string UserName { get; set; }
        public bool Active { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string IdiomaNotificacion { get; set; }
        public string NumeroEmpleado { get; set; }
        public string PasswordHash { get; set; }
    }

    [GenerateLogAction(false)]
    public class ErrorLog
    {
        [KeyProperty] public int IdErrorLog { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;
        public string Login { get; set; }
        public string Message { get; set; }
        public string TargetSite { get; set; }
        public string StackTrace { get; set; }
        public string URL { get; set; }

        /// <summary>Records the exception for the current user; returns the id of the ErrorLog row.</summary>
        public static int Insert(Exception exception)
        {
            return Insert(exception, null);
        }

        public static int Insert(Exception exception, string customMessage)
        {
            return new ErrorLogBLL(LoginInfo.CurrentLoginInfo).InsertErrorLog(exception, customMessage);
        }

        /// <summary>Records a message (an event of the application, a tick's report) for the current user.</summary>
        public static int Insert(string message)
        {
            return new ErrorLogBLL(LoginInfo.CurrentLoginInfo).InsertLog(message);
        }
    }

    public class ErrorLogFinder
    {
        public string Login { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    [GenerateLogAction(false)]
    public class LogAction
    {
        [KeyProperty] public int IdLogAction { get; set; }
        public string Login { get; set; }
        public int Id_action { get; set; }
        public DateTime Action_date { get; set; }
        public string Ip { get; set; }
        public int Id_form { get; set; }
        public string Description { get; set; }
        public int? IdDocument { get; set; }
    }

    public class LogActionFinder
    {
        public string Login { get; set; }
        public int? Id_form { get; set; }
    }

    /// <summary>A page of the application, as the action log names it.</summary>
    public class WebForm
    {
        public int IdWebForm { get; set; }
        public string WebFormName { get; set; }
    }

    public class WebFormFinder
    {
        public string WebFormName { get; set; }
    }

    public class NotificationsCopyFinder
    {
        public string Login { get; set; }
        public int IdCompany { get; set; }
    }

    public class EntidadFinder
    {
        public int IdEntidad { get; set; }
        public bool WMSReception { get; set; }
        public bool YMSPendingForWMS { get; set; }
        public int? Transaction { get; set; }
        public int IdEntidadP { get; set; }
        public int IdCompania { get; set; }
        public string NumeroEntidad { get; set; }
        public string NumeroEntidadH { get; set; }
        public string NumeroUbicacion { get; set; }
        public char Tipo { get; set; }
        public string TipoEntidad { get; set; }
        public string Type { get; set; }
        public string Login { get; set; }
        public string RFC { get; set; }
        public string CURP { get; set; }
        public string RazonSocial { get; set; }
        public string NombreCorto { get; set; }
        public string Dir1 { get; set; }
        public string Culture { get; set; }
        public int Activo { get; set; }
        public int IdPais { get; set; }
        public int IdCurrency { get; set; }
        public int IdPackingList { get; set; }
        public int IdDestinationLocation { get; set; }
        public int IdCargoRelease { get; set; } = -1;      // -1: none (EntidadDAL.Select tests -1)
        public int IdPartModel { get; set; } = -1;
        public int IdWWithdrawal { get; set; } = -1;       // -1: none (ProveedorDAL and ClienteDAL.Select test -1)
        public bool PendingForWMS { get; set; }
    }

    /// <summary>A value (or list of ids) exchanged with the web services.</summary>
    [Serializable]
    public class ObjectWS
    {
        public int ID { get; set; }
        public string Value { get; set; }
        public string sID { get; set; }
        public int? idFilter { get; set; }
        /// <summary>The named filter values of a query sent as JSON (e.g. IdPatente, IdAduanaDespacho, IdCompany).</summary>
        public Dictionary<string, object> KeysValues { get; set; }
    }

    public class PedimentoType
    {
        [KeyProperty] public int IdPedimentoType { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int OperationType { get; set; }
        public string Culture { get; set; }
    }

    public class CatErrorMessages
    {
        [KeyProperty] public int IdCatErrorMessages { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Culture { get; set; }
    }

    public class StatusDODA
    {
        [KeyProperty] public int IdStatusDODA { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool ML { get; set; }
        public bool Active { get; set; }
        public string Culture { get; set; }
    }

    public class CertificationStatus
    {
        [KeyProperty] public int IdCertificationStatus { get; set; }
        public string Description { get; set; }
        public string Culture { get; set; }
    }

    /// <summary>A customs broker authorization of a pre-pedimento (patent and broker).</summary>
    public class Authorizations
    {
        [KeyProperty] public int IdAutorizacion { get; set; }
        public int IdPrepedimento { get; set; }
        public int IdPatente { get; set; }
        public int IdAgenteAduanal { get; set; }
        public bool? IsDefault { get; set; }
        public string Culture { get; set; }
        /// <summary>The bank account of the pre-pedimento and its bank (rows of SelectCuentaBancariaByIdPedimento).</summary>
        public int IdCuenta { get; set; }
        public string Banco { get; set; }
    }

    /// <summary>A scheduled task that the tick runs (its schedule, limits and last run).</summary>
    [GenerateLogAction(false)]
    public class Task
    {
        [KeyProperty] public int IdTask { get; set; }
        public string TaskCode { get; set; }
        public string TaskData { get; set; }
        public bool Active { get; set; }
        public DateTime? NextExecutionDateUTC { get; set; }
        public DateTime? LastExecutionDateUTC { get; set; }
        public DateTime? LastTickDateUTC { get; set; }
        public DateTime? BusyStartDateUTC { get; set; }
        public decimal? MaxBusyMinutes { get; set; }
        public int? MaxErrors { get; set; }
        public int CountErrors { get; set; }
        public decimal? AdditionAmount { get; set; }
        public string AdditionUnit { get; set; }
        public string HoursRangeUTC { get; set; }
        public int RecoverySeconds { get; set; }
        public string StatusText { get; set; }
        public char StatusSemaphore { get; set; }
        public string LastExecutionError { get; set; }
        public string LastExecutionMessage { get; set; }
        public decimal? SecondsPerBusyAvg { get; set; }
        public decimal? SecondsPerTickAvg { get; set; }
    }

    public class TaskFinder
    {
        public int? IdTask { get; set; }
        public bool? Active { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    /// <summary>One tick of the scheduler.</summary>
    [GenerateLogAction(false)]
    public class TickLog
    {
        public int IdTickLog { get; set; }
        public DateTime TickDateUTC { get; set; }
        public string Message { get; set; }
    }
}
