// Written for the build: an entity of GT_ENTIDADES (company, customer, supplier, location...), with the members its
// callers and maps use. No first-commit file holds it.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Entidad
    {
        [KeyProperty] public int IdEntidad { get; set; }
        public int IdEntidadP { get; set; }
        public string NumeroEntidad { get; set; }
        public char Tipo { get; set; }
        public string RazonSocial { get; set; }
        public string NombreCorto { get; set; }
        public string RFC { get; set; }
        public string Culture { get; set; }
    }
}
