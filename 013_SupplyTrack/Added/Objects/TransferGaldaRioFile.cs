// Written for the build: no first-commit file holds TransferGaldaRioFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransferGaldaRioFile
    {
        public bool? Enviado { get; set; }
        public DateTime Fecha { get; set; }
        public int IdEnvio { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int? IdSchedule { get; set; }
        public string IDTransaccion { get; set; }
        public int Intentos { get; set; }
        public string Resultado { get; set; }
    }
}
