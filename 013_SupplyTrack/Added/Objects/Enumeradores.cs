// Written for the build: no first-commit file holds Enumeradores; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class Enumeradores
    {
        /// <summary>Catalog domains (Catalogo.IdDominio): 15 is the units of measure (the data-mass loaders filter UMs with IdDominio = 15).</summary>
        public enum EnumDominioCatalogo
        {
            Unidad = 15
        }
    }
}
