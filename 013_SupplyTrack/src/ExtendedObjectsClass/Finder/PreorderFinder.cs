/*
 * Holds search criteria for preorders in a serializable object built on Generic; callers set the
 * properties they need and other code reads them back. Every property is a plain get/set over a
 * backing field, with no validation or conversion, so the object returns exactly what was
 * assigned, including null. Unset text criteria read as string.Empty, except PaymentType, which
 * reads as null. Unset dates read as null, SpotBuy reads as false, and the constructor sets both
 * ids to -1.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// [Serializable] marks the type for .NET runtime serialization, which writes every instance
    /// field, including the protected backing fields below, so any field added here is serialized
    /// with the rest.
    /// </summary>
    [Serializable]
    public class PreorderFinder : Generic
    {
        /// <summary>
        /// Runs after the field initializers and sets both ids to -1. Without it they would read 0,
        /// the int default, because idCompany and idSupplier have no initializers. Example: new
        /// PreorderFinder().IdCompany returns -1.
        /// </summary>
        public PreorderFinder()
        {
            this.IdCompany = -1;
            this.IdSupplier = -1;
        }

        #region Properties

        /// <summary>
        /// The setter stores the value as given. Assigning null replaces the string.Empty default,
        /// so code reading this or the other text criteria may see either empty or null.
        /// </summary>
        public string CompanyNumber
        {
            get
            {
                return this.companyNumber;
            }
            set
            {
                this.companyNumber = value;
            }
        }

        public string TemporaryOrderNumber
        {
            get
            {
                return this.temporaryOrderNumber;
            }
            set
            {
                this.temporaryOrderNumber = value;
            }
        }

        public string SupplierNumber
        {
            get
            {
                return this.supplierNumber;
            }
            set
            {
                this.supplierNumber = value;
            }
        }

        public string SupplierLocationNumber
        {
            get
            {
                return this.supplierLocationNumber;
            }
            set
            {
                this.supplierLocationNumber = value;
            }
        }

        public string BuyerUserName
        {
            get
            {
                return this.buyerUserName;
            }
            set
            {
                this.buyerUserName = value;
            }
        }

        /// <summary>
        /// StartDate and EndDate are independent nullable values. Null means unassigned, and
        /// nothing checks that StartDate falls before EndDate or removes the time part.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                this.startDate = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                this.endDate = value;
            }
        }

        public DateTime? CreationDate
        {
            get
            {
                return this.creationDate;
            }
            set
            {
                this.creationDate = value;
            }
        }

        public DateTime? DeliveryDate
        {
            get
            {
                return this.deliveryDate;
            }
            set
            {
                this.deliveryDate = value;
            }
        }

        public string Currency
        {
            get
            {
                return this.currency;
            }
            set
            {
                this.currency = value;
            }
        }

        /// <summary>
        /// Unlike the other text criteria, this one reads null until it is set, because its backing
        /// field starts at null rather than string.Empty, so callers must handle both.
        /// </summary>
        public string PaymentType
        {
            get
            {
                return this.paymentType;
            }
            set
            {
                this.paymentType = value;
            }
        }

        public string CompanyLocationNumber
        {
            get
            {
                return this.companyLocationNumber;
            }
            set
            {
                this.companyLocationNumber = value;
            }
        }

        public string CompanyLocationDescription
        {
            get
            {
                return this.companyLocationDescription;
            }
            set
            {
                this.companyLocationDescription = value;
            }
        }

        public string Incoterm
        {
            get
            {
                return this.incoterm;
            }
            set
            {
                this.incoterm = value;
            }
        }

        public string RequisitionNumber
        {
            get
            {
                return this.requisitionNumber;
            }

            set
            {
                this.requisitionNumber = value;
            }
        }

        public string Area
        {
            get
            {
                return this.area;
            }

            set
            {
                this.area = value;
            }
        }

        public string PetitionerCode
        {
            get
            {
                return this.petitionerCode;
            }

            set
            {
                this.petitionerCode = value;
            }
        }

        public DateTime? RevisionDate
        {
            get
            {
                return this.revisionDate;
            }
            set
            {
                this.revisionDate = value;
            }
        }

        public DateTime? PrintingDate
        {
            get
            {
                return this.printingDate;
            }
            set
            {
                this.printingDate = value;
            }
        }

        /// <summary>
        /// A plain bool cannot mean "not specified": a new finder reports false, the same as an
        /// explicit false.
        /// </summary>
        public bool SpotBuy
        {
            get
            {
                return this.spotBuy;
            }
            set
            {
                this.spotBuy = value;
            }
        }

        /// <summary>
        /// Stored separately from SpotBuy. Setting a cause does not set SpotBuy to true, and
        /// clearing SpotBuy does not clear the cause.
        /// </summary>
        public string SpotBuyCause
        {
            get
            {
                return this.spotBuyCause;
            }
            set
            {
                this.spotBuyCause = value;
            }
        }

        public DateTime? ReleaseDate
        {
            get
            {
                return this.releaseDate;
            }
            set
            {
                this.releaseDate = value;
            }
        }

        public string Classification
        {
            get
            {
                return this.classification;
            }
            set
            {
                this.classification = value;
            }
        }

        public string LineNumber
        {
            get
            {
                return this.lineNumber;
            }
            set
            {
                this.lineNumber = value;
            }
        }

        public string WarehouseNumber
        {
            get
            {
                return this.warehouseNumber;
            }
            set
            {
                this.warehouseNumber = value;
            }
        }

        public string SubLedgerAccount
        {
            get
            {
                return this.subLedgerAccount;
            }
            set
            {
                this.subLedgerAccount = value;
            }
        }

        /// <summary>
        /// A second pair of date bounds next to StartDate and EndDate, with the same behaviour:
        /// null until set, and no ordering check between InitialDate and FinalDate.
        /// </summary>
        public DateTime? InitialDate
        {
            get
            {
                return this.initialDate;
            }
            set
            {
                this.initialDate = value;
            }
        }

        public DateTime? FinalDate
        {
            get
            {
                return this.finalDate;
            }
            set
            {
                this.finalDate = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it holds 0 until the constructor replaces it with -1.
        /// </summary>
        private int idCompany;
        /// <summary>
        /// Expression-bodied accessors over idCompany that accept any int, including negative
        /// values other than -1.
        /// </summary>
        public int IdCompany 
        { 
            get => idCompany;
            set => idCompany = value; 
        }
        
        private int idSupplier;
        /// <summary>
        /// Declared new, so it hides any IdSupplier that Generic declares. Code holding this object
        /// through a Generic reference reaches the inherited member, not idSupplier, and the -1 set
        /// by the constructor is visible only through the PreorderFinder type.
        /// </summary>
        public new int IdSupplier 
        { 
            get => idSupplier; 
            set => idSupplier = value; 
        }
        #endregion

        #region Fields

        /// <summary>
        /// Defaults for a new finder. These are instance field initializers, so each construction
        /// gets its own values. The fields are protected, so subclasses can read and write them
        /// without using the setters.
        /// </summary>
        protected string companyNumber = string.Empty;
        protected string temporaryOrderNumber = string.Empty;
        protected string supplierNumber = string.Empty;
        protected string supplierLocationNumber = string.Empty;
        protected string buyerUserName = string.Empty;
        protected DateTime? startDate = null;
        protected DateTime? endDate = null;
        protected DateTime? creationDate = null;
        protected DateTime? deliveryDate = null;
        protected string currency = string.Empty;
        protected string paymentType = null;
        protected string companyLocationNumber = string.Empty;
        protected string companyLocationDescription = string.Empty;
        protected string incoterm = string.Empty;
        protected string requisitionNumber = string.Empty;
        protected string area = string.Empty;
        protected string petitionerCode = string.Empty;
        protected DateTime? revisionDate = null;
        protected DateTime? printingDate = null;
        protected bool spotBuy = false;
        protected string spotBuyCause = string.Empty;
        protected DateTime? releaseDate = null;
        protected string classification = string.Empty;
        protected string lineNumber = string.Empty;
        protected string warehouseNumber = string.Empty;
        protected string subLedgerAccount = string.Empty;
        protected DateTime? initialDate = null;
        protected DateTime? finalDate = null;
        #endregion
    }
}
