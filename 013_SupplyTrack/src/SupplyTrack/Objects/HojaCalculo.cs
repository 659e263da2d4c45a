/*
 * Holds one HojaCalculo record as a flat set of fields, each behind a get/set property that stores
 * and returns the value unchanged, with no validation, computation or link between properties. No
 * field has an initializer, so a new object holds 0 in every int, false in every bool and null in
 * every string, nullable int and the nullable date until a caller assigns them. Any rule that ties
 * fields together, such as which flags may be true at once, has to be kept by the code that fills
 * the object.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so objects start empty and are filled
    /// one property at a time; no property depends on another being set first.
    /// </summary>
    public class HojaCalculo
    {
        #region [ PROPIEDADES ]
        
        /// <summary>
        /// This is a plain int, so an unsaved record reads 0 here, not the -1 initial value used by
        /// FDAClassification.
        /// </summary>
        private int idHojaCalculo;
        /// <summary>
        /// Nullable keeps "no value" apart from 0: IdRegimen.HasValue is false until something is
        /// assigned, and reading .Value before then throws InvalidOperationException.
        /// </summary>
        private Nullable<int> idRegimen;

        public int IdHojaCalculo
        {
            get
            {
                return this.idHojaCalculo;
            }
            set
            {
                this.idHojaCalculo = value;
            }
        }

        public Nullable<int> IdRegimen
        {
            get
            {
                return this.idRegimen;
            }
            set
            {
                this.idRegimen = value;
            }
        }

        /// <summary>
        /// Like idRegimen, this is null until assigned; declaring it next to its property rather
        /// than at the top has no effect on behavior in C#.
        /// </summary>
        private Nullable<int> idPrepedimento;

        public Nullable<int> IdPrepedimento
        {
            get
            {
                return this.idPrepedimento;
            }
            set
            {
                this.idPrepedimento = value;
            }
        }

        /// <summary>
        /// The importer strings start as null, not String.Empty, so code that trims, measures or
        /// formats them needs a null check first.
        /// </summary>
        private string importerName;

        public string ImporterName
        {
            get
            {
                return this.importerName;
            }
            set
            {
                this.importerName = value;
            }
        }

        private string importerStreet;

        public string ImporterStreet
        {
            get
            {
                return this.importerStreet;
            }
            set
            {
                this.importerStreet = value;
            }
        }

        /// <summary>
        /// The value is stored exactly as given; no length or format check is done here.
        /// </summary>
        private string importerRFC;

        public string ImporterRFC
        {
            get
            {
                return this.importerRFC;
            }
            set
            {
                this.importerRFC = value;
            }
        }

        private string importerZipCode;

        public string ImporterZipCode
        {
            get
            {
                return this.importerZipCode;
            }
            set
            {
                this.importerZipCode = value;
            }
        }

        private string importerLocation;

        public string ImporterLocation
        {
            get
            {
                return this.importerLocation;
            }
            set
            {
                this.importerLocation = value;
            }
        }

        /// <summary>
        /// Each bool flag is independent and starts false; no setter clears or sets any other flag.
        /// </summary>
        private bool isNationalTrading;

        public bool IsNationalTrading
        {
            get
            {
                return this.isNationalTrading;
            }
            set
            {
                this.isNationalTrading = value;
            }
        }

        private bool isLinkagePrice;

        public bool IsLinkagePrice
        {
            get
            {
                return this.isLinkagePrice;
            }
            set
            {
                this.isLinkagePrice = value;
            }
        }

        private bool isRestricted;

        public bool IsRestricted
        {
            get
            {
                return this.isRestricted;
            }
            set
            {
                this.isRestricted = value;
            }
        }

        private bool isConsideration;

        public bool IsConsideration
        {
            get
            {
                return this.isConsideration;
            }
            set
            {
                this.isConsideration = value;
            }
        }

        private bool isRoyalty;

        public bool IsRoyalty
        {
            get
            {
                return this.isRoyalty;
            }
            set
            {
                this.isRoyalty = value;
            }
        }

        /// <summary>
        /// This and the amount fields below it are ints, so they hold whole numbers only. A decimal
        /// must be cast to fit, and the cast truncates toward zero, e.g. (int)12.75m stores 12.
        /// </summary>
        private int noRelatedExpenses;

        public int NoRelatedExpenses
        {
            get
            {
                return this.noRelatedExpenses;
            }
            set
            {
                this.noRelatedExpenses = value;
            }
        }

        /// <summary>
        /// The range is that of Int32, about plus or minus 2.1 billion, and the setter accepts any
        /// value, negatives included.
        /// </summary>
        private int freight;

        public int Freight
        {
            get
            {
                return this.freight;
            }
            set
            {
                this.freight = value;
            }
        }

        private int buildingExpenses;

        public int BuildingExpenses
        {
            get
            {
                return this.buildingExpenses;
            }
            set
            {
                this.buildingExpenses = value;
            }
        }

        private int contributions;

        public int Contributions
        {
            get
            {
                return this.contributions;
            }
            set
            {
                this.contributions = value;
            }
        }

        private int dividends;

        public int Dividends
        {
            get
            {
                return this.dividends;
            }
            set
            {
                this.dividends = value;
            }
        }

        /// <summary>
        /// IsNotTrading and IsNationalTrading are separate fields, so both can be true or both
        /// false at the same time; the class does not reconcile them.
        /// </summary>
        private bool isNotTrading;

        public bool IsNotTrading
        {
            get
            {
                return this.isNotTrading;
            }
            set
            {
                this.isNotTrading = value;
            }
        }

        private bool isNotNationalDestiny;

        public bool IsNotNationalDestiny
        {
            get
            {
                return this.isNotNationalDestiny;
            }
            set
            {
                this.isNotNationalDestiny = value;
            }
        }

        /// <summary>
        /// ExistsLinkage, ExistsRestriction and ExistsConsideration are stored apart from
        /// IsLinkagePrice, IsRestricted and IsConsideration, and setting one never changes its
        /// counterpart.
        /// </summary>
        private bool existsLinkage;

        public bool ExistsLinkage
        {
            get
            {
                return this.existsLinkage;
            }
            set
            {
                this.existsLinkage = value;
            }
        }

        private bool existsRestriction;

        public bool ExistsRestriction
        {
            get
            {
                return this.existsRestriction;
            }
            set
            {
                this.existsRestriction = value;
            }
        }

        private bool existsConsideration;

        public bool ExistsConsideration
        {
            get
            {
                return this.existsConsideration;
            }
            set
            {
                this.existsConsideration = value;
            }
        }

        /// <summary>
        /// The five method flags, IsIdenticalMethod through IsLawMethod, are independent bools.
        /// Nothing limits how many are true, so all five false or several true are both valid
        /// states here, and a caller that needs exactly one must check it.
        /// </summary>
        private bool isIdenticalMethod;

        public bool IsIdenticalMethod
        {
            get
            {
                return this.isIdenticalMethod;
            }
            set
            {
                this.isIdenticalMethod = value;
            }
        }

        private bool isSimilarMethod;

        public bool IsSimilarMethod
        {
            get
            {
                return this.isSimilarMethod;
            }
            set
            {
                this.isSimilarMethod = value;
            }
        }

        private bool isUnitaryPriceMethod;

        public bool IsUnitaryPriceMethod
        {
            get
            {
                return this.isUnitaryPriceMethod;
            }
            set
            {
                this.isUnitaryPriceMethod = value;
            }
        }
        
        private bool isRebuiltMethod;

        public bool IsRebuiltMethod
        {
            get
            {
                return this.isRebuiltMethod;
            }
            set
            {
                this.isRebuiltMethod = value;
            }
        }

        private bool isLawMethod;

        public bool IsLawMethod
        {
            get
            {
                return this.isLawMethod;
            }
            set
            {
                this.isLawMethod = value;
            }
        }

        /// <summary>
        /// The representative strings also default to null and are not checked against each other.
        /// </summary>
        private string representativeName;

        public string RepresentativeName
        {
            get
            {
                return this.representativeName;
            }
            set
            {
                this.representativeName = value;
            }
        }

        private string representativeRFC;

        public string RepresentativeRFC
        {
            get
            {
                return this.representativeRFC;
            }
            set
            {
                this.representativeRFC = value;
            }
        }

        private string reviewedBy;

        public string ReviewedBy
        {
            get
            {
                return this.reviewedBy;
            }
            set
            {
                this.reviewedBy = value;
            }
        }

        /// <summary>
        /// This stays null until assigned, which keeps an unreviewed record apart from
        /// DateTime.MinValue. It is not tied to ReviewedBy, so either one can be set without the
        /// other.
        /// </summary>
        private Nullable<System.DateTime> reviewedDate;

        public Nullable<System.DateTime> ReviewedDate
        {
            get
            {
                return this.reviewedDate;
            }
            set
            {
                this.reviewedDate = value;
            }
        }

        /// <summary>
        /// This starts false, so a new object counts as a non-template until it is set.
        /// </summary>
        private bool isTemplate;

        public bool IsTemplate
        {
            get
            {
                return this.isTemplate;
            }
            set
            {
                this.isTemplate = value;
            }
        }

        /// <summary>
        /// Null until assigned, so a record with no company stays apart from one whose id is 0.
        /// </summary>
        private Nullable<int> idCompany;

        public Nullable<int> IdCompany
        {
            get
            {
                return this.idCompany;
            }
            set
            {
                this.idCompany = value;
            }
        }

        /// <summary>
        /// Int and ext numbers are strings, so values with letters or leading zeros are kept as
        /// typed, e.g. "07" stays "07" where an int would store 7.
        /// </summary>
        private string importerIntNumber;

        public string ImporterIntNumber
        {
            get
            {
                return this.importerIntNumber;
            }
            set
            {
                this.importerIntNumber = value;
            }
        }

        private string importerExtNumber;

        public string ImporterExtNumber
        {
            get
            {
                return this.importerExtNumber;
            }
            set
            {
                this.importerExtNumber = value;
            }
        }

        /// <summary>
        /// No property combines ImporterName, ImporterLastName, ImporterMothersLastName or
        /// ImporterCompanyName, so any full name has to be built by the caller, with null parts
        /// handled there.
        /// </summary>
        private string importerCompanyName;

        public string ImporterCompanyName
        {
            get
            {
                return this.importerCompanyName;
            }
            set
            {
                this.importerCompanyName = value;
            }
        }

        private string importerLastName;

        public string ImporterLastName
        {
            get
            {
                return this.importerLastName;
            }
            set
            {
                this.importerLastName = value;
            }
        }

        private string importerMothersLastName;

        public string ImporterMothersLastName
        {
            get
            {
                return this.importerMothersLastName;
            }
            set
            {
                this.importerMothersLastName = value;
            }
        }
        
        #endregion
    }
}
