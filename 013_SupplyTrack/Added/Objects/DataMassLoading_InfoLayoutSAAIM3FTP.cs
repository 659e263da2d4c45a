// Written for the build: no first-commit file holds DataMassLoading_InfoLayoutSAAIM3FTP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_InfoLayoutSAAIM3FTP
    {
        /// <summary>
        /// Acarreos, AnticipoMN, AnticipoUSD, HonorariosAgenteAduanal, IVAHonorarios,
        /// MontoFletesNac and Total are all strings, so the class keeps the values as given and
        /// does no arithmetic. Total is not computed from the other fields.
        /// </summary>
        public string Acarreos { get; set; }
        public string Aduana { get; set; }
        public string AnticipoMN { get; set; }
        public string AnticipoUSD { get; set; }
        public string CuentaGastos { get; set; }
        public string ErogacionesExtranjero { get; set; }
        public string FacturaFletesNac { get; set; }
        public string GastosComprobados { get; set; }
        public string HonorariosAgenteAduanal { get; set; }
        /// <summary>
        /// Both ids default to -1; FillAll, Internalid, LimitFillAll and StartFillAll further down
        /// default to 0.
        /// </summary>
        public int IdDataMassLoading_InfoLayoutSAAIM3FTP { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// False until set; LogMessage and Status sit beside it as on the other DataMassLoading
        /// rows.
        /// </summary>
        public bool IsValid { get; set; }
        public string IVAHonorarios { get; set; }
        public string LogMessage { get; set; }
        public string MontoFletesNac { get; set; }
        public string Patente { get; set; }
        public string Pedimento { get; set; }
        public string ProveedorCentralizado { get; set; }
        public string Total { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
