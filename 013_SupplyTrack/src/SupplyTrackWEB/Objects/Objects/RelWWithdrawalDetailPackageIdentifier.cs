/*
 * Serializable link record for the ST_RelWWithdrawalDetailPackageIdentifier table whose two int
 * keys pair a withdrawal detail with a package identifier.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_RelWWithdrawalDetailPackageIdentifier")]
    public class RelWWithdrawalDetailPackageIdentifier : Generic
    {
        protected int idWWithdrawalDetail = -1;
        [KeyProperty(false)]
        public int IdWWithdrawalDetail
        {
            // The setter keeps the raw value, but zero or below reads back as -1, so 0 and -5 both
            // give -1.
            get { return (idWWithdrawalDetail > 0 ? idWWithdrawalDetail : -1); }
            set { idWWithdrawalDetail = value; }
        }

        protected int idPackageIdentifier = -1;
        [KeyProperty(false)]
        public int IdPackageIdentifier
        {
            get { return (idPackageIdentifier > 0 ? idPackageIdentifier : -1); }
            set { idPackageIdentifier = value; }
        }
    }
}
