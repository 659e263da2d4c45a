/*
 * Holds one service line of a quotation: price, quantity, tax and total, service and annex text,
 * route and transport settings, and lists of related costs, taxes and carriers. Each integer id
 * getter turns a stored value at or below zero into -1. Each list starts as a new empty List per
 * instance, so it is not null unless a caller assigns null through its setter. Nothing here
 * computes one value from another; every figure is stored as given.
 */
using System;
using System.Collections.Generic;
using Brimelor.Shared;

namespace SupplyTrack.Objects {

    [Serializable]
    public class QuotationService : Generic {
        /// <summary>
        /// DeparturesPerWeek and Item default to 0 and are returned unchanged, with no mapping to
        /// -1.
        /// </summary>
        public int DeparturesPerWeek { get { return this.departuresPerWeek; } set { this.departuresPerWeek = value; } }
        public int IdCitySection { get { return this.idCitySection > 0 ? this.idCitySection : -1; } set { this.idCitySection = value; } }
        public int IdDestinationCity { get { return this.idDestinationCity > 0 ? this.idDestinationCity : -1; } set { this.idDestinationCity = value; } }
        public int IdOriginCity { get { return this.idOriginCity > 0 ? this.idOriginCity : -1; } set { this.idOriginCity = value; } }
        public int IdTransportMode { get { return this.idTransportMode > 0 ? this.idTransportMode : -1; } set { this.idTransportMode = value; } }
        public string TransportMeasureUnitDescription { get { return this.transportMeasureUnitDescription; } set { this.transportMeasureUnitDescription = value; } }
        public int IdTransportMeasureUnit { get { return this.idTransportMeasureUnit > 0 ? this.idTransportMeasureUnit : -1; } set { this.idTransportMeasureUnit = value; } }
        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes made through
        /// either reference are visible to both.
        /// </summary>
        public IList<RelQuotationServiceTax> LstRelQuotationServiceTax {
            get {
                return lstRelQuotationServiceTax;
            }
            set {
                lstRelQuotationServiceTax = value;
            }
        }
        public IList<QuotationCost> LstQuotationCosts {
            get {
                return lstQuotationCosts;
            }
            set {
                lstQuotationCosts = value;
            }
        }
        [KeyProperty()]
        public int IdQuotationService { get { return this.idQuotationService > 0 ? this.idQuotationService : -1; } set { this.idQuotationService = value; } }
        public int IdQuotation { get { return this.idQuotation > 0 ? this.idQuotation : -1; } set { this.idQuotation = value; } }
        public int IdService { get { return this.idService > 0 ? this.idService : -1; } set { this.idService = value; } }
        public decimal UnitPrice { get { return this.unitPrice; } set { this.unitPrice = value; } }
        public string PaymentType { get { return this.paymentType; } set { this.paymentType = value; } }
        public decimal Quantity { get { return this.quantity; } set { this.quantity = value; } }
        public decimal Tax { get { return this.tax; } set { this.tax = value; } }
        /// <summary>
        /// Total is stored as given; nothing here derives it from UnitPrice, Quantity or Tax.
        /// </summary>
        public decimal Total { get { return this.total; } set { this.total = value; } }
        public int Item { get { return this.item; } set { this.item = value; } }
        public string Annex { get { return this.annex; } set { this.annex = value; } }
        public string ServiceNumber { get { return this.serviceNumber; } set { this.serviceNumber = value; } }
        public string ServiceDescription { get { return this.serviceDescription; } set { this.serviceDescription = value; } }
        public IList<ShipCompany> LstShipCompany {
            get {
                return lstShipCompany;
            }
            set {
                lstShipCompany = value;
            }
        }

        public IList<CatAirline> LstCatAirline {
            get {
                return lstCatAirline;
            }
            set {
                lstCatAirline = value;
            }
        }

        /// <summary>
        /// LstRailroadLine reads and writes the field lstRailroad, so the property name and the
        /// field name differ.
        /// </summary>
        public IList<RailroadLine> LstRailroadLine {
            get {
                return lstRailroad;
            }
            set {
                lstRailroad = value;
            }
        }
        protected int idQuotationService = -1;
        protected int idQuotation = -1;
        protected int idService = -1;
        protected decimal unitPrice = new decimal(0);
        protected int item = 0;
        protected string paymentType = String.Empty;
        protected decimal quantity = new decimal(0);
        protected decimal tax = new decimal(0);
        protected decimal total = new decimal(0);
        protected int idTransportMeasureUnit = -1;
        protected int idTransportMode = -1;
        protected int idOriginCity = -1;
        protected int idDestinationCity = -1;
        protected int idCitySection = -1;
        protected int departuresPerWeek = 0;
        protected string annex = String.Empty;
        protected string serviceNumber = string.Empty;
        protected string serviceDescription = string.Empty;
        protected string transportMeasureUnitDescription = String.Empty;
        #region Lists
        /// <summary>
        /// These lists are created for each instance, so two new objects never share a list.
        /// </summary>
        protected IList<QuotationCost> lstQuotationCosts = new List<QuotationCost>();
        protected IList<RelQuotationServiceTax> lstRelQuotationServiceTax = new List<RelQuotationServiceTax>();
        protected IList<RailroadLine> lstRailroad = new List<RailroadLine>();
        protected IList<CatAirline> lstCatAirline = new List<CatAirline>();
        protected IList<ShipCompany> lstShipCompany = new List<ShipCompany>();
        #endregion
    }
}
