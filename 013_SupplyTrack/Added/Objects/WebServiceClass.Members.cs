// Written for the build: the members of WebServiceClass that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class WebServiceClass
    {
        public static object IntegerStringValidation(string p0) { throw new NotImplementedException(); }
    }
}
