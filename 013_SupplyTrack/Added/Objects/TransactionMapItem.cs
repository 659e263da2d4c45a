// Written for the build: no first-commit file holds TransactionMapItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionMapItem
    {
        public List<MapDrawing> Drawings { get; set; }
        public void AddDrawing(SupplyTrack.Objects.MapDrawing drawing) { (Drawings ?? (Drawings = new List<MapDrawing>())).Add(drawing); }
        public void AddWarning(string detail) { (warningdetails ?? (warningdetails = new List<string>())).Add(detail); }
        public string Category { get; set; }
        public int Count { get; set; }
        public List<string> warningdetails { get; set; }
        public string WarningMessage { get; set; }
    }
}
