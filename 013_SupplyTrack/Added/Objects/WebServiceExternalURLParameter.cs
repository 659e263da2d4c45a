// Written for the build: no first-commit file holds WebServiceExternalURLParameter; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WebServiceExternalURLParameter
    {
        public int IdWebServiceExternal { get; set; } = -1;
        public string ParameterName { get; set; }
        public int ParameterNumber { get; set; }
    }
}
