/*
 * Holds the filter values for queries on package contents, passed as a parameter object to
 * data-access calls. Every id field starts at -1 and the two nullable flags start at null, so each
 * value not set keeps that starting value. The Culture setter normalizes what it is given to a
 * two-letter code.
 */
using System;

namespace SupplyTrack.Objects
{
    public class PackageContentFinder
    {
        #region Propiedades

        public bool Received { get { return received; } set { received = value; } }

        public bool CheckReceived { get { return checkReceived; } set { checkReceived = value; } }

        public int IdServiceInvoiceDetail { get { return idServiceInvoiceDetail; } set { idServiceInvoiceDetail = value; } }

        /// <summary>
        /// Three states: null, true or false.
        /// </summary>
        public Nullable<bool> InStock { get { return inStock; } set { inStock = value; } }

        public int IdPackageContent { get { return idPackageContent; } set { idPackageContent = value; } }

        public int IdPart { get { return idPart; } set { idPart = value; } }

        public int IdModel { get { return idModel; } set { idModel = value; } }

        public int IdBLPackage { get { return idBLPackage; } set { idBLPackage = value; } }

        public string Culture { get { return culture; } 
            set {
                // Only the first two characters are kept, and their case is fixed: "es-MX" becomes
                // "Es", "EN" becomes "En". A value of one character or an empty string gives "",
                // and null throws when Length is read.
                if (value.Length > 1)
                {
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else {

                    culture = "";
                }
                     
                    } }

        public int IdReception { get { return idReception; } set { idReception = value; } }

        public int IdYMSLocation { get { return idYMSLocation; } set { idYMSLocation = value; } }

        public Nullable<bool> InEquipment { get { return inEquipment; } set { inEquipment = value; } }

        public int IdRelReceptionPackageContent { get { return idRelReceptionPackageContent; } set { idRelReceptionPackageContent = value; } }

        public int IdSupplier { get { return idSupplier; } set { idSupplier = value; } }

        public int IdCustomer { get { return idCustomer; } set { idCustomer = value; } }

        #endregion

        #region Variables

        /// <summary>
        /// Every id starts at -1, so a finder made with the constructor carries -1 in each id that
        /// is never assigned.
        /// </summary>
        protected int idPackageContent = -1;
        protected int idPart = -1;
        protected int idModel = -1;
        protected int idBLPackage = -1;
        protected string culture = string.Empty;
        protected int idReception = -1;
        protected int idYMSLocation = -1;
        /// <summary>
        /// Null is the starting value, distinct from false.
        /// </summary>
        protected Nullable<bool> inEquipment = null;
        protected int idRelReceptionPackageContent = -1;
        protected int idSupplier = -1;
        protected int idCustomer = -1;
        protected Nullable<bool> inStock = null;
        protected int idServiceInvoiceDetail = -1;
        protected bool received = false;
        protected bool checkReceived = false;        
        /// <summary>
        /// Declared with the other fields, but its property follows below rather than in the
        /// properties region.
        /// </summary>
        protected int idInvoice = -1;

        public int IdInvoice { get { return idInvoice; } set { idInvoice = value; } }

        #endregion

        public PackageContentFinder()
        {
        }
}
}
