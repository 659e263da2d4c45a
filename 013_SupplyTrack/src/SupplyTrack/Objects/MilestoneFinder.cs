/*
 * Extends Milestone with an optional company id, which stays null after the parameterless
 * constructor until IdCompany is set.
 */
namespace SupplyTrack.Objects
{
    public partial class MilestoneFinder : Milestone
    {
        protected int? idCompany;

        public MilestoneFinder ()
        {
        }

        public int? IdCompany
        {
            get
            {
                return this.idCompany;
            }
            set
            {
                this.idCompany = value;
            }
        }
    }
}
