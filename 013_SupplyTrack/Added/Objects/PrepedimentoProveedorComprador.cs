// Written for the build: no first-commit file holds PrepedimentoProveedorComprador; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PrepedimentoProveedorComprador
    {
        public string Ciudad { get; set; }
        public string CP { get; set; }
        public string Culture { get; set; }
        public string Direccion { get; set; }
        public string Estado { get; set; }
        public string ExtNumber { get; set; }
        public int IdCiudad { get; set; }
        public int IdEstado { get; set; }
        public int IdPais { get; set; }
        public int IdPrepedimento { get; set; }
        public int IdPrepedimentoProveedorComprador { get; set; }
        public string IntNumber { get; set; }
        public string Neighborhood { get; set; }
        public string RazonSocial { get; set; }
        public string TaxId { get; set; }
        public bool Vinculacion { get; set; }
        /// <summary>The link as the popup's grid shows it (SI / NO).</summary>
        public string VinculacionText { get { return Vinculacion ? "SI" : "NO"; } }
    }
}
