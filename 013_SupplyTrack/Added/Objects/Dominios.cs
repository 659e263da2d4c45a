// Written for the build: no first-commit file holds Dominios; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Dominios
    {
        public string IncoTerms { get; set; }
        public static string Otros { get; set; }
        public static string Pais { get; set; }
        public static string SupplyTrackDomains { get; set; }
        public static string Tipo_de_Empaque { get; set; }
        public static string TipoEntidadTransporte { get; set; }
        public string Um { get; set; }
        public static string Unidad_de_Medida { get; set; }
        public static string WMSSTATUSREC { get; set; }
    }
}
