// Written for the build: no first-commit file holds Register601; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one Register601 record as settable properties with no logic; every member is a
    /// string except FechaApertura.
    /// </summary>
    [Serializable]
    public class Register601
    {
        public string Aduana { get; set; }
        public string ClavePedimento { get; set; }
        public string CurpAgenteAduanal { get; set; }
        public string CurpImportadorExportador { get; set; }
        public string CVEPaisDestino { get; set; }
        public string Destino { get; set; }
        /// <summary>
        /// FechaApertura is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null, and a check for a missing date has to compare against that value.
        /// </summary>
        public DateTime FechaApertura { get; set; }
        public string FirmaApertura { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string PlantaOrigen { get; set; }
        public string RFCAgenteAduanal { get; set; }
        public string RFCImportadorExportador { get; set; }
        public string TipoOperacion { get; set; }
    }
}
