// Written for the build: what the XML web-service loads (LoadXML/LoadXMLNodo of the BLLs) hand back and pass along.
// No first-commit file holds them; members are the ones their callers use.
using System;
using System.Xml;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The result of loading one XML node: the id of the record written (-1 when none) and the document answered.
    /// </summary>
    [Serializable]
    public partial class ResultObjects
    {
        public int IdObject { get; set; } = -1;
        public XmlDocument XMLDoc { get; set; }
    }

    /// <summary>
    /// Carried through a web-service load: whether a node failed and why.
    /// </summary>
    [Serializable]
    public partial class WSTransferParam
    {
        public bool ErrorFlag { get; set; }
        public string ErrorString { get; set; }
    }
}
