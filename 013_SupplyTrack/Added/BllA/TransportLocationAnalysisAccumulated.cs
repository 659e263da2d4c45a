// Written for the build: TransportAccumulatedBLL.SelectTransportLocationAnalysis (src/BLL/TransportAccumulatedBLL.cs) builds
// the transport-location analysis from the rows the DAL returns, as CarrierAnalysisAccumulated (src/App_Code/Objects)
// does for the carrier analysis: each TransportAccumulated row goes to the list its Discriminant names.
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class TransportLocationAnalysisAccumulated
    {
        public TransportLocationAnalysisAccumulated()
        {
            LstFreightExpenses = new List<TransportAccumulated>();
            LstFreightExpensesByCarrier = new List<TransportAccumulated>();
        }

        /// <summary>The analysis from a collection of TransportAccumulated rows.</summary>
        public TransportLocationAnalysisAccumulated(IList collection) : this()
        {
            if (collection == null)
                return;
            foreach (object obj in collection)
            {
                TransportAccumulated aux = obj as TransportAccumulated;
                if (aux == null)
                    continue;
                switch (aux.Discriminant)
                {
                    case TransportAccumulatedDiscriminats.TransportLocationFreightExpenses:
                        LstFreightExpenses.Add(aux);
                        break;
                    case TransportAccumulatedDiscriminats.TransportLocationFreightExpensesByCarrier:
                        LstFreightExpensesByCarrier.Add(aux);
                        break;
                }
            }
        }
    }
}
