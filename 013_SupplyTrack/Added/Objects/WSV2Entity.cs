// Written for the build: the entity of the XmlV2 web services (version 2) as EntidadBLL.GetEntityWSV2 fills it.
// No first-commit file holds it; the enumerations are the schema's (Entity Type, CompanyKind).
using System;

namespace SupplyTrack.Objects.WSV2
{
    /// <summary>
    /// A company, customer, supplier, carrier... as the XmlV2 Entity document carries it.
    /// </summary>
    [Serializable]
    public partial class Entity
    {
        public string CompanyNumber { get; set; }
        public string CorporateNumber { get; set; }
        public string CompanyName { get; set; }
        public string ShortName { get; set; }
        /// <summary>The address: one Address, or one line of text.</summary>
        public object[] Items { get; set; }
        public string ISOCountry { get; set; }
        public string ISOState { get; set; }
        public string ISOCity { get; set; }
        public string ZIPCode { get; set; }
        public string PhoneNumber1 { get; set; }
        public string PhoneNumber2 { get; set; }
        public string Fax { get; set; }
        public string Taxid { get; set; }
        public string Url { get; set; }
        public string Urllogo { get; set; }
        public string eMail { get; set; }
        public string ContactName { get; set; }
        public TypeEntity Type { get; set; }
        public CompanyKind BusinessOrderType { get; set; }
        public bool Active { get; set; }
    }

    [Serializable]
    public class Address
    {
        public string Street { get; set; }
        public string Ext_No { get; set; }
        public string Int_No { get; set; }
        public string Neighborhood { get; set; }
    }

    public enum TypeEntity { CUSTOMS_BROKER, WAREHOUSE, SUPPLIER, CUSTOMER, COMPANY, INSURANCE, CARRIER, SUPPLIER_CARRIER }

    public enum CompanyKind { PRODUCER, SERVICES, TRADER, TRADER_PRODUCER }
}
