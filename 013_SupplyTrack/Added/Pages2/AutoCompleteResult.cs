// Written for the build: no first-commit file holds AutoCompleteResult, the item that the pages' autocomplete web
// methods (getRoutes and the like in Pag_Quote, Pag_QuoteMenu, Pag_QuoteLogisticRoute, Pag_Pedimentos) return as JSON:
// the id of the record found and the text shown for it.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AutoCompleteResult
    {
        public int ID { get; set; }
        public string Value { get; set; }
    }
}
