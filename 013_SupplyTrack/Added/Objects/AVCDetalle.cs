// Written for the build: no first-commit file holds AVCDetalle; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AVCDetalle
    {
        public char Action { get; set; }
        public int Consecutivo { get; set; }
        public string EDocument { get; set; }
        public int IdAVC { get; set; } = -1;
        public int IdAVCDetail { get; set; } = -1;
        public int IdTypePedimentoAVC { get; set; } = -1;
        public string Llave { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string NumPedimento { get; set; }
        public string Patente { get; set; }
        public int Plazo { get; set; }
        public string RFC { get; set; }
        public int IdPedimento { get; set; }
    }
}
