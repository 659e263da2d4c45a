/*
 * Holds the US-side shipment data for a partial shipment: ids for ports, transport, entry, invoice
 * type and consignee, two optional dates and a person in charge. Every id getter maps non-positive
 * values to -1, so callers only ever see a positive id or -1. The raw field still keeps whatever
 * was set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    public class USAShipment
    {
        /// <summary>
        /// All ids start at -1. They are protected, so a subclass reading the fields directly sees
        /// the raw stored value, which may be 0 or another non-positive number that the getters
        /// would hide.
        /// </summary>
        protected int idUSAShipment = -1;
        protected int idPartialShipment = -1;
        protected int idPortEntryCode = -1;
        protected int idPortArrivalCode = -1;
        protected int idTransportType = -1;
        protected int idPortLading = -1;
        protected int idPortDestinationCode = -1;
        protected int idEntryType = -1;
        protected int idInvoiceType = -1;
        protected int idConsignee = -1;
        /// <summary>
        /// Nullable, so null means no date was given; no -1 style marker is used for dates.
        /// </summary>
        protected DateTime? arrivalDate;
        protected DateTime? manifestDate;
        /// <summary>
        /// Left null by default, unlike the ids.
        /// </summary>
        protected string personInCharge;

        public USAShipment() { }

        public int IdUSAShipment
        {
            // Values of 0 or less read back as -1: setting 0 returns -1, setting -7 returns -1,
            // and setting 42 returns 42.
            get { return this.idUSAShipment > 0 ? this.idUSAShipment : -1; }
            set { this.idUSAShipment = value; }
        }

        public int IdPartialShipment
        {
            get { return this.idPartialShipment > 0 ? this.idPartialShipment : -1; }
            set { this.idPartialShipment = value; }
        }

        public int IdPortEntryCode
        {
            get { return this.idPortEntryCode > 0 ? this.idPortEntryCode : -1; }
            set { this.idPortEntryCode = value; }
        }

        public int IdPortArrivalCode
        {
            get { return this.idPortArrivalCode > 0 ? this.idPortArrivalCode : -1; }
            set { this.idPortArrivalCode = value; }
        }

        public int IdTransportType
        {
            get { return this.idTransportType > 0 ? this.idTransportType : -1; }
            set { this.idTransportType = value; }
        }

        public int IdPortLading
        {
            get { return this.idPortLading > 0 ? this.idPortLading : -1; }
            set { this.idPortLading = value; }
        }

        public int IdPortDestinationCode
        {
            get { return this.idPortDestinationCode > 0 ? this.idPortDestinationCode : -1; }
            set { this.idPortDestinationCode = value; }
        }

        public int IdEntryType
        {
            get { return this.idEntryType > 0 ? this.idEntryType : -1; }
            set { this.idEntryType = value; }
        }

        public int IdInvoiceType
        {
            get { return this.idInvoiceType > 0 ? this.idInvoiceType : -1; }
            set { this.idInvoiceType = value; }
        }

        public int IdConsignee
        {
            // Same rule as the other ids, so a consignee id of 0 can never be read back through
            // this property.
            get { return this.idConsignee > 0 ? this.idConsignee : -1; }
            set { this.idConsignee = value; }
        }

        public DateTime? ArrivalDate
        {
            get { return this.arrivalDate; }
            set { this.arrivalDate = value; }
        }

        public DateTime? ManifestDate
        {
            get { return this.manifestDate; }
            set { this.manifestDate = value; }
        }

        public string PersonInCharge
        {
            get { return this.personInCharge; }
            set { this.personInCharge = value; }
        }
    }
}
