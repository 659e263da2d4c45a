// Written for the build: no first-commit file holds FacturasLiteWS; an invoice of the autocompletes (Documents.asmx
// GetListInvoicePurchaseSales), read as the other autocompletes' items are (ObjectWS: ID, Value).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturasLiteWS : ObjectWS
    {
    }
}
