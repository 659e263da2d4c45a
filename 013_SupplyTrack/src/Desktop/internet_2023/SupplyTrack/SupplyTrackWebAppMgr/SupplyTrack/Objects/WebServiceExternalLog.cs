/*
 * Records one WebServiceExternalLog entry: two ids, four XmlDocument slots each paired with a
 * nullable date, and a guid string. The Str-prefixed properties build their text from the matching
 * XmlDocument on every read rather than from a stored string. Because of that, they reflect any
 * later change made to those documents. Everything else starts null or 0 until it is set.
 */
using System;
using System.Xml;

namespace SupplyTrack.Objects
{
    public class WebServiceExternalLog
    {
        protected int idWebServiceExternalLog;
        protected int idWebServiceExternal;
        /// <summary>
        /// The four documents start null, so callers must check them before using members such as
        /// DocumentElement.
        /// </summary>
        protected XmlDocument xmlSent = null;
        protected XmlDocument xmlResponse = null;
        protected XmlDocument xmlError = null;
        protected XmlDocument xmlCallResponse = null;
        /// <summary>
        /// dateSent has no initializer, but as a DateTime? it still starts null like the other
        /// three dates.
        /// </summary>
        protected DateTime? dateSent;
        protected DateTime? dateResponse = null;
        protected DateTime? dateError = null;
        protected DateTime? dateCallResponse = null;
        protected string strXMLSent = null;
        protected string strXMLResponse = null;
        protected string strXMLError = null;
        protected string strXMLCallResponse = null;
        protected string guid = null;

        public int IdWebServiceExternalLog { get { return this.idWebServiceExternalLog; } set { this.idWebServiceExternalLog = value; } }
        public int IdWebServiceExternal { get { return this.idWebServiceExternal; } set { this.idWebServiceExternal = value; } }
        public XmlDocument XMLSent { get { return this.xmlSent; } set { this.xmlSent = value; } }
        public XmlDocument XMLResponse { get { return this.xmlResponse; } set { this.xmlResponse = value; } }
        public XmlDocument XMLError { get { return this.xmlError; } set { this.xmlError = value; } }
        public XmlDocument XMLCallResponse { get { return this.xmlCallResponse; } set { this.xmlCallResponse = value; } }
        public DateTime? DateSent { get { return this.dateSent; } set { this.dateSent = value; } }
        public DateTime? DateResponse { get { return this.dateResponse; } set { this.dateResponse = value; } }
        public DateTime? DateError { get { return this.dateError; } set { this.dateError = value; } }
        public DateTime? DateCallResponse { get { return this.dateCallResponse; } set { this.dateCallResponse = value; } }
        /// <summary>
        /// Each read serializes the whole document through OuterXml, so every call builds a new
        /// string; while the document is null the property reads null.
        /// </summary>
        public string StrXMLSent { get { return this.xmlSent != null ? this.xmlSent.OuterXml : null; } set { this.strXMLSent = value; } }
        public string StrXMLResponse { get { return this.xmlResponse != null ? this.xmlResponse.OuterXml : null; } set { this.strXMLResponse = value; } }
        public string StrXMLError { get { return this.xmlError != null ? this.xmlError.OuterXml : null; } set { this.strXMLError = value; } }
        public string StrXMLCallResponse { get { return this.xmlCallResponse != null ? this.xmlCallResponse.OuterXml : null; } set { this.strXMLCallResponse = value; } }
        /// <summary>
        /// GUID starts null and is stored as given, with no format check.
        /// </summary>
        public string GUID { get { return this.guid; } set { this.guid = value; } }
    }
}
