// Written for the build: no first-commit file holds Parte; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Parte
    {
        public string DescParte { get; set; }
        public string DescParteIngles { get; set; }
        public string Description { get; set; }
        public string FraccionMX { get; set; }
        public string FullDescription { get; set; }
        public string Height { get; set; }
        public int IdAnexo { get; set; } = -1;
        public int? IdFraccion { get; set; }
        public int IdGroup { get; set; } = -1;
        public int IdPais { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdTipoMaterial { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public decimal Length { get; set; }
        public string NumeroCompania { get; set; }
        public string NumeroParteCompania { get; set; }
        public string NumeroProveedor { get; set; }
        public int Peso { get; set; }
        public string ServiceNumber { get; set; }
        public string UMP { get; set; }
        public string Width { get; set; }
    }
}
