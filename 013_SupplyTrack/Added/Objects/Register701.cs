// Written for the build: no first-commit file holds Register701; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one Register701 record as settable properties with no logic; every member is a
    /// string, so even FechaPago, FechaOperacionOriginal, PagoEfectivo and PagoNoEfectivo are kept
    /// exactly as assigned, unparsed and unchecked.
    /// </summary>
    [Serializable]
    public class Register701
    {
        public string Adjudicable { get; set; }
        public string Aduana { get; set; }
        public string AduanaSeccionOriginal { get; set; }
        public string Autorizacion { get; set; }
        public string ClaveDocumentoOriginal { get; set; }
        public string ClavePedimento { get; set; }
        public string FechaOperacionOriginal { get; set; }
        public string FechaPago { get; set; }
        public string MotivoRectificacion { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        /// <summary>
        /// NumeroPedimentoOriginal and PatenteAduanalOriginal are independent of NumeroPedimento
        /// and NumeroPatente; nothing here copies one into the other.
        /// </summary>
        public string NumeroPedimentoOriginal { get; set; }
        public string PagoEfectivo { get; set; }
        public string PagoNoEfectivo { get; set; }
        public string PatenteAduanalOriginal { get; set; }
    }
}
