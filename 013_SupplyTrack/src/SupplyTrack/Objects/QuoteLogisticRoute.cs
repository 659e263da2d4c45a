/*
 * Holds one quote detail for a logistic route: quote ids and number, route, supplier, distance,
 * transport, equipment, service, prices and currency, plus date and cost strings. Every member is
 * a plain get/set over a field, and nothing in the class computes one value from another, so
 * callers must keep UnitPrice, SubTotal and Total consistent. Some values appear twice in
 * different forms with no link between them. StartDate and EndDate are strings beside the DateTime
 * StartQuoteDate and EndQuoteDate, and SubTotal is a decimal beside SubTotal_string. lstQuotes
 * lets one instance carry a list of further quotes of the same type.
 */
using System;

namespace SupplyTrack.Objects
{
    public class QuoteLogisticRoute
    {
        #region Original parameters

        /// <summary>
        /// Both DateTime fields start at DateTime.MinValue, so an unassigned date is found by
        /// comparing with that value, not with null.
        /// </summary>
        protected DateTime startQuoteDate = DateTime.MinValue;
        protected DateTime endQuoteDate = DateTime.MinValue;
        /// <summary>
        /// False until set; the class itself never reads it.
        /// </summary>
        protected bool timeVariance = false;

        /// <summary>
        /// No initializer, so the list is null until a caller assigns one; code that adds to
        /// lstQuotes on a new instance must create the list first.
        /// </summary>
        private System.Collections.Generic.IList<QuoteLogisticRoute> quotes;

        /// <summary>
        /// Returns the stored list itself, so items added or removed through the getter change this
        /// object's list; its entries may in turn hold lists of their own.
        /// </summary>
        public System.Collections.Generic.IList<QuoteLogisticRoute> lstQuotes
        {
            get { return quotes; }
            set { quotes = value; }
        }

        #endregion

        /// <summary>
        /// Ids in this class start at -1, so an unset id reads as -1 rather than 0.
        /// </summary>
        public int IdQuote
        {
            get
            {
                return idQuote;
            }

            set
            {
                idQuote = value;
            }
        }

        public int IdQuoteDetail
        {
            get
            {
                return idQuoteDetail;
            }

            set
            {
                idQuoteDetail = value;
            }
        }

        public string QuoteNumber
        {
            get
            {
                return quoteNumber;
            }

            set
            {
                quoteNumber = value;
            }
        }

        public string LogisticRoute
        {
            get
            {
                return logisticRoute;
            }

            set
            {
                logisticRoute = value;
            }
        }

        public string Supplier
        {
            get
            {
                return supplier;
            }

            set
            {
                supplier = value;
            }
        }

        public string Distance
        {
            get
            {
                return distance;
            }

            set
            {
                distance = value;
            }
        }

        public string Via
        {
            get
            {
                return via;
            }

            set
            {
                via = value;
            }
        }

        public string Equipment
        {
            get
            {
                return equipment;
            }

            set
            {
                equipment = value;
            }
        }

        /// <summary>
        /// Stored as free text with no parsing and kept apart from StartQuoteDate; changing one
        /// does not update the other.
        /// </summary>
        public string StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        public string EndDate
        {
            get
            {
                return endDate;
            }

            set
            {
                endDate = value;
            }
        }

        public string Service
        {
            get
            {
                return service;
            }

            set
            {
                service = value;
            }
        }

        /// <summary>
        /// Decimal prices start at zero; UnitPrice, SubTotal and Total are each stored as set, with
        /// no multiplication or summing here.
        /// </summary>
        public decimal UnitPrice
        {
            get
            {
                return unitPrice;
            }

            set
            {
                unitPrice = value;
            }
        }

        public decimal SubTotal
        {
            get
            {
                return subTotal;
            }

            set
            {
                subTotal = value;
            }
        }

        public decimal Total
        {
            get
            {
                return total;
            }

            set
            {
                total = value;
            }
        }

        public string Currency
        {
            get
            {
                return currency;
            }

            set
            {
                currency = value;
            }
        }

        /// <summary>
        /// A separate id from IdQuote that also starts at -1; setting one leaves the other
        /// unchanged.
        /// </summary>
        public int NewIdQuote
        {
            get
            {
                return newIdQuote;
            }

            set
            {
                newIdQuote = value;
            }
        }

        public int IdLogisticRoute
        {
            get
            {
                return idLogisticRoute;
            }

            set
            {
                idLogisticRoute = value;
            }
        }

        public int IdTransport
        {
            get
            {
                return idTransport;
            }

            set
            {
                idTransport = value;
            }
        }

        public int IdEquipment
        {
            get
            {
                return idEquipment;
            }

            set
            {
                idEquipment = value;
            }
        }

        public int IdCurrency
        {
            get
            {
                return idCurrency;
            }

            set
            {
                idCurrency = value;
            }
        }

        public string Culture
        {
            get
            {
                return culture;
            }

            set
            {
                culture = value;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue until a date is assigned, as set by the field initializer.
        /// </summary>
        public DateTime StartQuoteDate
        {
            get
            {
                return startQuoteDate;
            }

            set
            {
                startQuoteDate = value;
            }
        }

        public DateTime EndQuoteDate
        {
            get
            {
                return endQuoteDate;
            }

            set
            {
                endQuoteDate = value;
            }
        }

        public string CostApplication
        {
            get
            {
                return costApplication;
            }

            set
            {
                costApplication = value;
            }
        }

        public bool TimeVariance
        {
            get
            {
                return timeVariance;
            }

            set
            {
                timeVariance = value;
            }
        }

        public string Range
        {
            get
            {
                return range;
            }

            set
            {
                range = value;
            }
        }

        public string Minimum
        {
            get
            {
                return minimum;
            }

            set
            {
                minimum = value;
            }
        }

        /// <summary>
        /// A text value stored as given, with no tie to the decimal UnitPrice.
        /// </summary>
        public string PU
        {
            get
            {
                return pu;
            }

            set
            {
                pu = value;
            }
        }

        /// <summary>
        /// A string form kept beside the decimal SubTotal, and neither is updated when the other is
        /// set. A caller that changes SubTotal must also refresh this text wherever it is shown.
        /// </summary>
        public string SubTotal_string
        {
            get
            {
                return subTotal_string;
            }

            set
            {
                subTotal_string = value;
            }
        }



        #region Original properties

        /// <summary>
        /// Every string starts empty and every number has an initial value, so on a fresh instance
        /// only lstQuotes returns null.
        /// </summary>
        protected int idQuote = -1;
        protected int idQuoteDetail = -1;
        protected string quoteNumber = string.Empty;
        protected string logisticRoute = string.Empty;
        protected string supplier = string.Empty;
        protected string distance = string.Empty;
        protected string via = string.Empty;
        protected string equipment = string.Empty;
        protected string startDate = string.Empty;
        protected string endDate = string.Empty;
        protected string service = string.Empty;
        protected decimal unitPrice = 0;
        protected decimal subTotal = 0;
        protected decimal total = 0;
        protected string currency = string.Empty;
        protected int newIdQuote = -1;
        protected int idLogisticRoute = -1;
        protected int idTransport = -1;
        protected int idEquipment = -1;
        protected int idCurrency = -1;
        protected string culture = string.Empty;
        protected string costApplication = string.Empty;
        protected string range = string.Empty;
        protected string minimum = string.Empty;
        protected string pu = string.Empty;
        protected string subTotal_string = string.Empty;
        #endregion
    }
}
