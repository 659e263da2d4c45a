// Written for the build: no first-commit file holds Codigos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Codigos
    {
        public bool Activo { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Description { get; set; }
        public int IdCatalogo { get; set; } = -1;
        public int IdDominio { get; set; } = -1;
        public int IdPais { get; set; } = -1;
        public string Name { get; set; }
        public string Nombre { get; set; }
        public bool OfficialAnnex22 { get; set; }
        public string Tipo { get; set; }
    }
}
