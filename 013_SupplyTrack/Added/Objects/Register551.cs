// Written for the build: no first-commit file holds Register551; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one Register551 record as settable properties with no logic; amounts and quantities
    /// such as ValorAduana, ValorUSD and CantidadUMC are decimals, while ValorAgregado is text kept
    /// beside the decimal ValorAgregadoDLS.
    /// </summary>
    [Serializable]
    public class Register551
    {
        public string Aduana { get; set; }
        public string Brand { get; set; }
        public decimal CantidadUMC { get; set; }
        public decimal CantidadUMT { get; set; }
        public string CodigoProducto { get; set; }
        public string Descripcion { get; set; }
        public string EntidadFederativaComprador { get; set; }
        public string EntidadFederativaDestino { get; set; }
        public string EntidadFederativaOrigen { get; set; }
        public string EntidadFederativaVendedor { get; set; }
        public string Fraccion { get; set; }
        /// <summary>
        /// IdPartida starts at -1, so a new object reads -1 until a caller assigns it, while
        /// NumeroPartida is separate text that is not derived from it.
        /// </summary>
        public int IdPartida { get; set; } = -1;
        public string MetodoValoracion { get; set; }
        public string Model { get; set; }
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string PaisOrigenDestino { get; set; }
        public string PaisVendedorComprador { get; set; }
        public decimal PrecioUnitario { get; set; }
        public string Subdivision { get; set; }
        /// <summary>
        /// UMC and UMT are separate strings, each paired by name with CantidadUMC and CantidadUMT,
        /// and nothing here converts one quantity into the other.
        /// </summary>
        public string UMC { get; set; }
        public string UMT { get; set; }
        public decimal ValorAduana { get; set; }
        public string ValorAgregado { get; set; }
        public decimal ValorAgregadoDLS { get; set; }
        public decimal ValorComercial { get; set; }
        public decimal ValorUSD { get; set; }
        public string Vinculacion { get; set; }
    }
}
