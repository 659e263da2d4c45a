/*
 * Carries location lookup values (IdWMSLocationP, IdLocation, IdWMSLocation, an STCode string and
 * a CanReceive flag) behind plain pass-through properties.
 */
namespace SupplyTrack.Objects
{
    public class WMSLocationFinder
    {

        /// <summary>
        /// Ids start at -1, but their getters return the stored value unchanged, so 0 or other
        /// negatives read back as set, unlike the classes here that fold them into -1.
        /// </summary>
        protected int idWMSLocationP = -1;
        protected int idLocation = -1;
        protected int idWMSLocation = -1;
        protected string sTCode = string.Empty;
        protected bool canReceive = false;
 
        #region Getter/Setter

        public int IdWMSLocationP
        {
            get { return idWMSLocationP; }
            set { idWMSLocationP = value; }
        }

        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        public int IdWMSLocation
        {
            get { return idWMSLocation; }
            set { idWMSLocation = value; }
        }

        public string STCode
        {
            get { return sTCode; }
            set { sTCode = value; }
        }

        public bool CanReceive
        {
            get { return canReceive; }
            set { canReceive = value; }
        }
        #endregion

    }

  
}
