/*
 * Holds the search criteria for withdrawals as a flat set of get/set properties over protected
 * fields, with no logic beyond storing values. Each field starts at a default: -1 for ids, empty
 * strings for text, null for the two dates, false for the flags and "O" for the status value. A
 * caller sets only the criteria it needs, and the rest keep their defaults. The fields are
 * protected, so a subclass can read or change them without going through the properties.
 */
using System;
using IBatisNet.DataMapper;
using System.Web.Configuration;
using System.Data.SqlClient;
using XmlV2Class;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security;
using Microsoft.ApplicationBlocks.Data;
using ZXing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using SupplyTrack.WEB.UserControls;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Each property reads and writes its own backing field, so setting one criterion never changes
    /// another.
    /// </summary>
    public class WWithdrawalFinder
    {

        /// <summary>
        /// Release status
        /// </summary>
        public string StatusValue
        {
            // Unlike the other text criteria, this one starts as "O" rather than empty, so a new
            // finder already carries a status value until a caller replaces it.
            get { return statusValue; }
            set { statusValue = value; }
        }

        /// <summary>
        /// Name of release
        /// </summary>
        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        /// <summary>
        /// Culture for imge withdrawal
        /// </summary>
        public string Culture
        {
            // Plain text with no format check; the default is an empty string.
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// Id cots center
        /// </summary>
        public int IdCostCenter
        {
            get { return idCostCenter; }
            set { idCostCenter = value; }
        }

        /// <summary>
        /// Id company location
        /// </summary>
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Is location manager
        /// </summary>
        public bool LocationManager
        {
            // A plain flag that defaults to false; nothing in this class ties it to IdLocation or
            // IdCompany.
            get { return locationManager; }
            set { locationManager = value; }
        }

        /// <summary>
        /// Login user for withdrawal filter for user customer
        /// </summary>
        public string LoginWWithdrawal
        {
            // This login is stored apart from Login, and both default to empty, so setting one
            // leaves the other unchanged.
            get { return loginWWithdrawal; }
            set { loginWWithdrawal = value; }
        }

        /// <summary>
        /// With pending quantity
        /// </summary>
        public bool WithPendingQuantity
        {
            // WithPendingQuantity and WithMissingQuantity are independent flags; both can be true
            // at once, and both default to false.
            get { return withPendingQuantity; }
            set { withPendingQuantity = value; }
        }

        /// <summary>
        /// With missing with quantity
        /// </summary>
        public bool WithMissingQuantity
        {
            get { return withMissingQuantity; }
            set { withMissingQuantity = value; }
        }

        /// <summary>
        /// End date
        /// </summary>
        public DateTime? EndDate
        {
            // Nullable, and null by default, so a finder with no dates set carries no date range;
            // the two dates are stored independently as given.
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// Initial date
        /// </summary>
        public DateTime? InitialDate
        {
            get { return initialDate; }
            set { initialDate = value; }
        }

        /// <summary>
        /// Id customer
        /// </summary>
        public int IdCustomer
        {
            get { return idCustomer; }
            set { idCustomer = value; }
        }

        /// <summary>
        /// Id supplier
        /// </summary>
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        /// <summary>
        /// Id transport suppplier
        /// </summary>
        public int IdTransportSupplier
        {
            get { return idTransportSupplier; }
            set { idTransportSupplier = value; }
        }

        /// <summary>
        /// Id model
        /// </summary>
        public int IdModel
        {
            get { return idModel; }
            set { idModel = value; }
        }

        /// <summary>
        /// Id part
        /// </summary>
        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }

        /// <summary>
        /// Id invoice number
        /// </summary>
        public string InvoiceNumber
        {
            // String setters accept null as well as text, so a caller can replace the empty-string
            // default with null.
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        /// <summary>
        /// Id order number
        /// </summary>
        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        /// <summary>
        /// Equipment number
        /// </summary>
        public string EquipmentNumber
        {
            get { return equipmentNumber; }
            set { equipmentNumber = value; }
        }

        /// <summary>
        /// Id tracking number
        /// </summary>
        public string TrackingNumber
        {
            get { return trackingNumber; }
            set { trackingNumber = value; }
        }

        /// <summary>
        /// PRO number
        /// </summary>
        public string PRONumber
        {
            get { return pRONumber; }
            set { pRONumber = value; }
        }

        /// <summary>
        /// Login
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Id with drawal
        /// </summary>
        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }

        /// <summary>
        /// Id location
        /// </summary>
        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        /// <summary>
        /// Number secondary invoice
        /// </summary>
        public string Number
        {
            // Stored apart from InvoiceNumber and OrderNumber; all three are separate strings that
            // start empty.
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// -1 is the starting value for every integer id in this class; a caller that sets an id to
        /// 0 stores 0, because no setter changes what it is given.
        /// </summary>
        protected int idWWithdrawal = -1;
        protected int idLocation = -1;
        protected string number = string.Empty;
        protected string login = string.Empty;
        protected string pRONumber = string.Empty;
        protected string trackingNumber = string.Empty;
        protected string equipmentNumber = string.Empty;
        protected string orderNumber = string.Empty;
        protected string invoiceNumber = string.Empty;
        protected int idPart = -1;
        protected int idModel = -1;
        protected int idTransportSupplier = -1;
        protected int idSupplier = -1;
        protected int idCustomer = -1;
        /// <summary>
        /// Both dates start as null rather than a DateTime value, which keeps "no date" apart from
        /// any real date.
        /// </summary>
        protected DateTime? initialDate = null;
        protected DateTime? endDate = null;
        protected bool withMissingQuantity = false;
        protected bool withPendingQuantity = false;
        protected string loginWWithdrawal = string.Empty;
        protected bool locationManager = false;
        protected int idCompany = -1;
        protected string culture = string.Empty;
        protected int idCostCenter = -1;
        protected string releaseNumber = string.Empty;
        /// <summary>
        /// The only field with a non-empty text default.
        /// </summary>
        protected string statusValue = "O";
    }
}
