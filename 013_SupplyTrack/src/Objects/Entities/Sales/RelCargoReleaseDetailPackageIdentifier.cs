/*
 * Serializable entity mapped to ST_RelCargoReleaseDetailPackageIdentifier that links a cargo
 * release detail id to a package identifier id; both ids are marked as key properties and read
 * back as -1 unless they are positive.
 */
using System;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class to manage the information of the table ST_RelCargoReleaseDetailPackageIdentifier
    /// </summary>
    [Serializable]
    [SupplyTrackTableAttribute("ST_RelCargoReleaseDetailPackageIdentifier")]
    public class RelCargoReleaseDetailPackageIdentifier : Generic
    {
        #region Variables


        protected int idCargoReleaseDetail = -1;

        protected int idPackageIdentifier = -1;

        #endregion

        #region Propiedades


        [KeyPropertyAttribute(false)]
        public int IdCargoReleaseDetail
        {
            // A stored 0 or negative value reads as -1, the same as the unset default.
            get { return idCargoReleaseDetail > 0 ? idCargoReleaseDetail : -1; }
            set { idCargoReleaseDetail = value; }
        }

        [KeyPropertyAttribute(false)]
        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier > 0 ? idPackageIdentifier : -1; }
            set { idPackageIdentifier = value; }
        }


        #endregion
    }
}
