/*
 * Holds search criteria for cargo release detail lookups. Every id starts at -1, and each getter
 * returns the stored value as is, so 0 or other negatives pass through unchanged instead of being
 * turned into -1 as the entity classes do.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public class RelCargoReleaseDetailFinder
    {
	    protected int idCargoReleaseDetail = -1;
	    protected int idReceptionDetail = -1;
	    protected int idPackingList = -1;
	    protected int idCargoRelease = -1;
	    protected int idPackageIdentifier = -1;
        /// <summary>
        /// IdStorageWMS uses the same -1 default as the other ids.
        /// </summary>
        protected int idStorageWMS = -1;

        public int IdStorageWMS
        {
            get { return this.idStorageWMS; }
            set { this.idStorageWMS = value; }
        }

        public int IdCargoReleaseDetail
     	{
            get { return this.idCargoReleaseDetail; }
            set { this.idCargoReleaseDetail = value; }
     	}


	    public int IdReceptionDetail
     	{
            get { return this.idReceptionDetail; }
            set { this.idReceptionDetail = value; }
     	}


	    public int IdPackingList
     	{
            get { return this.idPackingList; }
            set { this.idPackingList = value; }
     	}


	    public int IdCargoRelease
     	{
            get { return this.idCargoRelease; }
            set { this.idCargoRelease = value; }
     	}


	    public int IdPackageIdentifier
     	{
            get { return this.idPackageIdentifier; }
            set { this.idPackageIdentifier = value; }
     	}
    }
}
