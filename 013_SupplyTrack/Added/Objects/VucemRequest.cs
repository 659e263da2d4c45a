// Written for the build: no first-commit file holds VucemRequest; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class VucemRequest
    {
        public string Aduana { get; set; }
        public DateTime FechaFin { get; set; }
        public DateTime FechaInicial { get; set; }
        public int IdVucemRequest { get; set; } = -1;
        public int IdVucemSettings { get; set; } = -1;
        public string Message { get; set; }
        public string Patente { get; set; }
        public int RecordsCount { get; set; }
        public DateTime RequestDateUTC { get; set; }
        public string RFC { get; set; }
        public bool Successful { get; set; }
    }
}
