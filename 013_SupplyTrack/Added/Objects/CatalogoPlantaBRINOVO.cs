// Written for the build: no first-commit file holds CatalogoPlantaBRINOVO; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatalogoPlantaBRINOVO
    {
        public string CodigoPlantaBRINOVO { get; set; }
        public string Descripcion { get; set; }
    }
}
