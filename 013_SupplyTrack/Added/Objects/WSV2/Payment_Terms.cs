// Written for the build: no first-commit file holds Payment_Terms; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Payment_Terms
    {
        [System.Xml.Serialization.XmlElement("Payment_Term")]
        public Payment_Term[] Payment_Term { get; set; }
    }
}
