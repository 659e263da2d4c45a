// Written for the build: no first-commit file holds EmailTemplateMLD; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EmailTemplateMLD
    {
        public object[,] Replacements { get; set; }
        public string Text { get; set; }
    }
}
