/*
 * Plain data object for one detail line of an affidavit of origin. It links the affidavit, an
 * invoice detail and a part, and holds part descriptions, HTS codes, company and supplier part
 * numbers, a primary origin country with a list of other origin countries, and a percentage. It
 * has only fields with defaults and pass-through properties.
 */
using System.Collections.Generic;
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for AffidavitOriginDetail
    /// </summary>
    public class AffidavitOriginDetail
    {
        /// <summary>
        /// Every int id starts at -1 and every string at an empty string, so no string property is
        /// null on a new object.
        /// </summary>
        protected int idAffidavitOriginDetail = -1;

        public int IdAffidavitOriginDetail
        {
            get { return idAffidavitOriginDetail; }
            set { idAffidavitOriginDetail = value; }
        }

        protected int idAffidavitOrigin = -1;

        public int IdAffidavitOrigin
        {
            get { return idAffidavitOrigin; }
            set { idAffidavitOrigin = value; }
        }

        protected int idInvoiceDetail = -1;

        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }

        protected int idPart = -1;

        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }

        protected string partDescription = string.Empty;

        public string PartDescription
        {
            get { return partDescription; }
            set { partDescription = value; }
        }

        protected string partDescriptionEng = string.Empty;

        public string PartDescriptionEng
        {
            get { return partDescriptionEng; }
            set { partDescriptionEng = value; }
        }        

        /// <summary>
        /// HTS destiny is stored twice, as this int id and as the HTSDestiny string below, and
        /// nothing in the class keeps the two in step.
        /// </summary>
        protected int idHTSDestiny = -1;

        public int IdHTSDestiny
        {
            get { return idHTSDestiny; }
            set { idHTSDestiny = value; }
        }

        protected string hTSOrigin = string.Empty;

        public string HTSOrigin
        {
            get { return hTSOrigin; }
            set { hTSOrigin = value; }
        }

        protected string companyPartNumber = string.Empty;

        public string CompanyPartNumber
        {
            get { return companyPartNumber; }
            set { companyPartNumber = value; }
        }

        protected string supplierPartNumber = string.Empty;

        public string SupplierPartNumber
        {
            get { return supplierPartNumber; }
            set { supplierPartNumber = value; }
        }

        /// <summary>
        /// The origin country id is held as a string, unlike the int ids elsewhere in the class.
        /// </summary>
        protected string strIdCountryOrigin = string.Empty;

        public string StrIdCountryOrigin
        {
            get { return strIdCountryOrigin; }
            set { strIdCountryOrigin = value; }
        }

        protected bool flagPrimaryCountry = false;

        public bool FlagPrimaryCountry
        {
            get { return flagPrimaryCountry; }
            set { flagPrimaryCountry = value; }
        }

        protected string hTSDestiny = string.Empty;

        public string HTSDestiny
        {
            get { return hTSDestiny; }
            set { hTSDestiny = value; }
        }

        protected string originCountryPrimary = string.Empty;

        public string OriginCountryPrimary
        {
            get { return originCountryPrimary; }
            set { originCountryPrimary = value; }
        }

        /// <summary>
        /// Starts as an empty list, so callers can add items without a null check, although the
        /// setter accepts null.
        /// </summary>
        protected IList<Catalogo> lstOriginCountryOther = new List<Catalogo>();

        public IList<Catalogo> LstOriginCountryOther
        {
            get { return lstOriginCountryOther; }
            set { lstOriginCountryOther = value; }
        }

        /// <summary>
        /// Starts at 0; the class does no range check on it.
        /// </summary>
        protected decimal percentage = 0;

        public decimal Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }
    }
}
