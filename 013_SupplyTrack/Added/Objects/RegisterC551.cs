// Written for the build: no first-commit file holds RegisterC551; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one RegisterC551 record as settable properties with no logic; the numeric members
    /// are decimals that default to 0, while CVEMoneda, OmitirDTA, SecTemp and TipoArancel are
    /// text.
    /// </summary>
    [Serializable]
    public class RegisterC551
    {
        public string Aduana { get; set; }
        public string CVEMoneda { get; set; }
        public decimal FactorArancelAzucar { get; set; }
        public decimal ImporteMonedaOriginal { get; set; }
        public string NumeroPartida { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        /// <summary>
        /// OmitirDTA is a string, not a bool, so whatever text a caller assigns is kept as it is.
        /// </summary>
        public string OmitirDTA { get; set; }
        public decimal PesoKgArancel { get; set; }
        public string SecTemp { get; set; }
        public decimal TasaIGI { get; set; }
        public decimal TasaPreferencial { get; set; }
        public string TipoArancel { get; set; }
        public decimal ValorMercancia { get; set; }
    }
}
