// Written for the build: no first-commit file holds DataDictionaryFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataDictionaryFinder
    {
        public string ColumnPublicCode { get; set; }
        public int IdDDColumn { get; set; } = -1;
        public int IdDDTable { get; set; } = -1;
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
    }
}
