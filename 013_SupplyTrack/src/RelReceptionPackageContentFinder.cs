/*
 * Carries criteria for searching reception package contents. Ids default to -1, InEquipment to
 * null and LookForParent to false, and each property returns its field unchanged.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public class RelReceptionPackageContentFinder
    {
	    /// <summary>
	    /// Ids are returned raw, so 0 stays 0 here rather than becoming -1 as in the entity class.
	    /// </summary>
	    protected int idBLPackage = -1;
        protected int idReception = -1;
        protected int idYMSLocation = -1;
        /// <summary>
        /// Nullable, so the criterion has three states (true, false and unset), with unset as the
        /// default.
        /// </summary>
        protected bool? inEquipment = null;
        protected int idPackageContent = -1;
        protected bool lookForParent = false;

        /// <summary>
        /// Identificador del bl
        /// </summary>
	    public int IdBLPackage
     	{
		    get	{ return this.idBLPackage;}
		    set	{ this.idBLPackage = value; }
     	}
        
        /// <summary>
        /// IdReception
        /// </summary>
        public int IdReception
        { 
          get { return this.idReception;}
          set { this.idReception = value; }
        }

        /// <summary>
        /// Identificador de la ubicacion
        /// </summary>
        public int IdYMSLocation
        {
            get { return this.idYMSLocation; }
            set { this.idYMSLocation = value; }
        }
        
        /// <summary>
        /// InEquipment
        /// </summary>
        public bool? InEquipment
        {
            get { return this.inEquipment;}
            set { this.inEquipment = value; }
        }

        /// <summary>
        /// IdPackageContent
        /// </summary>
        public int IdPackageContent
        {
            get { return this.idPackageContent; }
            set { this.idPackageContent = value; }
        }

        /// <summary>
        /// Defaults to false; the getter and setter only store the flag, and its effect lies with
        /// whatever reads the finder.
        /// </summary>
        public bool LookForParent
        {
            get { return this.lookForParent; }
            set { this.lookForParent = value; }
        }
    }
}
