// Written for the build: no first-commit file holds MVDatosAcuse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVDatosAcuse
    {
        public string cadenaOriginal { get; set; }
        public string Coves { get; set; }
        public string eDocument { get; set; }
        public DateTime fechaYHoraRecepcion { get; set; }
        public int IdNManifestacionValor { get; set; } = -1;
        public string nombreORazonSocialImportador { get; set; }
        public string nombreORazonSocialSolicitante { get; set; }
        public string Operacion { get; set; }
        public string rfcImportador { get; set; }
        public string rfcSolicitante { get; set; }
        public string selloDigitalSolicitante { get; set; }
        public string selloDigitalVentanilla { get; set; }
    }
}
