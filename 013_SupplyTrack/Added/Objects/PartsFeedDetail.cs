// Written for the build: no first-commit file holds PartsFeedDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// IdPartsFeed defaults to -1 here, while PartsFeed.IdPartsFeed has no initializer and starts
    /// at 0. A new detail and a new feed therefore do not carry the same Id until one of them is
    /// set.
    /// </summary>
    [Serializable]
    public class PartsFeedDetail
    {
        /// <summary>
        /// ADD and CVD are bool flags, each beside a string, ADDCase or CVDCase, that stays null
        /// until it is set.
        /// </summary>
        public bool ADD { get; set; }
        public string ADDCase { get; set; }
        /// <summary>
        /// The CDN, MX and US HS classifications each come as three separate string members
        /// numbered 1 to 3, and all nine are null on a new detail.
        /// </summary>
        public string CDNHSClassification1 { get; set; }
        public string CDNHSClassification2 { get; set; }
        public string CDNHSClassification3 { get; set; }
        public string CountryOfOrigin { get; set; }
        public bool CVD { get; set; }
        public string CVDCase { get; set; }
        public string ECCN { get; set; }
        public string ExternalSupplierNumber { get; set; }
        public string FTA { get; set; }
        public string FTACountry { get; set; }
        public string FTAEligibility { get; set; }
        /// <summary>
        /// FTAStartDate and FTAEndDate are nullable, while UpdatedDate is a plain DateTime that
        /// defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? FTAEndDate { get; set; }
        public bool FTANotApplicable { get; set; }
        public DateTime? FTAStartDate { get; set; }
        public int IdPartsFeed { get; set; } = -1;
        public int IdPartsFeedDetail { get; set; } = -1;
        /// <summary>
        /// IsValid starts false, so a detail reads as not valid until something sets it; LogMessage
        /// is the string kept next to it.
        /// </summary>
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MXHSClassification1 { get; set; }
        public string MXHSClassification2 { get; set; }
        public string MXHSClassification3 { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// The seven OGA flags are independent bools, and OGANotes is the one string among them.
        /// </summary>
        public bool OGADOT { get; set; }
        public bool OGAEPA { get; set; }
        public bool OGAFCC { get; set; }
        public bool OGAFDA { get; set; }
        public bool OGAFWS { get; set; }
        public string OGANotes { get; set; }
        public bool OGAPGA { get; set; }
        public bool OGAUSDA { get; set; }
        public string ProductDescription { get; set; }
        public string ProductNumber { get; set; }
        public string RequestNumber { get; set; }
        public string ScheduleB { get; set; }
        public string SolvetroSupplierNumber { get; set; }
        public string Status { get; set; }
        public string SupplierAddressLine1 { get; set; }
        public string SupplierAddressLine2 { get; set; }
        public string SupplierBusinessName { get; set; }
        public string SupplierCity { get; set; }
        public string SupplierCountry { get; set; }
        public string SupplierStateProvince { get; set; }
        public string SupplierTaxId { get; set; }
        public string SupplierZipPostalCode { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string USHTSClassification1 { get; set; }
        public string USHTSClassification2 { get; set; }
        public string USHTSClassification3 { get; set; }
    }
}
