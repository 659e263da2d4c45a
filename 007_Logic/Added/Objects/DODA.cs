// Written for the build: the DODA (electronic customs clearance notice) with its history, and the external API
// settings, parameters and log, with the members 007's DALs and 013's callers use.
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializable lets instances go through the runtime's binary serialization, and every
    /// property of this class is an auto-property of a primitive, string, DateTime or nullable
    /// type.
    /// </summary>
    [Serializable]
    public class DODA
    {
        /// <summary>
        /// KeyProperty with no argument sets IsPrimaryKey to true, so IdDoda is the property that
        /// identifies the row.
        /// </summary>
        [KeyProperty] public int IdDoda { get; set; }
        /// <summary>
        /// Nullable, so a DODA may have no original DODA to point to.
        /// </summary>
        public int? IdOriginalDODA { get; set; }
        public int IdCompany { get; set; }
        public string IdCompanies { get; set; }
        public string IntegrationNumber { get; set; }
        public string TransactionNumber { get; set; }
        public bool ManualTransactionNumber { get; set; }
        public int IdRFCFirma { get; set; }
        public string TransporteID { get; set; }
        public string CAAT { get; set; }
        public string FastID { get; set; }
        public string DespachoAduanero { get; set; }
        public string NumeroGafeteUnico { get; set; }
        public int OperationType { get; set; }
        public bool IsDODA { get; set; }
        public bool Sent { get; set; }
        /// <summary>
        /// Starts as true, so a new DODA is active until a caller clears it.
        /// </summary>
        public bool Active { get; set; } = true;
        public bool Modified { get; set; }
        /// <summary>
        /// IdStatusML is a required int while IdStatusSAT and IdLastErrorMessageSAT are nullable,
        /// so those two stay null until a value is assigned.
        /// </summary>
        public int IdStatusML { get; set; }
        public int? IdStatusSAT { get; set; }
        public int? IdLastErrorMessageSAT { get; set; }
        public int IdPatent { get; set; }
        public int IdCustoms { get; set; }
        public int IdSection { get; set; }
        public int? IdCarrier { get; set; }
        public int? IdTransportType { get; set; }
        public int? IdAduana { get; set; }
        public string NumeroPedimento { get; set; }
        public string LoginModulacion { get; set; }
        public string CreatedBy { get; set; }
        public string UserDeletedIN { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaModulacion { get; set; }
        /// <summary>
        /// CreatedDateML is not nullable, so an unset one reads as DateTime.MinValue, while the
        /// other dates of the row read as null when unset.
        /// </summary>
        public DateTime CreatedDateML { get; set; }
        public DateTime? ModifiedDateML { get; set; }
        public DateTime? ReceptionDateSAT { get; set; }
        public DateTime? ModifiedDateSAT { get; set; }
        public DateTime? DeletedDateSAT { get; set; }
        public string CertificateSAT { get; set; }
        public string SealSAT { get; set; }
        public string CadenaOriginalSAT { get; set; }
        public string CadenaOriginalML { get; set; }
        public string NoSerieML { get; set; }
        public string FirmadoML { get; set; }
        public string sFiltroBusqueda { get; set; }
        public string culture { get; set; }
    }

    /// <summary>
    /// One change record of a DODA, whose IdDoda holds the IdDoda key of the DODA it belongs to.
    /// </summary>
    [Serializable]
    public class DODAHistory
    {
        [KeyProperty] public int IdDODAHistory { get; set; }
        public int IdDoda { get; set; }
        public DateTime Date { get; set; }
        public string TransactionNumber { get; set; }
        public string NumeroIntegracion { get; set; }
        public string CAAT { get; set; }
        public string IdTransporte { get; set; }
        public string FastID { get; set; }
        public int TipoOperacion { get; set; }
    }

    /// <summary>
    /// A line of a history record, tied to it through IdDODAHistory and to a DODA detail through
    /// IdDODADetail.
    /// </summary>
    [Serializable]
    public class DODAHistoryDetail
    {
        [KeyProperty] public int IdDODAHistoryDetail { get; set; }
        public int IdDODAHistory { get; set; }
        public int IdDODADetail { get; set; }
        /// <summary>The pedimento (document) of the detail and its amounts in dollars, difference and cash (GetImporteDolares*).</summary>
        public string Documento { get; set; }
        /// <summary>
        /// The amounts are decimal, which keeps the cents exact.
        /// </summary>
        public decimal ImporteDifDolares { get; set; }
        public decimal ImporteEfectivoDolares { get; set; }
    }

    /// <summary>An outside API the application calls (address, credentials and how to send).</summary>
    [Serializable]
    public class ExternalAPI
    {
        /// <summary>
        /// KeyProperty with no argument, as in DODA, makes this the primary key that
        /// ExternalAPIParameter.IdExternalAPI and ExternalAPILog.IdExternalAPI point back to.
        /// </summary>
        [KeyProperty] public int IdExternalAPI { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public int HTTPMethod { get; set; } // RestSharp.Method
        public string Username { get; set; }
        public string Password { get; set; }
        public int TimeOut { get; set; }
        public bool AlwaysMultipartFormData { get; set; }
        public Brimelor.Shared.Enums.DocumentGeneralType DocType { get; set; }
        public int? IdDocumentReference { get; set; } // null: a call made for no document (the ANAM token)
        public string Data { get; set; }
    }

    [Serializable]
    public class ExternalAPIParameter
    {
        /// <summary>
        /// Each parameter row names its API by IdExternalAPI, so one API can have any number of
        /// parameters.
        /// </summary>
        [KeyProperty] public int IdExternalAPIParameter { get; set; }
        public int IdExternalAPI { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Nullable, unlike the row's other ints, so a parameter may carry no type.
        /// </summary>
        public int? ParameterType { get; set; } // RestSharp.ParameterType
    }

    /// <summary>
    /// One request and its response, marked GenerateLogAction(false) like ErrorLog, LogAction, Task
    /// and TickLog.
    /// </summary>
    [Serializable]
    [GenerateLogAction(false)]
    public class ExternalAPILog
    {
        [KeyProperty] public int IdExternalAPILog { get; set; }
        public int IdExternalAPI { get; set; }
        /// <summary>
        /// The URL is kept on the log row itself, so the address sent stays recorded next to the
        /// API's id.
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// DateSent and DateResponse are both nullable, so either one can be null on its own.
        /// </summary>
        public DateTime? DateSent { get; set; }
        public string HeadersSent { get; set; }
        public string ParametersSent { get; set; }
        public string DataSent { get; set; }
        public DateTime? DateResponse { get; set; }
        public string DataResponse { get; set; }
        public string ContentTypeResponse { get; set; }
        /// <summary>
        /// The numeric status code and its description are held apart, and the code is nullable, so
        /// a row can lack one.
        /// </summary>
        public int? HttpStatusCodeResponse { get; set; }
        public string HttpStatusCodeResponseDes { get; set; }
        public int? ResponseStatus { get; set; } // RestSharp.ResponseStatus
        public string ErrorMessage { get; set; }
    }
}
