// Written for the build: no first-commit file holds Parte; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Parte : Generic
    {
        public string DescParte { get; set; }
        public string DescParteIngles { get; set; }
        public string Description { get; set; }
        public string FraccionMX { get; set; }
        public string FullDescription { get; set; }
        public string Height { get; set; }
        public int IdAnexo { get; set; } = -1;
        public int IdFraccion { get; set; }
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
        public string Descripcion { get; set; }
        public string Fraccion { get; set; }
        public int IdCatalog { get; set; }
        public int IdCompania { get; set; }
        public int IdUMT { get; set; }
        public bool IsMiscelaneousMaterial { get; set; }
        public decimal NetWeight { get; set; }
        public string NumeroParteProveedor { get; set; }
        public char Tipo { get; set; }
        public string UMC { get; set; }
        public bool Vehiculo { get; set; }
        public string TipoP { get; set; }
        public string HTSPlant { get; set; }
        public string HTSDescription { get; set; }
    }
}
