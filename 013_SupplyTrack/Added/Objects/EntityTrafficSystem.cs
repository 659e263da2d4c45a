// Written for the build: no first-commit file holds EntityTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Location is held only as the ISOCountry, ISOState and ISOCity strings, with no numeric ids
    /// like those Entidad has.
    /// </summary>
    [Serializable]
    public class EntityTrafficSystem
    {
        /// <summary>
        /// Active, AffectsPrice and RelatedEntity are plain bools that read false until set.
        /// </summary>
        public bool Active { get; set; }
        public bool AffectsPrice { get; set; }
        /// <summary>
        /// BusinessOrderType takes the CompanyKind enum from
        /// SupplyTrack.Objects.WSV2.TrafficSystemWS, as Type below takes TypeEntity from the same
        /// namespace. Both therefore carry that namespace's enum values rather than Entidad codes
        /// such as its Tipo char.
        /// </summary>
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.CompanyKind BusinessOrderType { get; set; }
        public string CompanyName { get; set; }
        public string CompanyNumber { get; set; }
        public string ContactName { get; set; }
        public string CorporateNumber { get; set; }
        public string eMail { get; set; }
        public string Fax { get; set; }
        public string ISOCity { get; set; }
        public string ISOCountry { get; set; }
        public string ISOState { get; set; }
        public string PhoneNumber1 { get; set; }
        public string PhoneNumber2 { get; set; }
        public bool RelatedEntity { get; set; }
        public string ShortName { get; set; }
        public string Taxid { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.TypeEntity Type { get; set; }
        public string Url { get; set; }
        public string Urllogo { get; set; }
    }
}
