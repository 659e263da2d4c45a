// Written for the build: no first-commit file holds WebServiceExternal; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WebServiceExternal
    {
        public bool CallForResponse { get; set; }
        public string ElementDataName { get; set; }
        public string ElementError { get; set; }
        public int IdWebServiceExternal { get; set; } = -1;
        public string Name { get; set; }
        public IList<SupplyTrack.Objects.WebServiceExternalParameter> Parameters { get; set; } = new List<SupplyTrack.Objects.WebServiceExternalParameter>(); // getGUID reads them when a row has none
        public string RootElement { get; set; }
        public string SoapAction { get; set; }
        public string URL { get; set; }
        public string URLError { get; set; }
        public string URLGetResponse { get; set; }
        public System.Xml.XmlDocument XmlData { get; set; }
        public string XsdPath { get; set; }
        public string XsltDataPath { get; set; }
        public string XsltPath { get; set; }
    }
}
