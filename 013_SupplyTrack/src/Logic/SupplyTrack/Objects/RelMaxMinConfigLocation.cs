using System.Web;
using SupplyTrack.DAL;

namespace SupplyTrack.Objects
{
    public class RelMaxMinConfigLocationFinder
    {
        protected int idRelMaxMinConfigLocation = -1;

        protected int idMaxMinConfig = -1;
        protected int idLocation = -1;
        protected int idPreviousLocation = -1;


        protected bool withCurrentInventory = false;
        protected bool withLastRelease = false;
        protected bool? updateConsumptionFromRelease=null;




        /// <summary>
        /// Gets or Sets the UpdateConsumptionFromRelease value.
        /// </summary>
        public bool? UpdateConsumptionFromRelease
        {
            get { return updateConsumptionFromRelease; }
            set { updateConsumptionFromRelease = value; }
        }




        /// <summary>
        /// Gets or Sets the WithLastRelease value
        /// </summary>
        public bool WithLastRelease
        {
            get { return withLastRelease; }
            set { withLastRelease = value; }
        }


        /// <summary>
        /// Gets or Sets the WithCurrentInventory value.
        /// </summary>
        public bool WithCurrentInventory
        {
            get { return withCurrentInventory; }
            set { withCurrentInventory = value; }
        }


        /// <summary>
        /// Gets or Sets the IdRelMaxMinConfigLocation value
        /// </summary>
        public int IdRelMaxMinConfigLocation
        {
            get { return idRelMaxMinConfigLocation > 0 ? idRelMaxMinConfigLocation : -1; }
            set { idRelMaxMinConfigLocation = value; }
        }

        /// <summary>
        /// Gets or Sets the IdMaxMinConfig value
        /// </summary>
        public int IdMaxMinConfig
        {
            get { return idMaxMinConfig > 0 ? idMaxMinConfig : -1; }
            set { idMaxMinConfig = value; }
        }
        /// <summary>
        /// Gets or Sets the IdLocation value
        /// </summary>
        public int IdLocation
        {
            get { return idLocation > 0 ? idLocation : -1; }
            set { idLocation = value; }
        }
        /// <summary>
        /// Gets or Sets the IdPreviousLocation value
        /// </summary>
        public int IdPreviousLocation
        {
            get { return idPreviousLocation >= 0 ? idPreviousLocation : -1; }
            set { idPreviousLocation = value; }
        }


    }
}
