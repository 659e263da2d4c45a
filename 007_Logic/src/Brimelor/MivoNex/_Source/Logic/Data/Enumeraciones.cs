/*
 * Holds enumerations shared across the application. Several of them declare aliases that reuse
 * another member's value; such names compare equal and cannot both appear as case labels in one
 * switch.
 */
namespace SupplyTrack.Enums
{
    public enum DischargeOnlineType
    {
        Indistinc = 0,
        Temporal = 1,
        Definitive = 2,
    }

    public enum DischargeScenarioPreset
    {
        None = 0,
        TemporaryImports = 1,
        Present = 2
    }

    public enum AttachmentTypeKey
    {
        Unknown = 0,
        CfdiXml = 1,
        CfdiPdf = 2
    }

    public enum LocationType
    {
        //LocationType: FOR (Fowarder), COM (Commissioner), WDC (Warehouse)
        FOR,
        COM,
        WDC,
        CBW,
        MIX,
        TCL,
        CLI,
        SUP,
        CUS
    }

    public enum MapDrawingType
    {
        NONE, POINT, ICON, LINE, CURVE, ROUTE,
        AERIAL, MARITIME, IMAGE
    }    

    public enum EnumErrorMessage
    {
        INCORRECTO,
        CORRECTO,
        /// <summary>
        /// INCORRECTO and CORRECTO take 0 and 1, so None is 2 and FatalError is 3. EsperarSAT and
        /// Complete both equal None, that is, 2.
        /// </summary>
        None, FatalError, EsperarSAT = None, Complete = None,
    }

    public enum EnumSqlErrors
    {
        Unknow = -9999,
        TimeOutExpired = -2,
        /// <summary>
        /// Both aliases equal -2, so any check against TimeOutExpired also matches SqlServerTimeout
        /// and Timeout.
        /// </summary>
        SqlServerTimeout = TimeOutExpired,
        Timeout = TimeOutExpired,
    }

    public enum EnumPedimentoStatus
    {
        NOTAUTHORIZED,
        AUTHORIZED,
        CREATED,
        INCUSTOMSYSTEM,
        CLOSED,
        VALIDATED,
        LOGERRORS,
        DELETED,
        /// <summary>
        /// The mixed-case members continue numbering after DELETED (7), so Authorized is 8 and does
        /// not equal AUTHORIZED, which is 1.
        /// </summary>
        Authorized, Closed, Created, Delete, Error, FinishedInvoicing, InCustomSystem, InProcess, LogError, NA, OK, Rejected, Valid,
    }


    public enum EnumRemesaClosedEstatus
    {
        OK = 0,
        LogErrors = 1,
        RemesaPendingToSendToCBS = 2,
        NotAvailableRemesaDetails = 3,
        ErrorWhileSendingStatutsToCBS = 4,
        /// <summary>
        /// The implicit members continue after 4, giving 5, 6 and 7, and ConfirmApertura is 8. As a
        /// result SinDetalles equals 7, SinEnviar equals 5 and Cerrado equals 0.
        /// </summary>
        FailedBecauseRemesasPending, UnexpectedError, FailedBecauseNecessaryDetailsForRemesaNotFound,
        ConfirmApertura,
        SinDetalles = FailedBecauseNecessaryDetailsForRemesaNotFound,
        SinEnviar = FailedBecauseRemesasPending,
        Cerrado = OK,
    }


    public enum EnumStatusCOVE
    {
        /// <summary>
        /// The values skip 0 and 4, so default(EnumStatusCOVE) is 0, which matches no named member.
        /// </summary>
        NoRequested=-1,
        Requested_Waiting=1,
        With_eDocument=2,
        With_Error=3,
        NewRequestCOVE=5
    }
}
