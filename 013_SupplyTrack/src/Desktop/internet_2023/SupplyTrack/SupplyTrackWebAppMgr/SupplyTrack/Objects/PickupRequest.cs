/*
 * Holds the values of one PickupRequest as serializable get/set properties on the Generic base
 * type, with no logic of its own. Most ids start at -1 and two text fields start empty. The group
 * event list starts as an empty List<int>, and the optional date range starts null.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PickupRequest : Generic
    {
		protected int idPickupRequest = -1;
		protected int idReleaseDetail = -1;
		protected int idCargoReleaseDetail = -1;
		protected int idMaxMinEvent = -1;
        /// <summary>
        /// date has no initializer and is non-nullable, so Date reads DateTime.MinValue until set,
        /// unlike FromDate and ToDate, which read null.
        /// </summary>
        protected DateTime date;
		protected string login = string.Empty;
		/// <summary>
		/// idGroup starts at 0, not -1 like most other ids, and idsPickupRequest below does the
		/// same.
		/// </summary>
		protected int idGroup;
		protected string carrier = string.Empty;
		protected int idInvoice = -1;
		protected int idEvent = -1;
		protected int idSupplier = -1;
		protected int idCarrier = -1;
		/// <summary>
		/// typeEvent has no initializer, so TypeEvent reads the '\0' character until set.
		/// </summary>
		protected char typeEvent;
		protected int idLocation = -1;
		protected bool active;
		/// <summary>
		/// specialinstructions and supplier start null, whereas login and carrier start empty, so
		/// string calls on SpecialInstructions or Supplier need a null check.
		/// </summary>
		protected string specialinstructions;
		protected bool sent;
		/// <summary>
		/// The event list starts empty rather than null, so callers can add to LstGroupEvents at
		/// once; its setter can still replace the list with null.
		/// </summary>
		protected IList<int> lstGroupEvents = new List<int>();
        protected string supplier;
        protected DateTime? fromdate = null;
        protected DateTime? todate = null;
        protected int idsPickupRequest;
        protected int idCompany = -1;

        public int IdPickupRequest { get { return this.idPickupRequest; } set { this.idPickupRequest = value; } }
		public int IdReleaseDetail { get { return this.idReleaseDetail; } set { this.idReleaseDetail = value; } }
		public int IdCargoReleaseDetail { get { return this.idCargoReleaseDetail; } set { this.idCargoReleaseDetail = value; } }
		public int IdMaxMinEvent { get { return this.idMaxMinEvent; } set { this.idMaxMinEvent = value; } }
        public DateTime Date { get { return this.date; } set { this.date = value; } }
        public string Login { get { return this.login; } set { this.login = value; } }
		public string Carrier { get { return this.carrier; } set { this.carrier = value; } }
		public int IdInvoice { get { return this.idInvoice; } set { this.idInvoice = value; } }
		public int IdGroup { get { return this.idGroup; } set { this.idGroup = value; } }
		public int IdSupplier { get { return this.idSupplier; } set { this.idSupplier = value; } }
		public int IdCarrier { get { return this.idCarrier; } set { this.idCarrier = value; } }
		public int IdEvent { get { return this.idEvent; } set { this.idEvent = value; } }
		public char TypeEvent { get { return this.typeEvent; } set { this.typeEvent = value; } }
		public int IdLocation { get { return this.idLocation; } set { this.idLocation = value; } }
		public bool Active { get { return this.active; } set { this.active = value; } }
		public string SpecialInstructions { get { return this.specialinstructions; } set { this.specialinstructions = value; } }
		public bool Sent { get { return this.sent; } set { this.sent = value; } }
		public IList<int> LstGroupEvents { get { return this.lstGroupEvents; } set { this.lstGroupEvents = value; } }
        public string Supplier { get { return this.supplier; } set { this.supplier = value; } }

        public DateTime? FromDate { get { return this.fromdate; } set { this.fromdate = value; } }

        public DateTime? ToDate { get { return this.todate; } set { this.todate = value; } }

        public int IdsPickupRequest { get { return this.idsPickupRequest; } set { this.idsPickupRequest = value; } }

        public int IdCompany { get { return this.idCompany; } set { this.idCompany = value; } }
    }
}
