// Written for the build: no first-commit file holds Enumeradores; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Enumeradores
    {
        public static string EnumDominioCatalogo { get; set; }
        public string Unidad { get; set; }
    }
}
