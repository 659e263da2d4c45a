/*
 * Holds a mutable set of criteria for looking up reception details, covering receptions, packing
 * lists, cargo releases, withdrawals, invoices, locations, parts and parties. Each criterion is a
 * protected field behind a public property, so subclasses can read and write the fields directly.
 * Fields start at fixed defaults until a caller assigns them: -1 for every int, null for most
 * nullable flags, and empty or null for strings. Almost every property is a plain pass-through
 * with no validation. The two exceptions are Culture, which reshapes its input into a two-letter
 * form, and IncludeDetailsWithoutTransportDocument, which has no backing field and instead reads a
 * setting for the current login on every access.
 */
using System;

namespace SupplyTrack.Objects
{
    public class ReceptionDetailFinder
    {
        /// <summary>
        /// Every int field in this class starts at -1 and is stored exactly as assigned. No setter
        /// rejects zero, negative numbers or -1 itself, so a caller can only return a criterion to
        /// its default by assigning -1 again.
        /// </summary>
        protected int idReceptionDetail = -1;

        /// <summary>
        /// culture starts empty and changes only through the Culture setter, so it always holds
        /// either "" or exactly two characters.
        /// </summary>
        protected string culture = string.Empty;

        protected int idReception = -1;

        /// <summary>
        /// releaseNumber has no initializer and defaults to null, unlike most string fields here,
        /// which start as string.Empty. Readers of ReleaseNumber can therefore get null on a fresh
        /// instance.
        /// </summary>
        protected string releaseNumber;

        /// <summary>
        /// The nullable bool fields each have three states: null until set, then true or false.
        /// Every one of them starts as null except all.
        /// </summary>
        protected bool? withoutPackage = null;

        protected int idPackingListDetail = -1;

        protected int idYMSLocation = -1;

        protected int idLocation = -1;

        protected int idPartModel = -1;

        protected int idStatusWMS = -1;

        protected int idWMSLocation = -1;

        protected bool? assigned = null;

        protected int idPackingList = -1;

        protected int idCargoRelease = -1;

        /// <summary>
        /// strIdCargoRelease is a string held apart from the int idCargoRelease. The two fields are
        /// independent, so setting one leaves the other unchanged.
        /// </summary>
        protected string strIdCargoRelease = string.Empty;

        protected int idSupplier = -1;

        protected int idCustomer = -1;

        /// <summary>
        /// receptionDate is nullable and starts as null, unlike initialDate and finalDate, which
        /// are non-nullable and always hold a date.
        /// </summary>
        protected DateTime? receptionDate = null;

        protected string invoiceNumber = string.Empty;

        protected string orderNumber = string.Empty;

        protected string receptionNumber = string.Empty;

        protected int idCargoReleaseDetail = -1;

        protected bool? orderAsc = null;

        protected string cargoReleaseNumber = string.Empty;

        protected string cargoReleasePRONumber = string.Empty;

        protected string trackingNumberCargoRelease = string.Empty;

        protected string equipmentNumber = string.Empty;

        /// <summary>
        /// invoiceNumbrer is a separate field from invoiceNumber. Both start empty, and each
        /// property reads and writes only its own field.
        /// </summary>
        protected string invoiceNumbrer = string.Empty;

        protected int idPart = -1;

        protected int idModel = -1;

        protected int idTransportSupplier = -1;

        protected bool? reShipped = null;

        /// <summary>
        /// idShippers is stored as a string rather than an int, so it starts empty instead of at -1
        /// like the other id fields.
        /// </summary>
        protected string idShippers = string.Empty;

        protected int idWWithdrawal = -1;

        protected int idWWithdrawalDetail = -1;

        protected bool? crossDocking = null;

        protected string importExportFormNumber = string.Empty;

        protected string trackingNumber = string.Empty;

        /// <summary>
        /// trackingNumberDPackingList and controlNumberDPackingList have no initializer and start
        /// as null, whereas trackingNumber starts as string.Empty.
        /// </summary>
        protected string trackingNumberDPackingList;

