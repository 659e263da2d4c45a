// Written for the build: no first-commit file holds ConversionesUnidadesMedida; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConversionesUnidadesMedida
    {
        public bool Activo { get; set; }
        public bool CanConvert(int p0, int p1) { throw new NotImplementedException(); }
        public object Convert(int p0, int p1, object p2) { throw new NotImplementedException(); }
        public decimal? Factor { get; set; }
        public int? IdConversion { get; set; }
        public int IdParte { get; set; } = -1;
        public int IdParteProveedor { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public int IdUnidadDestino { get; set; } = -1;
        public int IdUnidadOrigen { get; set; } = -1;
        public bool Modificable { get; set; }
    }
}
