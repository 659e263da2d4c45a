// Written for the build: no first-commit file holds Emisor; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Emisor
    {
        public string apellidoMaterno { get; set; }
        public string apellidoPaterno { get; set; }
        public SupplyTrack.Objects.Domicilio domicilio { get; set; }
        public string identificacion { get; set; }
        public string nombre { get; set; }
        public int tipoIdentificador { get; set; }
    }
}
