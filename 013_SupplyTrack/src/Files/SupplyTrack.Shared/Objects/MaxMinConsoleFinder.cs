/*
 * Holds search and sort criteria for a max/min console query, using -1, null and DateTime.MinValue
 * as "not set" markers. Setting a next-shipment, WMS or YMS delivery id or date also raises a
 * matching nullable flag (nextShippment, lastDeliveryWMS, lastDeliveryYMS) to true, and no member
 * sets these flags back, so once raised they stay raised for the life of the object. Date getters
 * turn a null backing field into MinValue and date setters turn MinValue into null, so callers can
 * test either form. FilterByNextShipment instead derives its answer from the current id and dates
 * each time it is read.
 */
using System;
namespace SupplyTrack.Objects
{
    public class MaxMinConsoleFinder 
    {
        #region Propertys

        /// <summary>
        /// Derived from Model: a finder searches by part whenever Model is false, which is the
        /// default.
        /// </summary>
        public bool IsPart
        {
            get
            {
                return !model;
            }
        }

        public bool FilterByNextShipment
        {
            get
            {
                // True when any next-shipment criterion is set: an id above zero or either date
                // other than MinValue; for example IdNextShipmentBL = 0 with no dates gives false,
                // even though that id assignment raised the nextShippment flag.
                return !(IdNextShipmentBL <= 0 && NextShipmentDateIni == DateTime.MinValue && this.NextShipmentDateEnd == DateTime.MinValue);
            }
        }

        public DateTime? ConfigurationDate
        {
            get
            {
                return configurationDate;
            }
            set
            {
                configurationDate = value;
            }
        }

        public int IdSupplier
        {
            get
            {
                return idSupplier;
            }
            set
            {
                idSupplier = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public bool Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
            }
        }
        /// <summary>
        /// Both ordering switches are nullable and start as null, leaving the order unset unless a
        /// caller assigns true or false.
        /// </summary>
        public bool? OrderByStatus
        {
            get
            {
                return orderByStatus;
            }
            set
            {
                orderByStatus = value;
            }
        }
        public bool? OrderByAsc
        {
            get
            {
                return orderByAsc;
            }
            set
            {
                orderByAsc = value;
            }
        }
        public int IdCompany
        {
            get;set;
        }
        public int IdPartModel
        {
            get
            {
                return idPartModel;
            }
            set
            {
                idPartModel = value;
            }
        }

