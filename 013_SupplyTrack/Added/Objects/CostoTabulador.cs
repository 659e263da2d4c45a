// Written for the build: no first-commit file holds CostoTabulador; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CostoTabulador
    {
        public decimal Costo { get; set; }
        public int Id { get; set; } = -1;
        public int IdAnexo { get; set; } = -1;
        public int IdServicio { get; set; } = -1;
        public int IdTabulador { get; set; } = -1;
        public string LstIdsNotToDelete { get; set; }
        public decimal De { get; set; }
        public decimal Distancia { get; set; }
        public decimal Hasta { get; set; }
    }
}
