// Written for the build: no first-commit file holds TransportAccumulatedDiscriminats; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum TransportAccumulatedDiscriminats
    {
        FreightAnalysis,
        FreightBillingTotal,
        GlobalTransport,
        GlobalTransportType,
        Locations,
        Operations,
        Other,
        TransportLocationFreightExpenses,
        TransportLocationFreightExpensesByCarrier
    }
}
