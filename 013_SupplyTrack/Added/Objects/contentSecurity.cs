// Written for the build: no first-commit file holds contentSecurity; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    [XmlType(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public class contentSecurity
    {
        public SupplyTrack.Objects.contentUsernameToken UsernameToken { get; set; }
    }
}
