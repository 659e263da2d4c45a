/*
 * Holds a single IdPreBLPackage filter whose backing field starts at -1 until it is set.
 */
namespace SupplyTrack.Objects
{
    public class PrePackageIdentifierFinder
    {
        protected int idPreBLPackage = -1;

        public PrePackageIdentifierFinder()
        {
        }

        public int IdPreBLPackage
        {
            get { return this.idPreBLPackage; }
            set { this.idPreBLPackage = value; }
        }
    }
}
