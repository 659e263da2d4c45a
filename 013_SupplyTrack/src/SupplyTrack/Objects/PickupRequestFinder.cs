/*
 * Holds filter values for looking up pickup requests: integer ids that start at -1, a date, a
 * login that starts empty, and nullable sent, carrier, supplier and date-range values. Every
 * property passes straight through to its field or is an auto-property, so nothing is validated or
 * combined here.
 */
using System;

namespace SupplyTrack.Objects
{
    public class PickupRequestFinder
    {
        /// <summary>
        /// The -1 start values mean an id filter that is never assigned reads back as -1 rather
        /// than 0.
        /// </summary>
        protected int idPickupRequest = -1;
        /// <summary>
        /// date has no initializer, so it holds default(DateTime), which equals DateTime.MinValue,
        /// until Date is set.
        /// </summary>
        protected DateTime date;
        protected string login = string.Empty;
        protected int idReleaseDetail = -1;
        protected int idCargoReleaseDetail = -1;
        protected int idMaxMinEvent = -1;
        protected int idCompany = -1;
        protected int idInvoice = -1;

        public PickupRequestFinder()
        {

        }

        /// <summary>
        /// These nullable filters are null when never assigned and carry no -1 default, unlike the
        /// int ids.
        /// </summary>
        public bool? Sent { get; set; }

        public int? IdCarrier { get; set; }

        public int? IdSupplier { get; set; }

        /// <summary>
        /// FromDate and ToDate are set independently; nothing here checks that FromDate is not
        /// later than ToDate.
        /// </summary>
        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public int IdPickupRequest
        {
            get
            {
                return this.idPickupRequest;
            }
            set
            {
                this.idPickupRequest = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public string Login
        {
            get
            {
                return this.login;
            }
            set
            {
                this.login = value;
            }
        }

        public int IdReleaseDetail
        {
            get
            {
                return this.idReleaseDetail;
            }
            set
            {
                this.idReleaseDetail = value;
            }
        }

        public int IdCargoReleaseDetail
        {
            get
            {
                return this.idCargoReleaseDetail;
            }
            set
            {
                this.idCargoReleaseDetail = value;
            }
        }

        public int IdMaxMinEvent
        {
            get
            {
                return this.idMaxMinEvent;
            }
            set
            {
                this.idMaxMinEvent = value;
            }
        }

        /// <summary>
        /// IdCompany and IdInvoice follow the same -1 start as the other id fields above.
        /// </summary>
        public int IdCompany
        {
            get { return this.idCompany; }
            set { this.idCompany = value; }
        }

        public int IdInvoice
        {
            get { return this.idInvoice; }
            set { this.idInvoice = value; }
        }

    }
}
