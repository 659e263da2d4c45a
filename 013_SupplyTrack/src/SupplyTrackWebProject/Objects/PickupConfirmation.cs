/*
 * Serializable row mapped to the ST_PickupConfirmation table and extending Generic. It records a
 * package confirmation against a pickup request, with its dates, login, package type and package
 * count. Every property passes straight through to its field.
 */
using System;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for PickupConfirmation.
    /// </summary>
    [Serializable()]
    [SupplyTrackTableAttribute("ST_PickupConfirmation")]
    public class PickupConfirmation : Generic
    {
        #region Attributes
        /// <summary>
        /// Ids default to -1 to mark them unset, while QtyPackages starts at 0.
        /// </summary>
        protected int idPickupConfirmation = -1;
        protected  int idPreBLPackage = -1;
        /// <summary>
        /// Both dates are nullable and start null, so an unset date is distinguishable from
        /// DateTime.MinValue.
        /// </summary>
        protected  DateTime? confirmationDate = null;
        protected  DateTime? date = null;
        /// <summary>
        /// Login starts empty rather than null.
        /// </summary>
        protected  string login = String.Empty;
        protected int qtyPackages = 0;
        protected int idPackageType = -1;
        protected  int idPickupRequest=-1;
        #endregion

        #region Galaxy
        public  int IdPickupConfirmation
        {
            get { return idPickupConfirmation; }
            set { idPickupConfirmation = value;}
            }

        
        public  int IdPreBLPackage
        {
            get{ return idPreBLPackage; }
            set{ idPreBLPackage = value;}
        }

        public  DateTime? ConfirmationDate
        {
            get{ return confirmationDate; }
            set{ confirmationDate = value;}
        }

        public  DateTime? Date
        {
            get{ return date; }
            set{ date = value;}
        }

        public  string Login
        {
            get{ return login; }
            set{ login = value;}
        }

        public  int QtyPackages
        {
            get { return qtyPackages; }
            set { qtyPackages = value; }
        }

        public int IdPackageType
        {
            get { return this.idPackageType; }
            set { idPackageType = value; }
        }

        public  int IdPickupRequest
        {
            get{ return idPickupRequest; }
            set{ idPickupRequest = value;}
        }
        #endregion

    }
}
