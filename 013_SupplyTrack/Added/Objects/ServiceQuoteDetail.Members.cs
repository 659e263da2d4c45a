// Written for the build: the members of ServiceQuoteDetail that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ServiceQuoteDetail
    {
        public string ChargeType { get; set; }
        public string Destination { get; set; }
        public string Equipment { get; set; }
        public string LogisticRoute { get; set; }
        public string MeasureType { get; set; }
        public string Origin { get; set; }
        public string Proveedor { get; set; }
        public string QuoteNumber { get; set; }
        public string Service { get; set; }
        public bool Selected { get; set; }
    }
}
