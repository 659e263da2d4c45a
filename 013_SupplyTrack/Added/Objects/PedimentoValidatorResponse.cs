// Written for the build: no first-commit file holds PedimentoValidatorResponse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds a validator's findings split by kind into seven typed error lists plus SinError. Every
    /// list starts null, so a reader must check for null before counting or looping over one.
    /// </summary>
    [Serializable]
    public class PedimentoValidatorResponse
    {
        public List<SupplyTrack.Objects.ErroresCentrales> ErroresCentrales { get; set; }
        public List<SupplyTrack.Objects.ErroresDeArchivo> ErroresDeArchivo { get; set; }
        public List<SupplyTrack.Objects.ErroresDeCampo> ErroresDeCampo { get; set; }
        public List<SupplyTrack.Objects.ErroresDeCatalogo> ErroresDeCatalogo { get; set; }
        public List<SupplyTrack.Objects.ErroresDeImpuestos> ErroresDeImpuestos { get; set; }
        public List<SupplyTrack.Objects.ErroresDeLinea> ErroresDeLinea { get; set; }
        public List<SupplyTrack.Objects.ErroresLegales> ErroresLegales { get; set; }
        /// <summary>
        /// Plain strings, unlike the seven error-typed lists above.
        /// </summary>
        public List<string> SinError { get; set; }
    }
}
