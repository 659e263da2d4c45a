/*
 * Holds search values for pre-package content: two ids backed by fields that start at -1, and
 * auto-properties for culture and release detail id.
 */
namespace SupplyTrack.Objects
{
    public class PrePackageContentFinder
    {
        /// <summary>
        /// Without these assignments the auto-properties would start as null and 0. With them they
        /// match the -1 start of the field-backed ids.
        /// </summary>
        public PrePackageContentFinder()
        {
            this.Culture = string.Empty;
            this.IdReleaseDetail = -1;
        }


        protected int idPrePackageContent = -1;
        protected int idPreBLPackage = -1;
        public int IdPrePackageContent
        {
            get { return this.idPrePackageContent; }
            set { this.idPrePackageContent = value; }
        }

        public int IdPreBLPackage
        {
            get { return this.idPreBLPackage; }
            set { this.idPreBLPackage = value; }
        }

        public string Culture { get; set; }

        public int IdReleaseDetail { get; set; }
    }
}
