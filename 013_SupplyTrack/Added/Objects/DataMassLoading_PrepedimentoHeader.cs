// Written for the build: no first-commit file holds DataMassLoading_PrepedimentoHeader; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_PrepedimentoHeader
    {
        /// <summary>
        /// Every loaded value is a string, including amounts such as ValorAduana, Fletes and
        /// Seguros, the rate TipoCambio, PesoBruto and all the Fecha fields. The class neither
        /// parses nor validates any of them.
        /// </summary>
        public string AduanaSeccion { get; set; }
        /// <summary>
        /// Each field with the Original suffix is a separate string from its plain counterpart, as
        /// with AduanaSeccion and AduanaSeccionOriginal or NumeroPedimento and
        /// NumeroPedimentoOriginal. Assigning one never updates the other.
        /// </summary>
        public string AduanaSeccionOriginal { get; set; }
        public string Bulks { get; set; }
        public string ClaveDocumentoOriginal { get; set; }
        public string ClavePagoElectronico { get; set; }
        public string ClavePedimento { get; set; }
        public string DestinoOrigen { get; set; }
        public string ElectronicAcknowledgePedComplete { get; set; }
        public string Embalajes { get; set; }
        public string FechaOperacionOriginal { get; set; }
        public string FechaOriginalCambioRegimen_Regularizacion { get; set; }
        public string FechaPago { get; set; }
        public string FechaPagoRectificacion { get; set; }
        public string FechaPresentacion { get; set; }
        public string FechaVencimiento { get; set; }
        /// <summary>
        /// This id starts at -1, as does IdProcessingFile further down.
        /// </summary>
        public int IdDataMassLoading_PrepedimentoHeader { get; set; } = -1;
        public string Fletes { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public string Incrementables { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MarcasBultos { get; set; }
        public string MotivoRectificacion { get; set; }
        public string NumeroEntidadDespacho { get; set; }
        public string NumeroPedimento { get; set; }
        public string NumeroPedimentoOriginal { get; set; }
        public string NumeroUbicacionMercancia { get; set; }
        public string NumeroUbicacionPedimento { get; set; }
        public string Observaciones { get; set; }
        public string OtrosIncrementables { get; set; }
        public string Patente { get; set; }
        public string PatenteAduanalOriginal { get; set; }
        public string PesoBruto { get; set; }
        public string Referencia { get; set; }
        public string Regimen { get; set; }
        public string Seguros { get; set; }
        /// <summary>
        /// TipoCambio is text, so its numeric value depends on how a consumer parses it: "17,25" is
        /// 17.25 under a comma-decimal culture but 1725 under the invariant culture.
        /// </summary>
        public string TipoCambio { get; set; }
        public string TipoOperacion { get; set; }
        public string TrackingNumber { get; set; }
        public string TransporteArribo { get; set; }
        public string TransporteEntradaSalida { get; set; }
        public string TransporteSalida { get; set; }
        public string ValorAduana { get; set; }
        public string ValorComercial { get; set; }
        public string ValorDolares { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// FillAll, Internalid, LimitFillAll and StartFillAll are plain ints starting at 0.
        /// </summary>
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
