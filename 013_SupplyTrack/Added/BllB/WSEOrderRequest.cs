// Written for the build: the cross-dock order request CargoReleaseBLL sends to the e-order web service
// (SupplyTrack.Objects.WSEOrderRequest, serialized by XMLObject.XML). No first-commit file holds it; the members are the
// fields CargoReleaseBLL fills, under the element names of the service.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSEOrderRequest
{
    /// <summary>A cross-dock order: its number, date, shipper, incoterm, currency, parties and lines.</summary>
    [Serializable]
    public class CrossDockOrderRequest
    {
        public string orderNumber { get; set; }
        public string orderDate { get; set; }
        public string shipperId { get; set; }
        public string incotermCode { get; set; }
        public string currency { get; set; }
        public List<parties> parties { get; set; } = new List<parties>();
        public List<lineRequest> lineRequest { get; set; } = new List<lineRequest>();
    }

    /// <summary>A party of the order (the entity of a destination).</summary>
    [Serializable]
    public class parties
    {
        public string partyId { get; set; }
        public string name { get; set; }
    }

    /// <summary>A line of the order: the part, quantity shipped and its prices.</summary>
    [Serializable]
    public class lineRequest
    {
        public string lineNumber { get; set; }
        public string origOrderNo { get; set; }
        public string originalLineNumber { get; set; }
        public string partId { get; set; }
        public string quantity { get; set; }
        public string price { get; set; }
        public string lineTotal { get; set; }
        public string customsPrice { get; set; }
    }
}
