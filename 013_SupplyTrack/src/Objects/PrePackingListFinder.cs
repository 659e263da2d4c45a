/*
 * Holds a set of criteria as plain properties that a caller fills in before passing the object on;
 * nothing here runs a search or checks a value. Integer criteria start at -1, the list number
 * starts at the empty string, Distinct starts false and the old and new ids start at null, so each
 * kind of field marks "unset" in its own way.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for PrePackingListFinder.
    /// </summary>
    public class PrePackingListFinder
    {
        protected int idPrePackingList = -1;
        protected string prePackingListNumber = string.Empty;
        protected int idInvoiceDetail = -1;
        protected int idReleaseDetail = -1;

        /// <summary>
        /// The company, supplier and release values get -1 here rather than through field
        /// initializers, which matches the -1 defaults of the protected fields; Distinct is set to
        /// false, which is also the bool default.
        /// </summary>
        public PrePackingListFinder()
        {
            this.IdCompany = -1;
            this.IdSupplier = -1;
            this.IdRelease = -1;
            this.Distinct = false;
        }

        /// <summary>
        /// These backing fields are private, unlike the protected ones above, so derived classes
        /// must go through the properties to reach them.
        /// </summary>
        private int companyId;
        private int supplierId;
        private int releaseId;
        private bool distinct;

        public int IdCompany
        {
            get { return companyId; }
            set { companyId = value; }
        }

        public int IdSupplier
        {
            get { return supplierId; }
            set { supplierId = value; }
        }

        public int IdRelease
        {
            get { return releaseId; }
            set { releaseId = value; }
        }

        public bool Distinct
        {
            get { return distinct; }
            set { distinct = value; }
        }

        public int IdPrePackingList
        {
            get { return idPrePackingList; }
            set { idPrePackingList = value; }
        }

        public string PrePackingListNumber
        {
            get { return prePackingListNumber; }
            set { prePackingListNumber = value; }
        }

        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }

        public int IdReleaseDetail
        {
            get { return idReleaseDetail; }
            set { idReleaseDetail = value; }
        }

        /// <summary>
        /// These two nullable ids start at null rather than -1, so unset reads as null and an
        /// assigned -1 counts as a real value.
        /// </summary>
        private int? idPrePackingListOld;
        private int? idPrePackingListNew;

        public int? IdPrePackingListOld
        {
            get { return idPrePackingListOld; }
            set { idPrePackingListOld = value; }
        }

        public int? IdPrePackingListNew
        {
            get { return idPrePackingListNew; }
            set { idPrePackingListNew = value; }
        }
    }
}