        protected string controlNumberDPackingList;

        protected string blMaster = string.Empty;

        /// <summary>
        /// lstIdPackingList is a string kept apart from the int idPackingList. Assigning either one
        /// does not affect the other.
        /// </summary>
        protected string lstIdPackingList = string.Empty;

        protected bool? inStock = null;

        protected int idSCMInvoice = -1;

        protected bool? relatedToSCMInvoice = null;

        protected int idServiceInvoiceDetail = -1;

        protected bool? inEquipment = null;

        protected int idInvoice = -1;

        protected string companyNumber = string.Empty;

        /// <summary>
        /// DateTime.Today is evaluated when each instance is constructed. Both dates therefore hold
        /// local midnight of that day and do not move forward if the finder outlives the day.
        /// </summary>
        protected DateTime initialDate = DateTime.Today;

        protected DateTime finalDate = DateTime.Today;

        protected int idInvoiceDetail = -1;

        /// <summary>
        /// markedException is an int rather than a nullable flag, and it starts at -1 like the id
        /// fields.
        /// </summary>
        protected int markedException = -1;

        /// <summary>
        /// all is the only nullable flag initialized to false, so All returns false, not null, on a
        /// fresh instance.
        /// </summary>
        protected bool? all = false;

        /// <summary>
        /// reverse is a plain bool that starts as true and has no unset state. Reverse returns true
        /// until a caller assigns false.
        /// </summary>
        protected bool reverse = true;

        /// <summary>
        /// relToCargoRelease starts as null, like the other nullable flags apart from all.
        /// </summary>
        protected bool? relToCargoRelease = null;

        /// <summary>
        /// Returns whatever was last assigned, which is null if the property was never set.
        /// </summary>
        public string TrackingNumberDPackingList
        {
            get
            {
                return trackingNumberDPackingList;
            }
            set
            {
                trackingNumberDPackingList = value;
            }
        }

        public string ControlNumberDPackingList
        {
            get
            {
                return controlNumberDPackingList;
            }
            set
            {
                controlNumberDPackingList = value;
            }
        }

        public int MarkedException
        {
            get
            {
                return markedException;
            }
            set
            {
                markedException = value;
            }
        }

        public int IdInvoiceDetail
        {
            get
            {
                return idInvoiceDetail;
            }
            set
            {
                idInvoiceDetail = value;
            }
        }

        /// <summary>
        /// InitialDate and FinalDate are stored independently. Neither setter compares the two, so
        /// the finder can hold an InitialDate later than its FinalDate.
        /// </summary>
        public DateTime InitialDate
        {
            get
            {
                return initialDate;
            }
            set
            {
                initialDate = value;
            }
        }

        public DateTime FinalDate
        {
            get
            {
                return finalDate;
            }
            set
            {
                finalDate = value;
            }
        }

        /// <summary>
        /// CompanyNumber is stored as given, including null, although it starts as string.Empty.
        /// </summary>
        public string CompanyNumber
        {
            get
            {
                return companyNumber;
            }
            set
            {
                companyNumber = value;
            }
        }

        public int IdInvoice
        {
            get
            {
                return idInvoice;
            }
            set
            {
                idInvoice = value;
            }
        }

        public bool? InEquipment
        {
            get
            {
                return inEquipment;
            }
            set
            {
                inEquipment = value;
            }
        }

        public int IdServiceInvoiceDetail
        {
            get
            {
                return idServiceInvoiceDetail;
            }
            set
            {
                idServiceInvoiceDetail = value;
            }
        }

        public bool? RelatedToSCMInvoice
        {
            get
            {
                return relatedToSCMInvoice;
            }
            set
            {
                relatedToSCMInvoice = value;
            }
        }

        public int IdSCMInvoice
        {
            get
            {
                return idSCMInvoice;
            }
            set
            {
                idSCMInvoice = value;
            }
        }

        public bool? InStock
        {
            get
            {
                return inStock;
            }
            set
            {
                inStock = value;
            }
        }

