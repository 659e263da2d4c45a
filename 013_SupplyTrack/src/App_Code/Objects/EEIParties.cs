/*
 * Holds one party record tied to an EEI entry, with its identifiers, contact and address details
 * kept as plain get/set properties. A finder subclass adds nothing of its own, so it carries the
 * same defaults when used as search criteria.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace  SupplyTrack.Objects
{
	/// <summary>
	/// The properties do no validation or trimming; whatever is set, including null, is returned
	/// unchanged.
	/// </summary>
	public class EEIParties
	{
        /// <summary>
        /// Both ids start at -1 rather than the int default of 0, so code that builds one of these
        /// sees -1 until an id is assigned.
        /// </summary>
        private int idEEIParties = -1;
        private int idEEI = -1;
        /// <summary>
        /// Every string field starts as string.Empty, so reading a property on a fresh object gives
        /// an empty string rather than null; only an explicit null assignment makes it null.
        /// </summary>
        private string uSPPIID = string.Empty;
        private string uSPPIIDType = string.Empty;
        private string uSPPIName = string.Empty;
        private string partyID = string.Empty;
        private string partyIDType = string.Empty;
        private string partyType = string.Empty;
        private string partyName = string.Empty;
        private string contactIdentification = string.Empty;
        private string toBeSoldEnRouteIndicator = string.Empty;
        private string addressforParty = string.Empty;
        private string contactPhoneNumberforParty = string.Empty;
        private string city = string.Empty;
        private string stateCode = string.Empty;
        private string countryCode = string.Empty;
        private string postalCode = string.Empty;
        /// <summary>
        /// These two fields follow the same empty default as the other strings and are stored
        /// independently of USPPIID and USPPIIDType.
        /// </summary>
        private string uSPPIIRSNumber = string.Empty;
        private string uSPPIIRSIDType = string.Empty;

        /// <summary>
        /// The setter stores any value, including 0 or negative ones; nothing enforces the -1
        /// default after construction.
        /// </summary>
        public int IdEEIParties
        {
            get { return this.idEEIParties; }
            set { this.idEEIParties = value; }
        }

        /// <summary>
        /// Links the party to its EEI record; this class does not check that such a record exists.
        /// </summary>
        public int IdEEI
        {
            get { return this.idEEI; }
            set { this.idEEI = value; }
        }

        public string USPPIID
        {
            get { return this.uSPPIID; }
            set { this.uSPPIID = value; }
        }

        public string USPPIIDType
        {
            get { return this.uSPPIIDType; }
            set { this.uSPPIIDType = value; }
        }

        public string USPPIName
        {
            get { return this.uSPPIName; }
            set { this.uSPPIName = value; }
        }

        public string PartyID
        {
            get { return this.partyID; }
            set { this.partyID = value; }
        }

        public string PartyIDType
        {
            get { return this.partyIDType; }
            set { this.partyIDType = value; }
        }

        public string PartyType
        {
            get { return this.partyType; }
            set { this.partyType = value; }
        }

        public string PartyName
        {
            get { return this.partyName; }
            set { this.partyName = value; }
        }

        public string ContactIdentification
        {
            get { return this.contactIdentification; }
            set { this.contactIdentification = value; }
        }

        /// <summary>
        /// Kept as a string, so any text is accepted; no conversion to a boolean is done here.
        /// </summary>
        public string ToBeSoldEnRouteIndicator
        {
            get { return this.toBeSoldEnRouteIndicator; }
            set { this.toBeSoldEnRouteIndicator = value; }
        }

        public string AddressforParty
        {
            get { return this.addressforParty; }
            set { this.addressforParty = value; }
        }

        public string ContactPhoneNumberforParty
        {
            get { return this.contactPhoneNumberforParty; }
            set { this.contactPhoneNumberforParty = value; }
        }

        public string City
        {
            get { return this.city; }
            set { this.city = value; }
        }

        public string StateCode
        {
            get { return this.stateCode; }
            set { this.stateCode = value; }
        }

        public string CountryCode
        {
            get { return this.countryCode; }
            set { this.countryCode = value; }
        }

        public string PostalCode
        {
            get { return this.postalCode; }
            set { this.postalCode = value; }
        }

        public string USPPIIRSNumber
        {
            get { return this.uSPPIIRSNumber; }
            set { this.uSPPIIRSNumber = value; }
        }

        public string USPPIIRSIDType
        {
            get { return this.uSPPIIRSIDType; }
            set { this.uSPPIIRSIDType = value; }
        }
	}

    /// <summary>
    /// Declares only an empty constructor, so a finder is an EEIParties with the same -1 ids and
    /// empty strings, and fields left untouched keep those values when passed as criteria.
    /// </summary>
    public class EEIPartiesFinder : EEIParties
    {
        public EEIPartiesFinder() { }
    }
}
