// Written for the build: no first-commit file holds Domicilio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Domicilio
    {
        public string calle { get; set; }
        public string codigoPostal { get; set; }
        public string colonia { get; set; }
        public string entidadFederativa { get; set; }
        public string localidad { get; set; }
        public string municipio { get; set; }
        public string numeroExterior { get; set; }
        public string numeroInterior { get; set; }
        public string pais { get; set; }
    }
}
