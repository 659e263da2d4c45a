// Written for the build: no first-commit file holds PartsXSupplier; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Most Id members default to -1. The exceptions: IdCurrency, IdMethodOfValuation and IdUMC are
    /// nullable ints that start null; IdCatalogoCOP and IdRegion start at 0; and IdPlanner,
    /// idProgramManager and IdPurchaser are strings.
    /// </summary>
    [Serializable]
    public class PartsXSupplier
    {
        public bool ApplyFactorOnlyToThisPartAndSupplier { get; set; }
        public string BuyerLogin { get; set; }
        public string BuyerUserName { get; set; }
        /// <summary>
        /// CertificateStartDate and CertificateEndDate are plain DateTime values that default to
        /// DateTime.MinValue, while CustomBrokerExpiration and ExpirationCarrier are nullable and
        /// start null.
        /// </summary>
        public DateTime CertificateEndDate { get; set; }
        public DateTime CertificateStartDate { get; set; }
        public string CompanyNumber { get; set; }
        public string CompanyPartNumber { get; set; }
        /// <summary>
        /// Cost is a decimal but UnitPrice is a string, so using UnitPrice in arithmetic means
        /// parsing it first.
        /// </summary>
        public decimal Cost { get; set; }
        public string CUM { get; set; }
        public string Currency { get; set; }
        public DateTime? CustomBrokerExpiration { get; set; }
        public int DaysNotification { get; set; }
        public decimal DedicatedTime { get; set; }
        public string Description { get; set; }
        public DateTime? ExpirationCarrier { get; set; }
        /// <summary>
        /// Factor, Height, Length, Weight, Width and PesoBruto are floats, which hold about seven
        /// significant digits, so a value such as 123456.789 is not kept exactly. Putting one of
        /// them into a decimal member such as Tolerance takes an explicit cast.
        /// </summary>
        public float Factor { get; set; }
        public decimal HandlingTime { get; set; }
        public float Height { get; set; }
        public string HTSSupplier { get; set; }
        public int IdCarrier { get; set; } = -1;
        public int IdCertificationStatus { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        public int? IdCurrency { get; set; }
        public int IdCustomBroker { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int? IdMethodOfValuation { get; set; }
        public int IdParte { get; set; } = -1;
        public int IdParteProveedor { get; set; } = -1;
        public string IdPlanner { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public string idProgramManager { get; set; }
        public int IdProveedor { get; set; } = -1;
        public string IdPurchaser { get; set; }
        public int IdSpecialProgram { get; set; } = -1;
        public int? IdUMC { get; set; }
        public float Length { get; set; }
        public string MethodOfValuation { get; set; }
        public string NumeroParteProveedor { get; set; }
        /// <summary>
        /// Origin and TipoEntidad are chars that start as the null character '\0' on a new
        /// instance.
        /// </summary>
        public char Origin { get; set; }
        /// <summary>
        /// Pais is a plain int that starts at 0, separate from IdCountry, which starts at -1.
        /// </summary>
        public int Pais { get; set; }
        /// <summary>
        /// Peso is a nullable int, unlike the float PesoBruto.
        /// </summary>
        public int? Peso { get; set; }
        public float PesoBruto { get; set; }
        public string PlannerLogin { get; set; }
        public string PlannerUserName { get; set; }
        public decimal Porcentaje { get; set; }
        public string Rev { get; set; }
        public string SOLMERENCode { get; set; }
        public string Status { get; set; }
        public string SupplierData { get; set; }
        public string SupplierNumber { get; set; }
        public string SupplierPartNumber { get; set; }
        public string Tipo { get; set; }
        public char TipoEntidad { get; set; }
        public decimal Tolerance { get; set; }
        public decimal ToleranceMaxMin { get; set; }
        public decimal TransitTime { get; set; }
        public int TransportType { get; set; }
        public string UnitPrice { get; set; }
        public float Weight { get; set; }
        public float Width { get; set; }
        public string Condition { get; set; }
        public int IdCatalogoCOP { get; set; }
        public int IdRegion { get; set; }
        public decimal MeasurementFactor { get; set; }
        /// <summary>
        /// RequiereAutorizacion and ApplyFactorOnlyToThisPartAndSupplier are the class's only
        /// bools, and both start false.
        /// </summary>
        public bool RequiereAutorizacion { get; set; }
        public string Seller { get; set; }
        public decimal TotalLeadTime { get; set; }
    }
}