        public string BlMaster
        {
            get
            {
                return blMaster;
            }
            set
            {
                blMaster = value;
            }
        }

        public string TrackingNumber
        {
            get
            {
                return trackingNumber;
            }
            set
            {
                trackingNumber = value;
            }
        }

        public bool? CrossDocking
        {
            get
            {
                return crossDocking;
            }
            set
            {
                crossDocking = value;
            }
        }

        public int IdWWithdrawalDetail
        {
            get
            {
                return idWWithdrawalDetail;
            }
            set
            {
                idWWithdrawalDetail = value;
            }
        }

        public int IdWWithdrawal
        {
            get
            {
                return idWWithdrawal;
            }
            set
            {
                idWWithdrawal = value;
            }
        }

        public string IdShippers
        {
            get
            {
                return idShippers;
            }
            set
            {
                idShippers = value;
            }
        }

        public bool? ReShipped
        {
            get
            {
                return reShipped;
            }
            set
            {
                reShipped = value;
            }
        }

        public int IdTransportSupplier
        {
            get
            {
                return idTransportSupplier;
            }
            set
            {
                idTransportSupplier = value;
            }
        }

        public int IdCustomer
        {
            get
            {
                return idCustomer;
            }
            set
            {
                idCustomer = value;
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

        public int IdModel
        {
            get
            {
                return idModel;
            }
            set
            {
                idModel = value;
            }
        }

        public int IdPart
        {
            get
            {
                return idPart;
            }
            set
            {
                idPart = value;
            }
        }

        /// <summary>
        /// Reads and writes only invoiceNumbrer; InvoiceNumber on this class is a distinct property
        /// with its own field.
        /// </summary>
        public string InvoiceNumbrer
        {
            get
            {
                return invoiceNumbrer;
            }
            set
            {
                invoiceNumbrer = value;
            }
        }

        public string OrderNumber
        {
            get
            {
                return orderNumber;
            }
            set
            {
                orderNumber = value;
            }
        }

        public string EquipmentNumber
        {
            get
            {
                return equipmentNumber;
            }
            set
            {
                equipmentNumber = value;
            }
        }

        public string TrackingNumberCargoRelease
        {
            get
            {
                return trackingNumberCargoRelease;
            }
            set
            {
                trackingNumberCargoRelease = value;
            }
        }

        public string CargoReleasePRONumber
        {
            get
            {
                return cargoReleasePRONumber;
            }
            set
            {
                cargoReleasePRONumber = value;
            }
        }

        public string CargoReleaseNumber
        {
            get
            {
                return cargoReleaseNumber;
            }
            set
            {
                cargoReleaseNumber = value;
            }
        }

        public int IdCargoRelease
        {
            get
            {
                return idCargoRelease;
            }
            set
            {
                idCargoRelease = value;
            }
        }

        /// <summary>
        /// OrderAsc starts as null, so it has three states rather than only ascending or
        /// descending.
        /// </summary>
        public bool? OrderAsc
        {
            get
            {
                return orderAsc;
            }
            set
            {
                orderAsc = value;
            }
        }

        public int IdCargoReleaseDetail
        {
            get
            {
                return idCargoReleaseDetail;
            }
            set
            {
                idCargoReleaseDetail = value;
            }
        }

        public string ReceptionNumber
        {
            get
            {
                return receptionNumber;
            }
            set
            {
                receptionNumber = value;
            }
        }

        /// <summary>
        /// Returns invoiceNumber, which is independent of InvoiceNumbrer even though the names are
        /// close.
        /// </summary>
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        public DateTime? ReceptionDate
        {
            get
            {
                return receptionDate;
            }
            set
            {
                receptionDate = value;
            }
        }

        /// <summary>
        /// Culture is the only setter that transforms its input before storing it. The getter
        /// returns the stored two-letter form or "".
        /// </summary>
        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                // Values with fewer than two characters fall through to the else branch and reset
                // culture to "". A null value throws NullReferenceException here, because Length
                // is read before any null check.
                if (value.Length > 1)
                {
                    // Keeps only the first two characters, upper-casing the first and lower-casing
                    // the second with current-culture casing, and drops everything after them. For
                    // example, "en-US" becomes "En", "ES" becomes "Es" and "fr" becomes "Fr".
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else
                {
                    // A one-character value such as "e" clears culture to "" rather than keeping
                    // the letter.
                    culture = "";
                }
            }
        }

        /// <summary>
        /// Like every int criterion here, this starts at -1 and takes any int without a range
        /// check.
        /// </summary>
        public int IdReceptionDetail
        {
            get
            {
                return idReceptionDetail;
            }
            set
            {
                idReceptionDetail = value;
            }
        }

        public int IdReception
        {
            get
            {
                return idReception;
            }
            set
            {
                idReception = value;
            }
        }

        public bool? WithoutPackage
        {
            get
            {
                return withoutPackage;
            }
            set
            {
                withoutPackage = value;
            }
        }

        public int IdYMSLocation
        {
            get
            {
                return idYMSLocation;
            }
            set
            {
                idYMSLocation = value;
            }
        }

        public int IdPackingListDetail
        {
            get
            {
                return idPackingListDetail;
            }
            set
            {
                idPackingListDetail = value;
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

        public int IdStatusWMS
        {
            get
            {
                return idStatusWMS;
            }
            set
            {
                idStatusWMS = value;
            }
        }

        public int IdWMSLocation
        {
            get
            {
                return idWMSLocation;
            }
            set
            {
                idWMSLocation = value;
            }
        }

        /// <summary>
        /// Assigned starts as null, so a fresh finder holds neither true nor false.
        /// </summary>
        public bool? Assigned
        {
            get
            {
                return assigned;
            }
            set
            {
                assigned = value;
            }
        }

        public int IdPackingList
        {
            get
            {
                return idPackingList;
            }
            set
            {
                idPackingList = value;
            }
        }

        public string ImportExportFormNumber
        {
            get
            {
                return importExportFormNumber;
            }
            set
            {
                importExportFormNumber = value;
            }
        }

        public string LstIdPackingList
        {
            get
            {
                return lstIdPackingList;
            }
            set
            {
                lstIdPackingList = value;
            }
        }

        public string ReleaseNumber
        {
            get
            {
                return releaseNumber;
            }
            set
            {
                releaseNumber = value;
            }
        }

        /// <summary>
        /// All starts as false, not null, but it still accepts null when a caller assigns it.
        /// </summary>
        public bool? All
        {
            get
            {
                return all;
            }
            set
            {
                all = value;
            }
        }

        public string StrIdCargoRelease
        {
            get
            {
                return strIdCargoRelease;
            }
            set
            {
                strIdCargoRelease = value;
            }
        }

        /// <summary>
        /// Reverse is the only non-nullable bool criterion, so callers cannot leave it unset.
        /// </summary>
        public bool Reverse
        {
            get
            {
                return reverse;
            }
            set
            {
                reverse = value;
            }
        }

        /// <summary>
        /// RelToCargoRelease is a plain pass-through that starts as null.
        /// </summary>
        public bool? RelToCargoRelease
        {
            get
            {
                return relToCargoRelease;
            }

            set
            {
                relToCargoRelease = value;
            }
        }

        /// <summary>
        /// This property has no setter and no backing field, so callers cannot override it on the
        /// finder. Two reads can return different values if the setting or the current login
        /// changes between them.
        /// </summary>
        public bool IncludeDetailsWithoutTransportDocument
        {
            get
            {
                // Each read builds a new SettingsBLL from LoginInfo.CurrentLoginInfo and asks for
                // the "AllowWMSWithoutTransportDocument" setting as a bool, then returns its
                // BoolResult. The value depends on the login current at the moment of the read.
                return new BLL.SettingsBLL(LoginInfo.CurrentLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("AllowWMSWithoutTransportDocument").BoolResult;
            }
        }
    }
}
