/*
 * Carries a set of search values: a start and end date, a flag and two identifiers. Each one is
 * nullable, so any of them can be left unset.
 */
using System;

namespace SupplyTrack.Objects
{
    public class VucemFinder
    {
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFin { get; set; }
        public bool? WithoutOperationDate { get; set; }
        public int? IdVucemRequest { get; set; }
        public int? IdVucemSettings { get; set; }
    }
}
