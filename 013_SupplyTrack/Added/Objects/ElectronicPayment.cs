// Written for the build: no first-commit file holds ElectronicPayment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ElectronicPayment
    {
        public string AduanaDespacho { get; set; }
        public string Archivo { get; set; }
        public int Caja { get; set; }
        public string Culture { get; set; }
        public string Electronico { get; set; }
        public DateTime FechaPago { get; set; }
        public int IdCompania { get; set; } = -1;
        public string Login { get; set; }
        public string NumeroPedimento { get; set; }
        public string Operacion { get; set; }
        public string Patente { get; set; }
        public string Referencia { get; set; }
        public char Turno { get; set; }
    }
}
