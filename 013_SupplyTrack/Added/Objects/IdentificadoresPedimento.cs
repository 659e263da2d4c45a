// Written for the build: no first-commit file holds IdentificadoresPedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class IdentificadoresPedimento
    {
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        public string Identificador { get; set; }
        public int IdIdentificador { get; set; } = -1;
        public int IdIdentificadoresXPedimento { get; set; } = -1;
        public int? IdPartida { get; set; }
        public int IdPrepedimento { get; set; } = -1;
        public char Origen { get; set; }
        public string Descripcion { get; set; }
    }
}
