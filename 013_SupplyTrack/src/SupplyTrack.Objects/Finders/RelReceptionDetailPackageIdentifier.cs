/*
 * Links a reception detail id to a package identifier id on top of Generic, with -1 meaning unset.
 */
namespace SupplyTrack.Objects
{
    public class RelReceptionDetailPackageIdentifier : Generic
    {
        #region Properties

        public int IdReceptionDetail
        {
            // Any stored value of zero or below reads back as -1, so a caller setting 0 still sees
            // -1.
            get { return idReceptionDetail > 0 ? idReceptionDetail : -1; }
            set { idReceptionDetail = value; }
        }

        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier > 0 ? idPackageIdentifier : -1; }
            set { idPackageIdentifier = value; }
        }

        protected int idReceptionDetail = -1;
        protected int idPackageIdentifier = -1;
        #endregion

        #region Constructor
        public RelReceptionDetailPackageIdentifier()
        { }

        #endregion
    }
}
