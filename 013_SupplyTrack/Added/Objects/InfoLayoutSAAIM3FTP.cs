// Written for the build: no first-commit file holds InfoLayoutSAAIM3FTP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds string and decimal fields. The nine decimal amounts each start at 0 and the two Id
    /// properties at -1, so an amount that was never filled reads as zero rather than as missing.
    /// </summary>
    [Serializable]
    public class InfoLayoutSAAIM3FTP
    {
        public decimal AcarreosManiobras { get; set; }
        public string Aduana { get; set; }
        public decimal AnticipoMN { get; set; }
        public decimal AnticipoUSD { get; set; }
        public string CuentaGastos { get; set; }
        public decimal ErogacionesExtranjero { get; set; }
        public string FacturaFletesNac { get; set; }
        public decimal GastosComprobados { get; set; }
        public decimal HonorariosAgenteAduanal { get; set; }
        public int IdInfoLayoutSAAIM3 { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public decimal IVAHonorarios { get; set; }
        public decimal MontoFletesNac { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public string ProveedorCentralizado { get; set; }
        /// <summary>
        /// Total is stored as given. Nothing in this class adds up the other amounts, so it keeps
        /// whatever a caller sets, even if that differs from their sum.
        /// </summary>
        public decimal Total { get; set; }
    }
}
