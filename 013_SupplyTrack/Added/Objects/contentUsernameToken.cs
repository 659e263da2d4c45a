// Written for the build: no first-commit file holds contentUsernameToken; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    [XmlType(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public class contentUsernameToken
    {
        public string Password { get; set; }
        public string Username { get; set; }
    }
}
