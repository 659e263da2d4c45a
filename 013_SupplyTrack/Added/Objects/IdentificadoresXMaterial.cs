// Written for the build: no first-commit file holds IdentificadoresXMaterial; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class IdentificadoresXMaterial
    {
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        public string Culture { get; set; }
        public int? IdClavePedimento { get; set; } = -1;
        public int IdIdentificador { get; set; } = -1;
        public int IdIdentificadorXMaterial { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public char Origin { get; set; }
        public string TipoOperacion { get; set; }
        public string Descripcion { get; set; }
        public string Identificador { get; set; }
    }
}
