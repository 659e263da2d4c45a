// Written for the build: no first-commit file holds CatalogoErrorPECE; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatalogoErrorPECE
    {
        public string ErrorDescription { get; set; }
    }
}
