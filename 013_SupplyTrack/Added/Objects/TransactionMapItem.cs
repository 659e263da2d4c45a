// Written for the build: no first-commit file holds TransactionMapItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionMapItem
    {
        public void AddDrawing(SupplyTrack.Objects.MapDrawingLine p0) { throw new NotImplementedException(); }
        public void AddWarning(object p0) { throw new NotImplementedException(); }
        public string Category { get; set; }
        public int Count { get; set; }
        public List<object> warningdetails { get; set; }
        public string WarningMessage { get; set; }
    }
}
