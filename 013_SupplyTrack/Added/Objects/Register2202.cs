// Written for the build: no first-commit file holds Register2202; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register2202
    {
        public string Calle { get; set; }
        public string ClavePlanta { get; set; }
        public string Colonia { get; set; }
        public string CP { get; set; }
        public string EntidadFederativa { get; set; }
        public DateTime FechaFinal { get; set; }
        public DateTime FechaInicio { get; set; }
        public string Movimiento { get; set; }
        public string Municipio { get; set; }
        public string NumExt { get; set; }
        public string NumInt { get; set; }
        public string RFC { get; set; }
        public string TipoDomicilio { get; set; }
    }
}