        public int IdSupplierCustomerLocation
        {
            get
            {

                return idSupplierCustomerLocation;
            }
            set
            {
                idSupplierCustomerLocation = value;
            }
        }
        public int IdLocation
        {
            get
            {
                return idLocation;
            }
            set
            {
                idLocation = value;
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

        public int IdNextShipmentBL
        {
            get
            {
                return idNextShipmentBL;
            }
            set
            {
                idNextShipmentBL = value;
                // Only the exact value -1 counts as unset here, so 0 or any other negative id also
                // raises the next-shipment flag.
                if (idNextShipmentBL != -1)
                    nextShippment = true;
            }
        }

        public DateTime? NextShipmentDateIni
        {
            get
            {
                return nextShipmentDateIni.HasValue ? nextShipmentDateIni : DateTime.MinValue;
            }
            set
            {
                // Writing MinValue clears the stored date but leaves the flag as it was; only a
                // real date raises it.
                if (value == DateTime.MinValue)
                    nextShipmentDateIni = null;
                else
                {
                    nextShippment = true;
                    nextShipmentDateIni = value;
                }
            }
        }
        public DateTime? NextShipmentDateEnd
        {
            get
            {
                return nextShipmentDateEnd.HasValue ? nextShipmentDateEnd : DateTime.MinValue;
            }
            set
            {
                if (value == DateTime.MinValue)
                    nextShipmentDateEnd = null;
                else
                {
                    nextShipmentDateEnd = value;
                    nextShippment = true;
                }
            }
        }
        public int IdNextShipmentInvoice
        {
            get
            {
                return idNextShipmentInvoice;
            }
            set
            {
                idNextShipmentInvoice = value;
            }
        }

        public int IdLastDeliveryWMS
        {
            get
            {
                return idLastDeliveryWMS;
            }
            set
            {
                idLastDeliveryWMS = value;
                // As with the next-shipment id, any value other than -1 marks the WMS delivery
                // filter as used.
                if (idLastDeliveryWMS != -1)
                    lastDeliveryWMS = true;
            }
        }
        public int IdLastDeliveryYMS
        {
            get
            {
                return idLastDeliveryYMS;
            }
            set
            {
                idLastDeliveryYMS = value;
                // Any value other than -1 marks the YMS delivery filter as used.
                if (idLastDeliveryYMS != -1)
                    lastDeliveryYMS = true;
            }
        }


        public DateTime? YMSDateEnd
        {
            get
            {
                return ymsDateEnd.HasValue ? ymsDateEnd : DateTime.MinValue;
            }
            set
            {
                // The YMS end date follows the same MinValue-to-null rule, and a real date raises
                // the YMS flag.
                if (value == DateTime.MinValue)
                    ymsDateEnd = null;
                else
                {
                    lastDeliveryYMS = true;
                    ymsDateEnd = value;
                }
            }
        }
        public DateTime? YMSDateIni
        {
            get
            {
                return ymsDateIni.HasValue ? ymsDateIni : DateTime.MinValue;
            }
            set
            {
                if (value == DateTime.MinValue)
                    ymsDateIni = null;
                else
                {
                    ymsDateIni = value;
                    lastDeliveryYMS = true;
                }
            }
        }

        public DateTime? WmsDateEnd
        {
            get
            {
                return wmsDateEnd.HasValue ? wmsDateEnd : DateTime.MinValue;
            }
            set
            {
                // The WMS dates follow the same rule, raising the WMS flag instead.
                if (value == DateTime.MinValue)
                    wmsDateEnd = null;
                else
                {
                    wmsDateEnd = value;
                    lastDeliveryWMS = true;
                }
            }
        }
        public DateTime? WmsDateIni
        {
            get
            {
                return wmsDateIni.HasValue ? wmsDateIni : DateTime.MinValue;
            }
            set
            {
                if (value == DateTime.MinValue)
                    wmsDateIni = null;
                else
                {
                    wmsDateIni = value;
                    lastDeliveryWMS = true;
                }
            }
        }
        /// <summary>
        /// Nullable, so null can stand apart from both true and false; the constructor leaves it
        /// null.
        /// </summary>
        public System.Nullable<bool> WithConf { get; set; }
        #endregion

        #region Atributes
        /// <summary>
        /// Id fields start at -1, the value the rest of the class treats as unset.
        /// </summary>
        protected int idPartModel = -1;
        protected string culture = string.Empty;
        protected int idLocation = -1;
        protected int idSupplierCustomerLocation = -1;

        protected DateTime? ymsDateIni = null;
        protected DateTime? ymsDateEnd = null;
        protected DateTime? wmsDateIni = null;
        protected DateTime? wmsDateEnd = null;
        protected int idLastDeliveryYMS = -1;
        protected int idLastDeliveryWMS = -1;

        protected int idNextShipmentBL = -1;
        protected int idNextShipmentInvoice = -1;
        protected DateTime? nextShipmentDateIni = null;
        protected DateTime? nextShipmentDateEnd = null;
        /// <summary>
        /// Raised to true by the id and date setters above and never cleared; null means no related
        /// criterion has been set since construction.
        /// </summary>
        protected bool? nextShippment = null;
        protected bool? lastDeliveryWMS = null;
        protected bool? lastDeliveryYMS = null;
        protected bool? orderByAsc = null;
        protected bool? orderByStatus = null;
        /// <summary>
        /// False by default, which makes IsPart true for a new finder.
        /// </summary>
        protected bool model = false;
        protected int status = -1;
        protected int idSupplier = -1;
        protected DateTime? configurationDate = null;

        #endregion

        #region Constructors
        /// <summary>
        /// Only the auto-properties need explicit defaults here, since the backing fields are
        /// initialized at declaration.
        /// </summary>
        public MaxMinConsoleFinder()
        {
            // Set default values:
            this.IdCompany = -1;
            this.WithConf = null;
        }
        #endregion
    }
}
