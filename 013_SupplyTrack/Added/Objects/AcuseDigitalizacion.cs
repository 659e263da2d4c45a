// Written for the build: no first-commit file holds AcuseDigitalizacion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AcuseDigitalizacion
    {
        public string CadenaOriginal { get; set; }
        public string DocumentName { get; set; }
        public string eDocument { get; set; }
        public DateTime FechaRegistro { get; set; }
        public int IdAcuseDigitalizacion { get; set; } = -1;
        public int IdAttachedFile { get; set; } = -1;
        public string NombreSolicitante { get; set; }
        public string NumeroOperacion { get; set; }
        public string RFCConsulta { get; set; }
        public string RFCSolicitante { get; set; }
        public string SelloDigital { get; set; }
        public string UserModified { get; set; }
        public int VUCEMDocumentCode { get; set; }
    }
}
