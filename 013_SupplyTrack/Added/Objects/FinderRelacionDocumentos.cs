// Written for the build: no first-commit file holds FinderRelacionDocumentos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FinderRelacionDocumentos
    {
        public string Culture { get; set; }
        public int IdPrepedimento { get; set; }
        public int IdContainer { get; set; }
    }
}
