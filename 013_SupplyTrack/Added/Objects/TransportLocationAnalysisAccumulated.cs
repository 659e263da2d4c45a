// Written for the build: no first-commit file holds TransportLocationAnalysisAccumulated; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class TransportLocationAnalysisAccumulated
    {
        public List<TransportAccumulated> LstFreightExpenses { get; set; }
        public List<TransportAccumulated> LstFreightExpensesByCarrier { get; set; }
    }
}
